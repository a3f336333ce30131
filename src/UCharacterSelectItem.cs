/*
 * Draws one row of the character-select popup: the character's icon, plus either a select button
 * or a current-character marker. Rows whose class has already been used are greyed out and made
 * unclickable. SetInfo binds the data and computes the used flag once. RefreshInfo picks one of
 * three display states from that flag and the parent's selection. OnSelectClick forwards clicks to
 * the parent.
 */
using UnityEngine;

public class UCharacterSelectItem : MonoBehaviour
{
    public GameObject CurrentCharacterObject;
    public GameObject SelectButtonObject;

    private UISprite CharSprite;
    private UILabel SelectButtonLabel;
    /// <summary>
    /// Set only in SetInfo from the class-use record, so the row shows the used state as it was at
    /// bind time.
    /// </summary>
    private bool Already_Use = false;

    public ClientCharacterData CurrentCharacterData;
    public UCharacterSelect ParentUI { get; set; }

    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetInfo(ClientCharacterData charData)
    {
        if (null == charData)
        {
            return;
        }

        // Binding the same object again returns early, so the used flag, icon and labels are not
        // recomputed.
        if (CurrentCharacterData == charData)
            return;
        CurrentCharacterData = charData;
		Already_Use = GameStageManager.Get.SpecialMng.IsUseCharacter((Type_Class)CurrentCharacterData.AttributeChar.Class);

        Init();
        // With a null selection, an unused row always shows its select button, because the bound
        // data is never null here.
        RefreshInfo(null);
    }

    void Init()
    {
        UILabel[] listLabel = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < listLabel.Length; ++i)
        {
            switch (listLabel[i].name)
            {
                case "CurrentButtonLabel":
                    listLabel[i].text = Global.GetUITableString(Type_UIText.CHAR_SELECT_TEXT_01);
                    break;
                case "SelectButtonLabel":
                    SelectButtonLabel = listLabel[i];
                    break;
                default:
                    break;
            }
        }

        UISprite[] listSprite = GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < listSprite.Length; ++i)
        {
            switch ( listSprite[i].name )
            {
            case "CharSprite":
                CharSprite = listSprite[i];
                // The sprite name is the Icon string with "1" appended; for example, Icon "Knight"
                // gives "Knight1".
                CharSprite.spriteName = CurrentCharacterData.AttributeChar.Icon + "1";
                if (Already_Use == true)
                    CharSprite.color = Color.gray;
                else
                    CharSprite.color = Color.white;
                break;
            default:
                break;
            }
        }
    }

    public void RefreshInfo(ClientCharacterData selected)
    {
        // A used row has its button collider turned off and a fixed label, and it shows the select
        // object instead of the marker.
        if (Already_Use == true)
        {
            UIButton button = GetComponentInChildren<UIButton>();
            if (null != button)
            {
                button.collider.enabled = false;
            }
            
            Global.UISetLabelText(SelectButtonLabel, Global.GetUITableString(Type_UIText.UI_TEXT_201));

            NGUITools.SetActive(CurrentCharacterObject, false);
            NGUITools.SetActive(SelectButtonObject, true);
        }
        else
        {
            // This is a reference comparison, so only the row bound to the exact selected object
            // shows the current marker.
            if(CurrentCharacterData == selected)
            {
                NGUITools.SetActive(CurrentCharacterObject, true);
                NGUITools.SetActive(SelectButtonObject, false);
            }
            else
            {
                // The table string is used as a format string that takes the character name as its
                // argument.
                Global.UISetLabelText(SelectButtonLabel, System.String.Format(Global.GetUITableString(Type_UIText.CHAR_SELECT_TEXT_02),CurrentCharacterData.AttributeChar.Name));

                NGUITools.SetActive(CurrentCharacterObject, false);
                NGUITools.SetActive(SelectButtonObject, true);
            }
        }
    }

    public void OnSelectClick()
    {
        // The click is also blocked here, because the collider is only turned off when a UIButton
        // is found.
        if (Already_Use == true )
            return;

        if (null != ParentUI)
        {
            ParentUI.OnSelectCharacter(this);
        }
    }
}
