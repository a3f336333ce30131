/*
 * Fills and handles the purchase dialog for a character the player has no server data for. SetInfo
 * and OnBuy both read the level-1 attribute row of the character's class for its description,
 * price and price item. OnBuy chooses a path by character name. When a lobby scene exists, two
 * names open an event store and stop there. Two other names start a money payment through the
 * lobby. All remaining names spend in-game items and send a buy request, or show a shortage
 * message when the player cannot pay.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using System.Linq;

public class UCharBuyDlg : MonoBehaviour
{
    /// <summary>
    /// Set by SetInfo and read again by OnBuy; it must be set before OnBuy does anything.
    /// </summary>
    ClientCharacterData CurrentCharData;

    UILabel BuyDescLabel;
    UILabel PriceLabel;

    UISprite CharSprite;
    UISprite PriceItemSprite;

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

    public void SetInfo(ClientCharacterData charData)
    {
        CurrentCharData = charData;

        // Only characters without server data are filled in; for any other character the labels
        // keep their previous text.
        if (CurrentCharData != null
            && CurrentCharData.AttributeChar != null
            && CurrentCharData.ServerCharData == null)
        {
            int classChar = CurrentCharData.AttributeChar.Class;
            // Price and description come from the class's level-1 row, not from the row held by
            // the character data.
            DBC_Attribute_Char attr = DBC_Attribute_Char.First(d => d.Level == 1 && d.Class == classChar);
            Global.UISetLabelText(BuyDescLabel, attr.Buy_Benefit);

            DBC_Item item = DBC_Item.GetById(attr.PriceType);
            if (item != null)
            {
                Global.UISetLabelText(PriceLabel, attr.Price.ToString());
                Global.UISetSprite(PriceItemSprite, item.Icon);
                // For two specific names the price is shown as money: the item icon is cleared and
                // the label gets a currency sign.
                if (attr.Name == "但丁")
                {
                    Global.UISetSprite(PriceItemSprite, string.Empty);
                    Global.UISetLabelText(PriceLabel, "￥" + attr.Price.ToString());
                }
                if (attr.Name == "三藏")
                {
                    Global.UISetSprite(PriceItemSprite, string.Empty);
                    Global.UISetLabelText(PriceLabel, "￥" + attr.Price.ToString());
                }
            }
            // The character icon is set even when the price item lookup fails.
            Global.UISetSprite(CharSprite, attr.Icon_Name);
        }
    }

    void Init()
    {
        UILabel[] arrLabel = GetComponentsInChildren<UILabel>(true);

        for( int i = 0; i < arrLabel.Length; i++)
        {
            switch(arrLabel[i].name)
            {
                case "BuyDescLabel":
                    BuyDescLabel = arrLabel[i];
                    break;
                case "PriceLabel":
                    PriceLabel = arrLabel[i];
                    break;
                case "BuyButtonLabel":
                    arrLabel[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_13);
                    break;
                case "CancelButtonLabel":
                    arrLabel[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_15);
                    break;
                case "CharBuyDescLabel":
                    arrLabel[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_16);
                    break;
                case "LevelLabel":
                    arrLabel[i].text = "3";
                    break;
                case "CharBuyDlgTitleLabel":
                    arrLabel[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_17);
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
                case "PriceItemSprite":
                    PriceItemSprite = arrSprite[i];
                    break;

            }
        }
    }

    public void OnClose()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public void OnBuy()
    {
        if (CurrentCharData != null
            && CurrentCharData.AttributeChar != null
            && CurrentCharData.ServerCharData == null)
        {
            SceneLobby scene = Global.GetLobbyScene();

            int playerClass = CurrentCharData.AttributeChar.Class;
            DBC_Attribute_Char attr = DBC_Attribute_Char.First(d => d.Level == 1 && d.Class == playerClass);

            // Item starts as the Buy_Char entry. The two money-priced characters keep it, and the
            // rest switch to the price item below.
            DBC_Item Item = DBC_Item.GetById(attr.Buy_Char);

            // Two characters open an event store instead of the purchase; the others open the
            // lobby's own purchase dialog as well.
            if (scene != null)
            {
                if (attr.Name == "维多利亚")
                {
                    scene.showEventStoreByType(1);
                    return;
                }
                else if (attr.Name == "白龙")
                {
                    scene.showEventStoreByType(3);
                    return;
                }
                else
                {
                    // Characters not sent to an event store also notify the lobby, then continue
                    // to the purchase below.
                    scene.OnCharBuyDlgOpen(CurrentCharData);
                }
            }

            if (attr.Name != "但丁" && attr.Name != "三藏")
            {
                Item = DBC_Item.GetById(attr.PriceType);
            }
            
            if (Item != null)
            {
                if (attr.Name == "但丁" || attr.Name == "三藏")
                {
                    SceneLobby scene1 = Global.GetLobbyScene();

                    scene1.buyID = Item.ID;
                    scene1.buytype = 3;
                    // Joins the id, the price times 100, the name, a quantity of 1 and the name
                    // again with '#'. A price of 30 becomes 3000.
                    string fruit = Item.ID + "#" + attr.Price * 100 + "#" + attr.Name + "#" + 1 + "#" + attr.Name;
                    scene1.toPay(fruit);
                    NGUITools.SetActive(gameObject, false);

                    return;
                }

                // IsBuyItem decides whether the player can pay attr.Price in Item. On success the
                // dialog closes before the request is sent.
                if (Global.IsBuyItem(Item, attr.Price) == true)
                {

                    NGUITools.SetActive(gameObject, false);
                    GameNetSendWrapperManager.Get.SendBuyCharacter(attr.Buy_Char);

                    Dictionary<string, object> eventParameters = new Dictionary<string, object>();
                    eventParameters.Add("角色" + attr.Name, "点击购买");

                }
                else
                {
                    Global.ItemLackMessageBox(Item);
                }
            }

        }
    }
}
