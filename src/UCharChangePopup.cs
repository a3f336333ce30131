/*
 * Shows a short notice after the world's base class changes the player's character. SetInfo
 * formats a description from the world and class names, shows the class's level-1 character icon,
 * and hides the popup after two seconds. Init runs in Awake so the label and sprite references
 * exist before SetInfo uses them.
 */
using UnityEngine;
using System.Linq;

public class UCharChangePopup : MonoBehaviour
{
    UILabel CharChangePopupDescLabel;

    UISprite CharSprite;

    void Awake()
    {
        Init();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void SetInfo(DBC_Attribute_World world)
    {
        if (world != null)
        {
            DBC_Type_Class typeClassData = DBC_Type_Class.GetById(world.BaseClass);
            if (null != typeClassData)
            {
                System.String strToeknName = string.Empty;
                // The format receives the world name first and the class name second.
                strToeknName = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_162), world.NameKOR, typeClassData.Name);

                Global.UISetLabelText(CharChangePopupDescLabel, strToeknName);
            }

            // Uses the level-1 row of the base class, so the icon does not depend on the player's
            // level.
            DBC_Attribute_Char attrChar = DBC_Attribute_Char.First(d => d.Class == world.BaseClass && d.Level == 1);

            if (attrChar != null)
            {
                Global.UISetSprite(CharSprite, attrChar.Icon_Name);
            }
        }
        // The close is scheduled even when world is null, and every call schedules one more
        // ClosePopup.
        Invoke("ClosePopup", 2.0f);
    }
    public void Init()
    {
        UILabel[] arrLabel = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < arrLabel.Length; i++)
        {
            switch (arrLabel[i].name)
            {
                case "CharChangePopupDescLabel":
                    CharChangePopupDescLabel = arrLabel[i];
                    break;
                case "CharChangePopupTitleLabel":
                    arrLabel[i].text = Global.GetUITableString(Type_UIText.LOBBY_11);
                    break;
            }
        }

        UISprite[] arrSprite = GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < arrSprite.Length; i++)
        {
            switch (arrSprite[i].name)
            {
                case "CharSprite":
                    CharSprite = arrSprite[i];
                    break;
            }
        }
    }
    void ClosePopup()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
