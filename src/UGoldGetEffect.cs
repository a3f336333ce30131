/*
 * Flies a picked-up in-game item from where it spawned to a UI target over 0.5 s on an arc, then
 * credits it by type and despawns itself to the particle pool. Init picks the child of UIGameRoot
 * to fly to by type: Gold, Score, SpecialGauge, Portrait, or Rune for any other type. For
 * rune-type items Init sets the Rune sprite to its open sprite; Update keeps it open during the
 * flight and sets ShopBox1 on arrival. A special ball fills the special gauge once for each point
 * of Get_Value, unless the player is already in special mode. Update does nothing until Init sets
 * bInit.
 */
using UnityEngine;

public class UGoldGetEffect : MonoBehaviour {

    bool bInit = false;

    float Elasped_Time = 0.0f;
    float Travel_Time = 0.5f;

    Vector3 Start_Position;
    Vector3 TargetPosition;

    GameObject Target_Object;

    Type_Item Item_Type;

    public DBC_Attribute_IngameItem Item_Data { get; set; }

    void Start () {
	    
	}
	
	void Update () {
        if (false == bInit)
            return;

        // smoothDeltaTime is scaled game time, so with Time.timeScale at zero the pickup stops in
        // mid-flight.
        Elasped_Time += Time.smoothDeltaTime;

        // Vector3.Lerp clamps its t to 1, so on the last frame the position lands exactly on the
        // target.
        Vector3 pos_stack = Vector3.Lerp( Start_Position, TargetPosition, Elasped_Time / Travel_Time );
        // Vector3.up.x is 0, so this line adds nothing; only y gets the arc.
        pos_stack.x += Vector3.up.x * Mathf.Sin( Mathf.Clamp01(Elasped_Time / Travel_Time) * Mathf.PI );
        // The height added is sin(pi*t)/2: 0 at the start and the end, and at most 0.5 world units
        // at t = 0.5, which is 0.25 s in.
        pos_stack.y += Vector3.up.y * Mathf.Sin(Mathf.Clamp01(Elasped_Time / Travel_Time) * Mathf.PI) / 2;
        transform.position = pos_stack;

        // Credit happens only once: bInit is cleared first, so later Updates return early, and the
        // pickup goes back to the pool whether or not the UI below is there.
        if (Elasped_Time >= Travel_Time)
        {
            bInit = false;
            GameParticleManager.Get.Despawner(gameObject);
            if (Item_Type == Type_Item.Gold)
            {
                Global.Result.GoldItemPlus(Item_Data.ID);
            }
            else if (Item_Type == Type_Item.ScoreJewel || 
                Item_Type == Type_Item.Rune_Red || 
                Item_Type == Type_Item.Rune_Green || 
                Item_Type == Type_Item.Rune_Blue || 
                Item_Type == Type_Item.Rune_Grey ||
                Item_Type == Type_Item.Rune_Purple ||
                Item_Type == Type_Item.Rune_Gold)
            {
                Global.Result.ScoreItemPlus(Item_Data.ID);

                // Listed rune colors count toward score and also toward their own rune counter,
                // keyed by the item type value.
                if (Item_Type != Type_Item.ScoreJewel)
                {
                    Global.Result.RunePlue((int)Item_Type);

                    GameObject Root = GameObject.Find("UIGameRoot");
                    // These returns come after the credit, so a missing UI root or Rune child only
                    // skips the sprite change.
                    if (null == Root)
                        return;

                    GameObject RuneObj = Global.GetChild( Root, "Rune" );
                    if (null == RuneObj)
                        return;

                    UISprite Sprite = RuneObj.GetComponent<UISprite>();
                    if (null != Sprite)
                    {
                        Sprite.spriteName = "ShopBox1";
                    }
                }
            }
            else if (Item_Type == Type_Item.SpecailBall)
            {
                // A special ball caught during special mode gives nothing, but it has already been
                // despawned.
                if ( Global.PlayerActor().IsSpecialMode() == false )
                {
                    // Target_Object is the SpecialGauge child that Init found, not the empty slot
                    // whose position the ball flew to.
                    USpecialGauge Gauge = Target_Object.GetComponent<USpecialGauge>();
                    if (null != Gauge)
                    {
                        // Worked example: Get_Value 3 calls IncreaseGauge three times; a value of
                        // 0 or less adds nothing.
                        for (int i = 0; i < Item_Data.Get_Value; ++i)
                        {
                            Gauge.IncreaseGauge();
                        }
                    }
                }
            }
            else if (Item_Type == Type_Item.SummonKey)
            {
                Global.Result.AddKeyCount();
            }
            else if (Item_Type == Type_Item.Event_Bubble)
            {
                Global.Result.AddEventItem();
            }
            else
            {
                // Any other type is treated as a rune: it gets the rune counter and sprite change,
                // but no ScoreItemPlus.
                Global.Result.RunePlue((int)Item_Type);

                GameObject Root = GameObject.Find("UIGameRoot");
                if (null == Root)
                    return;

                GameObject RuneObj = Global.GetChild(Root, "Rune");
                if (null == RuneObj)
                    return;

                UISprite Sprite = RuneObj.GetComponent<UISprite>();
                if (null != Sprite)
                {
                    Sprite.spriteName = "ShopBox1";
                }
            }
        }
        else
        {
            // The same type test Init uses for the Rune target. During the flight the open sprite
            // is set again each frame, but only written when it differs.
            if (Item_Type != Type_Item.Gold && 
                Item_Type != Type_Item.ScoreJewel && 
                Item_Type != Type_Item.SpecailBall &&
                Item_Type != Type_Item.SummonKey &&
                Item_Type != Type_Item.Event_Bubble)
            {
                GameObject Root = GameObject.Find("UIGameRoot");
                if (null == Root)
                    return;

                GameObject RuneObj = Global.GetChild(Root, "Rune");
                if (null == RuneObj)
                    return;

                UISprite Sprite = RuneObj.GetComponent<UISprite>();
                if (null != Sprite)
                {
                    if (false == Sprite.spriteName.Equals("ShopBox1_open"))
                    {
                        Sprite.spriteName = "ShopBox1_open";
                    }
                }
            }
        }
    }

