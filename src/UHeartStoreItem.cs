/*
 * Shows one heart store entry: Awake caches its child labels and sprites by name, ChangeInfo fills
 * them from a ClientStoreItemData, and OnBuy records the purchase on the lobby scene and may ask
 * for confirmation, after which OnBuyResult sends the buy request. StoreData, set by ChangeInfo,
 * is read by both purchase methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class UHeartStoreItem : MonoBehaviour
{
	public GameObject EventSpriteObject;

    public ClientStoreItemData StoreData;

	private UILabel NameLabel;
	private UILabel PriceLabel;
    private UISprite ItemSprite;
    private UISprite PriceItemSprite;

	void Awake ()
	{
	  Init();
	}

    void Init()
    {
        // Passing true also finds inactive children; if two children share a name, the later one
        // is kept.
        UILabel[] Labels = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < Labels.Length; ++i)
        {
            switch (Labels[i].name)
            {
                case "EventDescLabel":
                    Labels[i].text = Global.GetUITableString(Type_UIText.STORE_PAYMENT_EVENT_TEXT);
                    break;
                case "NameLabel":
                    NameLabel = Labels[i];
                    break;
                case "PriceLabel":
                    PriceLabel = Labels[i];
                    break;
            }
        }

        UISprite[] Sprites = GetComponentsInChildren<UISprite>(true); 
        for(int i = 0; i < Sprites.Length; ++i)
        {
            switch (Sprites[i].name)
            {
                case "ItemSprite":
                    ItemSprite = Sprites[i];
                    break;
                case "PriceItemSprite":
                    PriceItemSprite = Sprites[i];
                    break;
            }
        }
    }

	void Start ()
	{
	  
	}

    void Update()
    {
	}

	public void ChangeInfo(ClientStoreItemData data, bool forceUpdate)
	{
        // StoreData is replaced even with null, but then the display keeps its previous contents.
        StoreData = data;

        if (StoreData != null)
        {
            Global.UISetLabelText(NameLabel,StoreData.AttributeStore.Name);
            Global.UISetSprite(ItemSprite,StoreData.AttributeStore.Icon);
            // Price_Type is an item id; if no item matches, the price label and currency icon keep
            // their earlier values.
            DBC_Item price_type_item = DBC_Item.GetById(StoreData.AttributeStore.Price_Type);
            if (null != price_type_item)
            {
                // For item 3004 the price gets a currency suffix and the icon is hidden, so a
                // Price of 6 shows "6元"; any other type shows the bare number beside that item's
                // icon.
                if (price_type_item.ID == 3004)
                {
                    Global.UISetLabelText(PriceLabel, StoreData.AttributeStore.Price + "元");
                    NGUITools.SetActive(PriceItemSprite.gameObject,false);
                }
                else
                {
                    Global.UISetLabelText(PriceLabel, StoreData.AttributeStore.Price.ToString());
                    NGUITools.SetActive(PriceItemSprite.gameObject, true);
                    Global.UISetSprite(PriceItemSprite,price_type_item.Icon);
                }
            }

            // The event marker appears only when RateDiscount holds text.
            if (string.IsNullOrEmpty(StoreData.AttributeStore.RateDiscount))
                NGUITools.SetActive(EventSpriteObject, false);
            else
                NGUITools.SetActive(EventSpriteObject, true);
        }      
	}
	// when click
	public void OnBuy()
	{
		string message = string.Empty;
        
        message = string.Format(Global.GetUITableString(Type_UIText.HEART_TEXT_03), StoreData.AttributeStore.Name);
        SceneLobby sceneLobby = Global.GetLobbyScene();
        // The lobby scene stores the id and type before any confirmation.
        sceneLobby.buyID = StoreData.AttributeStore.ID;
        sceneLobby.buytype = 1;

        // Item 73 is reported to TalkingDataGA and shows no confirmation box.
        if (StoreData.AttributeStore.ID == 73)
        {
            TalkingDataGA.OnPay("005");
        }
        if (StoreData.AttributeStore.ID != 73)
            UCommonMessageBoxTypeA.Get.SendMsg(message, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, OnBuyResult);
	}

    void OnBuyResult(bool result)
    {
        if (result)
        {
            // Runs only when the player confirms.
            GameNetSendWrapperManager.Get.SendBuyHeart(StoreData.AttributeStore.ID);
            Dictionary<string, object> pParams = new Dictionary<string, object>();
            pParams.Add(StoreData.AttributeStore.Name, "点击购买");
        }
    }
}
