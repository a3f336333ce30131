/*
 * Runs one box on the gamble screen. Init shows the box open, puts it back at its scene position
 * and loads its item. Timed Invoke calls then put the item in after 1 s and close the box 0.5 s
 * after that. The move methods send the box to the center, back to its split position, or
 * sideways. The two split moves turn the collider back on through EndShake 0.3 s later; Init had
 * turned it off, so the box only takes clicks after it has moved. ShowItem opens the box and shows
 * its item, with a scale pop when it is the clicked box. Every move reuses the one TweenPosition
 * on this object and overwrites its from/to values each time.
 */
using UnityEngine;
using Protocol;

public class UGamebleBox : MonoBehaviour {

    public bool IsOpend { get; set; }

    public bool IsBaseBox = false;
    public GameObject Close_Obj;
    public GameObject Open_Obj;
    public GameObject OpenItem_Obj;
    public UGamebleItem GamebleItem;

    Vector3 Tween_Default_From;
    /// <summary>
    /// Target of ToSplit. It is read from the tween in Awake, before any move method overwrites the
    /// tween's to value.
    /// </summary>
    Vector3 Tween_Default_To;

    /// <summary>
    /// Init restores this, so a box moved by earlier tweens starts each round from its scene
    /// position.
    /// </summary>
    Vector3 Default_Position;

    private void Awake()
    {
        Default_Position = transform.localPosition;

        TweenPosition Tween = GetComponent<TweenPosition>();
        // With no TweenPosition the defaults stay zero, but every move method also does nothing
        // when the component is missing.
        if (null == Tween)
            return;
        Tween_Default_From = Tween.from;
        Tween_Default_To = Tween.to;
    }

    public void Init(GameStageSummonItem item)
    {
        NGUITools.SetActive(Close_Obj, false);
        NGUITools.SetActive(Open_Obj, true);
        NGUITools.SetActive(OpenItem_Obj, false);

        transform.localPosition = Default_Position;

        GamebleItem.Init(item);
        // The box can't be clicked while the item goes in and the box closes; EndShake, after a
        // split move, turns the collider back on.
        EnableCollider(false);
        // Invoke looks the method up by its name string, so renaming InsertItem, CloseBox or
        // EndShake stops these calls without any compile error.
        Invoke("InsertItem", 1.0f);
    }

    public void RemoveEffect()
    {
        GamebleItem.RemoveEffect();
    }

    public void InsertItem()
    {
        GamebleItem.InsertItem();
        Invoke("CloseBox", 0.5f);
    }

    public void CloseBox()
    {
        NGUITools.SetActive(Close_Obj, true);
        NGUITools.SetActive(Open_Obj, false);
        NGUITools.SetActive(OpenItem_Obj, false);
    }

    public void ShowItem(bool clicked, GameStageSummonItem item)
    {
        NGUITools.SetActive(Close_Obj, false);
        NGUITools.SetActive(Open_Obj, true);
        NGUITools.SetActive(OpenItem_Obj, clicked);

        if (clicked)
        {
            TweenPosition Box_Tween = GetComponent<TweenPosition>();
            if (null != Box_Tween)
            {
                // OnClickBox leaves a looping PingPong bounce running; disabling the tween stops
                // the box moving once its item is shown.
                Box_Tween.enabled = false;
            }

            TweenScale Scale = OpenItem_Obj.GetComponent<TweenScale>();
            if (null != Scale)
            {
                Scale.ResetToBeginning();
                Scale.Toggle();
            }
        }

        GamebleItem.SetGamebleItem(item);
        GamebleItem.ShowItem(clicked);
    }

    public void EnableCollider(bool b)
    {
        if (null != gameObject.collider)
        {
            gameObject.collider.enabled = b;
        }
    }

    public void EndShake()
    {
        EnableCollider(true);
    }

    public void ToCenter()
    {
        TweenPosition Tween = GetComponent<TweenPosition>();
        if (null != Tween)
        {
            Tween.style = UITweener.Style.Once;
            Tween.from = transform.localPosition;
            Vector3 to = transform.localPosition;
            // Only x changes, so the box slides sideways to the center line and keeps its height.
            to.x = 0;
            Tween.to = to;
            Tween.duration = 0.5f;
            Tween.ResetToBeginning();
            Tween.Toggle();
        }
    }

    public void ToSplit()
    {
        TweenPosition Tween = GetComponent<TweenPosition>();
        if (null != Tween)
        {
            Tween.style = UITweener.Style.Once;
            Tween.from = transform.localPosition;
            // Returns the box from wherever it is to the tween's 'to' value from the inspector,
            // which Awake saved.
            Tween.to = Tween_Default_To;
            Tween.duration = 0.3f;
            Tween.ResetToBeginning();
            Tween.Toggle();

            Invoke("EndShake", 0.3f);            
        }
    }

	public void ToSplitLeftRight (bool left) 
	{
		TweenPosition Tween = GetComponent<TweenPosition>();
		if (null != Tween)
		{
			Tween.from = transform.localPosition;
			Vector3 to = transform.localPosition;
			// Worked example: a box at x = 100 ends at -150 moving left, or at 350 moving right; y
			// and z stay the same.
			float x_rate = 250.0f;
			if (left)
				to.x -= x_rate;
			else
				to.x += x_rate;
			Tween.style = UITweener.Style.Once;
			Tween.to = to;
			Tween.duration = 0.3f;
			Tween.ResetToBeginning();
			Tween.Toggle();
			
			Invoke("EndShake", 0.3f);            
		}
	}

	public void OnClickBox()
	{
		TweenPosition Tween = GetComponent<TweenPosition>();
		if (null != Tween)
		{
			Tween.from = transform.localPosition;
			// With PingPong and 0.05 s the box bounces 15 units up and down over and over, until
			// ShowItem(true) disables the tween.
			Tween.to = transform.localPosition + new Vector3( 0, 15, 0 );
			Tween.style = UITweener.Style.PingPong;
			Tween.duration = 0.05f;
			Tween.ResetToBeginning();
			Tween.Toggle();            
		}
	}
}
