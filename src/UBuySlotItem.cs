/*
 * Runs one store slot. On Awake it finds its child sprites and labels by name. Each time it is
 * enabled, it loads the store entry whose id equals SlotIndex and the player's owned count for the
 * matching item, then shows the icon, price, description, count and name. Selecting the slot
 * notifies the owning store that was set through SetOwner. Buying looks up the item behind the
 * current store entry and sends a purchase request for it.
 */
using UnityEngine;

public class UBuySlotItem : MonoBehaviour
{
    public int SlotIndex;

    UISprite ItemSprite;
    UILabel ItemCountLabel;
    UILabel ItemNameLabel;
    UILabel ItemDesLabel;

    UILabel BuyPriceLabel;
    UISprite BuyPriceItemSprite;

    UReadyStore ReadyStoreScript;

    /// <summary>
    /// Stays null when SlotIndex has no store entry; SetInfo then blanks the icons.
    /// </summary>
    public DBC_Attribute_StoreItem CurrentStoreItem { get; protected set; }
    int ItemCount = 0;

    #region Unity Override Function
    private void Awake()
    {
        Init();
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion

    /// <summary>
    /// Does nothing until SetOwner has supplied the store.
    /// </summary>
    public void OnSelectItem()
    {
        if (ReadyStoreScript != null)
        {
            ReadyStoreScript.OnCheck(gameObject);
        }
    }

    public void OnBuyItem()
    {
        Debug.Log("=======onbuy===>" + SlotIndex);
        // The buy request is sent only when this object also carries a UIToggle.
        UIToggle checkToggle = gameObject.GetComponent<UIToggle>();
        if (checkToggle != null)
        {
            // This returns this same component, so CurrentStoreItem here is the entry shown by the
            // slot.
            UBuySlotItem btn = gameObject.GetComponent<UBuySlotItem>();
            if (btn != null)
            {
                DBC_Item item = DBC_Item.GetById(btn.CurrentStoreItem.ItemID);
                if (item != null)
                {
                    GameNetSendWrapperManager.Get.SendBuyStoreItem(item.ID);
                }
            }
        }
    }

    void Init()
    {
        // Searches only active child sprites, whereas the label search below also includes
        // inactive ones.
        UISprite[] arrSprite = GetComponentsInChildren<UISprite>();

        for (int i = 0; i < arrSprite.Length; i++)
        {
            switch (arrSprite[i].name)
            {
                case "ItemSprite":
                    ItemSprite = arrSprite[i];
                    break;
                case "BuyPriceItemSprite":
                    BuyPriceItemSprite = arrSprite[i];
                    break;
            }
        }

        UILabel[] arrLabel = GetComponentsInChildren<UILabel>(true);

        for (int i = 0; i < arrLabel.Length; i++)
        {
            switch (arrLabel[i].name)
            {
                case "ItemCountLabel":
                    ItemCountLabel = arrLabel[i];
                    break;
                case "ItemNameLabel":
                    ItemNameLabel = arrLabel[i];
                    break;
                case "ItemDesLabel":
                    ItemDesLabel = arrLabel[i];
                    break;
                case "BuyPriceLabel":
                    BuyPriceLabel = arrLabel[i];
                    break;
            }
        }
    }
    void OnEnable()
    {
        DBC_Attribute_StoreItem attr = DBC_Attribute_StoreItem.GetById(SlotIndex);

        // Slot ids 1 to 6 each map to one owned-item counter. Any other SlotIndex leaves the
        // display unchanged.
        switch (SlotIndex)
        {
            case 1:
                SetInfo(attr, Global.PlayerInfo.UserInfoData.ItemCount_CallFriend);
                break;
            case 2:
                SetInfo(attr, Global.PlayerInfo.UserInfoData.ItemCount_HP);
                break;
            case 3:
                SetInfo(attr, Global.PlayerInfo.UserInfoData.ItemCount_FenceUp);
                break;
            case 4:
                SetInfo(attr, Global.PlayerInfo.UserInfoData.ItemCount_Special);
                break;
            case 5:
                SetInfo(attr, Global.PlayerInfo.UserInfoData.ItemCount_Magnetic);
                break;
            case 6:
                SetInfo(attr, Global.PlayerInfo.UserInfoData.ItemCount_Atk);
                break;
        }
    }
    public void SetOwner(UReadyStore owner)
    {
        ReadyStoreScript = owner;
    }

    public void SetInfo(DBC_Attribute_StoreItem attribute, int itemCount)
    {
        CurrentStoreItem = attribute;
        ItemCount = itemCount;

        // With no store entry, both icons are blanked and every label keeps its previous text.
        if (CurrentStoreItem == null)
        {
            Global.UISetSprite(ItemSprite, string.Empty); ;
            Global.UISetSprite(BuyPriceItemSprite, string.Empty);
            return;
        }

        Global.UISetSprite(ItemSprite, CurrentStoreItem.Icon);

        // Price_Type is an item id, and that item's icon shows what the price is paid in.
        DBC_Item priceItem = DBC_Item.GetById(CurrentStoreItem.Price_Type);

        // When the price item is missing, the price icon keeps whatever it showed before.
        if (priceItem != null)
        {
            Global.UISetSprite(BuyPriceItemSprite, priceItem.Icon);
        }

        Global.UISetLabelText(ItemDesLabel, CurrentStoreItem.IOS_Script);
        Global.UISetLabelText(BuyPriceLabel, CurrentStoreItem.Price.ToString());

        // Both branches show the count as a number, so a zero count prints as "0".
        if (ItemCount != 0)
        {
            Global.UISetLabelText(ItemCountLabel, ItemCount.ToString());
        }
        else
            Global.UISetLabelText(ItemCountLabel, "0");

        Global.UISetLabelText(ItemNameLabel, CurrentStoreItem.Name);
    }
}