    public void Init(DBC_Attribute_IngameItem item)
    {
        Item_Data = item;
        Item_Type = (Type_Item)item.Item_Type;        
        // Set before the lookups, so a missing root or target still flies the pickup, for its
        // whole travel time, toward TargetPosition from an earlier use, or toward the origin on
        // first use.
        bInit = true;
        Elasped_Time = 0.0f;
        
        GameObject Root = GameObject.Find("UIGameRoot");
        if (null == Root)
            return;

        string target = "";
        // The target name decides both where the pickup flies and which UI child Update later
        // changes.
        if (Item_Type == Type_Item.Gold)
        {
            target = "Gold";
        }
        else if (Item_Type == Type_Item.ScoreJewel)
        {
            target = "Score";
        }
        else if (Item_Type == Type_Item.SpecailBall)
        {
            target = "SpecialGauge";
        }
        else if (Item_Type == Type_Item.SummonKey ||
            Item_Type == Type_Item.Event_Bubble)
        {
            target = "Portrait";
        }
        else
        {
            target = "Rune";
        }

        GameObject TargetObj = Global.GetChild( Root, target );
        if (null == TargetObj)
            return;

        // Kept only when the target is found, so a failed lookup leaves an earlier Target_Object
        // in place.
        Target_Object = TargetObj;

        if (Item_Type != Type_Item.Gold && 
            Item_Type != Type_Item.ScoreJewel &&
            Item_Type != Type_Item.SpecailBall &&
            Item_Type != Type_Item.SummonKey &&
            Item_Type != Type_Item.Event_Bubble)
        {
            UISprite Sprite = TargetObj.GetComponent<UISprite>();
            if (null != Sprite)
            {
                Sprite.spriteName = "ShopBox1_open";
            }
        }
        else if (Item_Type == Type_Item.SpecailBall)
        {
            USpecialGauge Special = TargetObj.GetComponent<USpecialGauge>();
            if (null != Special)
            {
                // A special ball flies to the gauge's empty slot when GetEmpty returns one, and
                // otherwise to the gauge object itself.
                GameObject EmptyObj = Special.GetEmpty();
                if (null != EmptyObj)
                {
                    TargetObj = EmptyObj;
                }
            }
        }

        // Both ends are read once here in world space, so moving the target afterwards doesn't
        // change the path.
        Start_Position = transform.position;
        TargetPosition = TargetObj.transform.position;
    }
}
