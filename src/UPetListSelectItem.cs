/*
 * Drives one entry in a pet selection list. Awake caches child labels, sprites and the slider by
 * GameObject name. ChangeInfo then fills the entry from a ClientPetData and picks one of three
 * layouts (current pet, owned pet or not-owned pet), and finally restyles the frame by quality.
 * The button handlers route to the lobby scene or the network sender. Buying resolves the level-1
 * record of the pet's class, asks for confirmation, and OnBuyResult sends the purchase. bChangeBuy
 * is shared state: NotOwnedOption sets it and both ToBuy and OnBuyResult read it to choose the
 * discounted price.
 */
using UnityEngine;
using System.Collections.Generic;


public class UPetListSelectItem : MonoBehaviour
{
    // Child GameObject
    public GameObject LoopSpriteObject;
    public GameObject ProgressForeground;
    public GameObject EventObject;


    /// <summary>
    /// Found once in Init by searching the scene for a GameObject named SceneLobby. If none exists
    /// it stays null and OnReinforcementButton does nothing.
    /// </summary>
    SceneLobby SceneLobbyScript;
    /// <summary>
    /// Assigned only by ChangeInfo. ToBuy, OnSelectButton and selectOrReinforcementButton read it
    /// directly, so ChangeInfo must have run with non-null data before those buttons are used.
    /// </summary>
    private ClientPetData CurrentPetData;


    // SpriteRoot
    UISprite PetSprite;
    UISprite BuyItemSprite;
    UISprite BackGround;
    UISprite TopLeftBorder;
    UISprite TopRightBorder;
    UISprite bottomLeft;
    UISprite bottomright;
    UISprite BottomBorder;
    UISprite QualitySprite;

    // TextRoot
    UILabel BuyPriceLabel;
    UILabel UnLockCharacterDescLabel;
    UILabel NameLabel;
    UILabel AttackLabel;
    UILabel ShotLabel;
    UILabel LevelLabel;
    UILabel StarCountLabel;

    // SliderRoot
    UISlider ReinforcementProgressBar;

    //effect
    private bool bChoiceCharacter = false;
    /// <summary>
    /// Degrees per second for the selection ring. At 72 the ring completes a full turn every 5
    /// seconds; it only turns while bChoiceCharacter, set by ChangeInfo, is true.
    /// </summary>
    private float RotateSpeed = 72f;
    
    // etc
    public GameObject ReinforcementButton;
    public GameObject BuyButton;
    public GameObject UnLockCharacter;
    public GameObject UpgradeCharacterObject;
    public GameObject InviteButton;
    public GameObject MaxLevelCharacter;
    public GameObject StarObject;
    public GameObject ChoiceSprite;

    /// <summary>
    /// True when the pet's buy condition is met, which switches the price to ChangePrice paid in
    /// ChangePriceType. It is assigned only in NotOwnedOption for GiveType 1 pets, so otherwise it
    /// keeps the value from the last such call.
    /// </summary>
    bool bChangeBuy = false;

    /// <summary>
    /// Level-1 record of the shown pet's class, looked up by NotOwnedOption; it is null when the
    /// table has no such row.
    /// </summary>
    private DBC_Attribute_Pet pet;


    /// <summary>
    /// Init runs in Awake so the cached child references are filled as soon as the object is
    /// created, ahead of Start.
    /// </summary>
    void Awake()
    {
        Init();
    }

    void Start()
    {

    }

    void Update()
    {
        if (bChoiceCharacter == true) // 선택된 상태에서만 이펙트
        {
            EffectUpdate();
        }
    }

    /// <summary>
    /// The rotation is a negative angle about z, scaled by deltaTime so speed does not depend on
    /// frame rate. For example, a 0.02 s frame at 72 turns the ring 1.44 degrees.
    /// </summary>
    void EffectUpdate()
    {
        if (null == LoopSpriteObject) { return; }

        LoopSpriteObject.transform.Rotate(0f, 0f, -RotateSpeed * Time.deltaTime);
    }

    public void OnBuyButton()
    {
        ToBuy();
    }
    
    /// <summary>
    /// Purchases are always made against the level-1 record of the shown pet's class, whatever
    /// level the shown data has. Two specific pet names are routed away from the normal currency
    /// purchase before any price check.
    /// </summary>
    public void ToBuy()
    {
        int level = 1;
        int classChar = CurrentPetData.AttributePet.Class;

        // 같은 클래스의 레벨 1을 찾는다. 
        DBC_Attribute_Pet selectAtributePet = DBC_Attribute_Pet.First(d => d.Level == level && d.Class == classChar);

        // A pet with this name opens the lobby's event store page of type 2 instead of being
        // bought here.
        if (selectAtributePet.Name == "小丸子")
        {
            SceneLobby _SceneLobby = Global.GetLobbyScene();
            _SceneLobby.showEventStoreByType(2);
            return;
        }

        int ItemID = selectAtributePet.ID;
        DBC_Item dbcitem = DBC_Item.First(d => d.RefID == ItemID && d.Item_Type == 2);
        // For this other name, when an item of type 2 refers to the level-1 pet, the purchase goes
        // through the lobby's payment flow. buyID and buytype are stored on the lobby before toPay
        // is called.
        if (dbcitem != null && selectAtributePet.Name.Equals("叮当猫"))
        {
            SceneLobby _SceneLobby = Global.GetLobbyScene();
            _SceneLobby.buyID = dbcitem.ID;
            _SceneLobby.buytype = 4;

            // Fields are joined with '#': item id, Price times 100, name, the constant 1, then the
            // name again. For example, id 50, Price 6 and name N give "50#600#N#1#N".
            string ProductItem = string.Format("{0}#{1}#{2}#1#{2}", dbcitem.ID, selectAtributePet.Price * 100, selectAtributePet.Name);
            _SceneLobby.toPay(ProductItem);

            return;
        }

        // The discounted path uses ChangePrice in ChangePriceType; otherwise the base Price in
        // PriceType is used. In both paths a missing currency item ends the call with no message.
        if (bChangeBuy)
        {
            DBC_Item PriceTypeDBC = DBC_Item.GetById(selectAtributePet.ChangePriceType); // 할인 가격
            if (null != PriceTypeDBC)
            {
                // Global.IsBuyItem decides affordability. On success the confirmation box shows
                // the pet's Message_Script1 text and reports the player's answer to OnBuyResult;
                // otherwise the shortage message for that currency is shown.
                if (true == Global.IsBuyItem(PriceTypeDBC, selectAtributePet.ChangePrice))
                {
                    UCommonMessageBoxTypeA.Get.SendMsg(CurrentPetData.AttributePet.Message_Script1, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, OnBuyResult);
                }
                else
                {
                    Global.ItemLackMessageBox(PriceTypeDBC);
                }
            }
        }
        else
        {
            DBC_Item PriceTypeDBC = DBC_Item.GetById(selectAtributePet.PriceType);    // 원가
            if (null != PriceTypeDBC)
            {
                if (true == Global.IsBuyItem(PriceTypeDBC, selectAtributePet.Price))
                {
                    UCommonMessageBoxTypeA.Get.SendMsg(CurrentPetData.AttributePet.Message_Script1, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, OnBuyResult);
                }
                else
                {
                    Global.ItemLackMessageBox(PriceTypeDBC);
                }
            }
        }
    }

    /// <summary>
    /// Invite-type pets (GiveType 2) show the InviteButton, which leads here. The call is skipped
    /// when no lobby scene is available.
    /// </summary>
    public void OnInviteButton()
    {
        SceneLobby _SceneLobby = Global.GetLobbyScene();
        if (null != _SceneLobby)
        {
            _SceneLobby.OnFriendInviteOpen();
        }
    }

    /// <summary>
    /// Opens the upgrade screen for the shown pet; it needs both the cached lobby script and data
    /// from ChangeInfo.
    /// </summary>
    public void OnReinforcementButton()
    {
        if (null != SceneLobbyScript)
        {
            if (null != CurrentPetData)
            {
                SceneLobbyScript.OpenPetUpgrade(CurrentPetData);
            }
        }
    }

    public void OnSelectButton()
    {
        // Asks the server to make the shown pet the player's current pet.
        GameNetSendWrapperManager.Get.SendSelectPet(CurrentPetData.AttributePet.ID);
    }

    /// <summary>
    /// The class is written to the static UPetUpgradeDlg.ClassID before branching, so it is set on
    /// both paths. Owned pets are selected; pets not owned open the upgrade screen instead.
    /// </summary>
    public void selectOrReinforcementButton()
    {
        UPetUpgradeDlg.ClassID = CurrentPetData.AttributePet.Class;

        if (true == Global.PlayerInfo.IsOwnedPet(CurrentPetData.AttributePet.ID))
        {
            OnSelectButton();
        }
        else
        {
            OnReinforcementButton();
        }
    }

    /// <summary>
    /// Confirmation callback; a false answer does nothing. It looks up the level-1 record again
    /// rather than reusing ToBuy's lookup, then sends the item of type 2 whose RefID points at it,
    /// passing bChangeBuy as the discount flag.
    /// </summary>
    private void OnBuyResult(bool result)
    {
        if (true == result)
        {
            int level = 1;
            int classChar = CurrentPetData.AttributePet.Class;

            // 같은 클래스의 레벨 1을 찾는다. 
            DBC_Attribute_Pet selectAtributePet = DBC_Attribute_Pet.First(d => d.Level == level && d.Class == classChar);

            DBC_Item selectDBCItem = DBC_Item.First(d => d.RefID == selectAtributePet.ID && d.Item_Type == 2);

            if (null != selectDBCItem)
            {
                Dictionary<string, object> dicOtherEvent = new Dictionary<string, object>();
                dicOtherEvent.Add("宠物" + selectAtributePet.Name, "点击购买");

                GameNetSendWrapperManager.Get.SendBuyPet(selectDBCItem.ID, bChangeBuy);
            }
        }
    }

    /// <summary>
    /// A redraw is skipped only when all three hold: not forced, data.bRefresh is false, and data
    /// equals CurrentPetData. For example, the same object with bRefresh true is redrawn, and a
    /// different object is always redrawn.
    /// </summary>
    bool IsUpdate(ClientPetData data, bool forceUpdate)
    {
        if (false == forceUpdate)
        {
            if (false == data.bRefresh)
            {
                if (CurrentPetData == data)
                {
                    return false;
                }
            }
        }

        return true;
    }

    public void ChangeInfo(ClientPetData data, bool forceUpdate)
    {
        if (null == data)
            return;

        if (false == IsUpdate(data, forceUpdate))
            return;

        // The flag is cleared once consumed, so a later call with the same object is skipped
        // unless it is forced or flagged again.
        data.bRefresh = false;

        CurrentPetData = data;

        // Reset so the ring stops turning unless the current-pet check below sets it again.
        bChoiceCharacter = false;

        if (null != NameLabel)
        {
            Global.UISetLabelText(NameLabel, CurrentPetData.AttributePet.Name);
        }

        Global.UISetSprite(PetSprite, CurrentPetData.AttributePet.Icon);

        // 선택펫이다
        ClientPetData CurrentPetclientpetdata = Global.PlayerInfo.GetCurrentPet();
        
        // Matching is by AttributePet.ID. A match marks this entry as selected, shows the ring and
        // draws it at 0.9 scale; every other entry uses 0.8.
        if (null != CurrentPetclientpetdata)
        {
            if (CurrentPetclientpetdata.AttributePet.ID == CurrentPetData.AttributePet.ID)
            {
                bChoiceCharacter = true;
                NGUITools.SetActive(LoopSpriteObject, true);
                this.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            else
            {
                bChoiceCharacter = false;
                NGUITools.SetActive(LoopSpriteObject, false);
                this.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
        }
        else
        {
            // LoopSpriteObject, the selection ring, shows on the selected pet alone.
            NGUITools.SetActive(LoopSpriteObject, false);
            this.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }

        if (true == bChoiceCharacter) // 선택된 캐릭터인 경우
        {
            ChoiceCharacter(CurrentPetData);
        }
        else // 선택되지 않은 캐릭터
        {
            // 내가 가진 캐릭터 인 경우 
            if (true == Global.PlayerInfo.IsOwnedPet(CurrentPetData.AttributePet.ID))
            {
                OwnedOption(CurrentPetData);
            }
            else // 내가 가지지 않은 캐릭터 인 경우
            {
                NotOwnedOption(CurrentPetData);
            }
        }

        // Runs after every layout so the frame sprites follow the newly shown pet.
        SetQuality();
    }

    /// <summary>
    /// Layout for the player's current pet. It shows the upgrade object and choice marker and hides
    /// the purchase, unlock, invite, event and star objects. Level 10 or more also shows
    /// MaxLevelCharacter, and both branches fill the same labels.
    /// </summary>
    void ChoiceCharacter(ClientPetData data)
    {
        NGUITools.SetActive(UpgradeCharacterObject, true);
        NGUITools.SetActive(ChoiceSprite, true);

        NGUITools.SetActive(BuyButton, false);
        NGUITools.SetActive(UnLockCharacter, false);
        NGUITools.SetActive(InviteButton, false);
        NGUITools.SetActive(EventObject, false);
        NGUITools.SetActive(StarObject, false);

        if (10 <= data.AttributePet.Level)
        {
            NGUITools.SetActive(MaxLevelCharacter, true);
            NGUITools.SetActive(ReinforcementButton, true);

            Global.UISetLabelText(LevelLabel, string.Format("Lv{0}", data.AttributePet.Level));
            Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_29), data.AttributePet.Dmg)); 
            Global.UISetLabelText(ShotLabel, data.AttributePet.Script_Shot);
        } 
        else
        {
            NGUITools.SetActive(MaxLevelCharacter, false);
            NGUITools.SetActive(ReinforcementButton, true);

            Global.UISetLabelText(LevelLabel, string.Format("Lv{0}", data.AttributePet.Level));
            Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_29), data.AttributePet.Dmg));
            Global.UISetLabelText(ShotLabel, data.AttributePet.Script_Shot);
        }

        // Progress is level divided by 10: level 4 gives 0.4 and level 10 gives 1.0.
        float percent = data.AttributePet.Level / (float)10;
        Global.UISetProgress(ReinforcementProgressBar, percent);
        
        NGUITools.SetActive(ProgressForeground, true);
    }

    /// <summary>
    /// Layout for a pet the player lacks. The stats and prices come from the level-1 record of the
    /// pet's class, the same record ToBuy purchases, rather than from data's own record.
    /// </summary>
    void NotOwnedOption(ClientPetData data)
    {
        NGUITools.SetActive(ChoiceSprite, false);
        NGUITools.SetActive(UpgradeCharacterObject, false);
        NGUITools.SetActive(ReinforcementButton, false);
        NGUITools.SetActive(InviteButton, false);
        NGUITools.SetActive(MaxLevelCharacter, false);
        NGUITools.SetActive(EventObject, false);
        NGUITools.SetActive(StarObject, false);

        int level = 1;
        int classChar = data.AttributePet.Class;

        // 같은 클래스의 레벨 1을 찾는다. 
        pet = DBC_Attribute_Pet.First(d => d.Level == level && d.Class == classChar);
        // When no level-1 record exists, only the buy and invite buttons are hidden, and the
        // labels keep their earlier text.
        if (null != pet)
        {
            // Note - unlock 할 조건이 없는 경우가 있다. 
            if (false == string.IsNullOrEmpty(pet.Acq_Condition))
            {
                NGUITools.SetActive(UnLockCharacter, true);

                Global.UISetLabelText(UnLockCharacterDescLabel, pet.Acq_Condition);
            }
            else
            {
                // Without an acquisition condition the unlock panel stays hidden and the
                // ReinforcementButton is shown instead.
                NGUITools.SetActive(UnLockCharacter, false);
                NGUITools.SetActive(ReinforcementButton, true);
            }

            if (pet.GiveType == 1)//구매
            {
                // The buy-condition manager decides whether the changed price applies. The result
                // is stored for ToBuy and OnBuyResult.
                bChangeBuy = GamePetConditionBuyManager.Get.BuyGoldCondition(pet);

                if (true == bChangeBuy)
                {
                    NGUITools.SetActive(UnLockCharacter, false);
                    NGUITools.SetActive(BuyButton, true);
                    NGUITools.SetActive(InviteButton, false);

                    DBC_Item ChangePriceTypeDBC = DBC_Item.GetById(pet.ChangePriceType);

                    if (null != ChangePriceTypeDBC)
                    {
                        // Currency item 3004 prints the price with a text suffix and hides the
                        // currency icon. Any other currency shows its icon next to the number.
                        if (3004 == ChangePriceTypeDBC.ID)
                        {
                            Global.UISetLabelText(BuyPriceLabel, pet.ChangePrice.ToString() + "元");

                            NGUITools.SetActive(BuyItemSprite.gameObject, false);
                        }
                        else
                        {
                            Global.UISetLabelText(BuyPriceLabel, pet.ChangePrice.ToString());

                            NGUITools.SetActive(BuyItemSprite.gameObject, true);
                            Global.UISetSprite(BuyItemSprite, ChangePriceTypeDBC.Icon);
                        }
                    }
                }
                else
                {
                    // Base-price path. If the PriceType item is missing, the entry shows the
                    // invite button instead of a purchase.
                    DBC_Item PriceTypeDBC = DBC_Item.GetById(pet.PriceType);
                    if (null != PriceTypeDBC)
                    {
                        NGUITools.SetActive(BuyButton, true);
                        NGUITools.SetActive(InviteButton, false);
                        NGUITools.SetActive(BuyItemSprite.gameObject, true);
                        Global.UISetLabelText(BuyPriceLabel, pet.Price.ToString());

                        Global.UISetSprite(BuyItemSprite, PriceTypeDBC.Icon);
                        if (pet.Name == "叮当猫" || pet.Name == "嘻哈猴" || pet.Name == "小悟空")
                        {
                            Global.UISetLabelText(BuyPriceLabel, pet.Price.ToString());
                        }
                    }
                    else
                    {
                        NGUITools.SetActive(BuyButton, false);
                        NGUITools.SetActive(InviteButton, true);
                    }
                }
  
                // BuyItemSprite is used without a check here, so it must exist among the children
                // for GiveType 1 pets. MakePixelPerfect resizes it to match the icon just set.
                BuyItemSprite.MakePixelPerfect();

                // Condition type 3 shows, next to the price, the total star count from all cleared
                // stages.
                if (3 == pet.PriceChange_ConditionType)
                {
                    Global.UISetLabelText(StarCountLabel, Global.PlayerInfo.GetStageAllClearStarCount().ToString());

                    NGUITools.SetActive(StarObject, true);
                }
                else
                {
                    NGUITools.SetActive(StarObject, false);
                }
            }
            else if (pet.GiveType == 2) // 초대
            {
                NGUITools.SetActive(BuyButton, false);
                NGUITools.SetActive(InviteButton, true);
            }
            else if (pet.GiveType == 3) // 이벤트
            {
                NGUITools.SetActive(BuyButton, false);
                NGUITools.SetActive(InviteButton, false);
                NGUITools.SetActive(EventObject, true);

            }

            // These labels use the level-1 record with the "Lv:" format, while the owned layouts
            // use "Lv" without a colon.
            Global.UISetLabelText(LevelLabel, string.Format("Lv:{0}", pet.Level));
            Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_29), pet.Dmg));
            Global.UISetLabelText(ShotLabel, pet.Script_Shot);
        }
        else
        {
            NGUITools.SetActive(BuyButton, false);
            NGUITools.SetActive(InviteButton, false);
        }
    }

    /// <summary>
    /// Layout for an owned pet that is not the current one. It differs from ChoiceCharacter only in
    /// hiding ChoiceSprite; stats come from data's own record.
    /// </summary>
    void OwnedOption(ClientPetData data)
    {
        NGUITools.SetActive(ChoiceSprite, false);
        NGUITools.SetActive(UpgradeCharacterObject, true);
        NGUITools.SetActive(BuyButton, false);
        NGUITools.SetActive(UnLockCharacter, false);
        NGUITools.SetActive(InviteButton, false);
        NGUITools.SetActive(EventObject, false);
        NGUITools.SetActive(StarObject, false);

        if (10 <= data.AttributePet.Level)
        {
            NGUITools.SetActive(MaxLevelCharacter, true);
            NGUITools.SetActive(ReinforcementButton, true);

            Global.UISetLabelText(LevelLabel, string.Format("Lv{0}", data.AttributePet.Level));
            Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_29), data.AttributePet.Dmg));
            Global.UISetLabelText(ShotLabel, data.AttributePet.Script_Shot);
        }
        else
        {
            NGUITools.SetActive(MaxLevelCharacter, false);
            NGUITools.SetActive(ReinforcementButton, true);

            Global.UISetLabelText(LevelLabel, string.Format("Lv{0}", data.AttributePet.Level));
            Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_29), data.AttributePet.Dmg));
            Global.UISetLabelText(ShotLabel, data.AttributePet.Script_Shot);
        }

        // Same progress rule as ChoiceCharacter: level 7 fills the bar to 0.7.
        float percent = data.AttributePet.Level / (float)10;
        Global.UISetProgress(ReinforcementProgressBar, percent);
        NGUITools.SetActive(ProgressForeground, true);
    }

    /// <summary>
    /// Returns the pet last shown by ChangeInfo, or null before the first successful call.
    /// </summary>
    public ClientPetData GetInfo()
    {
        return CurrentPetData;
    }

    /// <summary>
    /// Walks all child components, including inactive ones (the true argument), and matches them by
    /// GameObject name. Static button labels get their localized text once here, while data labels
    /// are cached for ChangeInfo. Any name with no matching case is ignored and its field stays
    /// null; if two children share a name, the later one in the array wins.
    /// </summary>
    void Init()
    {
        UILabel[] pLabels = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < pLabels.Length; i++)
        {
            switch (pLabels[i].name)
            {
                case "BuyButtonLable":
                    pLabels[i].text = Global.GetUITableString(Type_UIText.PET_BUTTON_04);
                    break;
                case "ReinforcementButtonLable":
                    pLabels[i].text = Global.GetUITableString(Type_UIText.PET_BUTTON_02);
                    break;
                case "UseRuneEquipLabel":
                    pLabels[i].text = Global.GetUITableString(Type_UIText.PET_TEXT_03);
                    break;
                case "SelectButtonLabel":
                    // The select button's label is cleared rather than localized.
                    pLabels[i].text = string.Empty;
                    break;
                case "InvateButtonLabel":
                    pLabels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_30);
                    break;
                case "EventLabel":
                    pLabels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_231);
                    break;
                case "UpgradeButtonLabel":
                    pLabels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_58);
                    break;
                case "BuyPriceLabel":
                    BuyPriceLabel = pLabels[i];
                    break;
                case "UnLockCharacterDescLabel":
                    UnLockCharacterDescLabel = pLabels[i];
                    break;
                case "NameLabel":
                    NameLabel = pLabels[i];
                    break;
                case "AttackLabel":
                    AttackLabel = pLabels[i];
                    break;
                case "ShotLabel":
                    ShotLabel = pLabels[i];
                    break;
                case "LevelLabel":
                    LevelLabel = pLabels[i];
                    break;
                case "StarCountLabel":
                    StarCountLabel = pLabels[i];
                    break;
                default:
                    break;
            }
        }


        UISprite[] pSprites = GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < pSprites.Length; i++)
        {
            switch (pSprites[i].name)
            {
                case "PetSprite":
                    PetSprite = pSprites[i];
                    break;
                case "BuyItemSprite":
                    BuyItemSprite = pSprites[i];
                    break;
                case "BackGround":
                    BackGround = pSprites[i];
                    break;
                case "TopLeftBorder":
                    TopLeftBorder = pSprites[i];
                    break;
                case "TopRightBorder":
                    TopRightBorder = pSprites[i];
                    break;
                case "BottomBorder":
                    BottomBorder = pSprites[i];
                    break;
                case "bottomLeft":
                    bottomLeft = pSprites[i];
                    break;
                case "bottomright":
                    bottomright = pSprites[i];
                    break;
                case "QualitySprite":
                    QualitySprite = pSprites[i];
                    break;
                default:
                    break;
            }
        }


        UISlider[] pSliders = GetComponentsInChildren<UISlider>(true);
        for (int i = 0; i < pSliders.Length; i++)
        {
            switch (pSliders[i].name)
            {
                case "ReinforcementProgressBar":
                    ReinforcementProgressBar = pSliders[i];
                    break;
                default:
                    break;
            }
        }

        // Scene lookup by name; failure leaves SceneLobbyScript null without an error.
        GameObject pObject = GameObject.Find("SceneLobby");
        if (null != pObject)
        {
            SceneLobbyScript = pObject.GetComponent<SceneLobby>();
        }
        
        // 초기 상태 설정
        NGUITools.SetActive(UpgradeCharacterObject, false);
        // These stay hidden until ChangeInfo chooses a layout and switches the relevant ones back
        // on.
        NGUITools.SetActive(BuyButton, false);
        NGUITools.SetActive(UnLockCharacter, false);
        NGUITools.SetActive(InviteButton, false);
        NGUITools.SetActive(EventObject, false);
    }
    /// <summary>
    /// Quality values 1 to 4 each pick a set of frame and badge sprite names. Any other value
    /// changes nothing, so a reused entry keeps the previous pet's frame.
    /// </summary>
    private void SetQuality()
    {
        if (CurrentPetData.AttributePet.Quality == 1)
        {
            Global.UISetSprite(BottomBorder, "cheng1");
            Global.UISetSprite(QualitySprite, "Artifact_S");
            Global.UISetSprite(TopLeftBorder, "cheng");
            Global.UISetSprite(TopRightBorder, "cheng");
            Global.UISetSprite(bottomLeft, "cheng");       
            Global.UISetSprite(bottomright, "cheng");
        }
        else if (CurrentPetData.AttributePet.Quality == 2)
        {
            Global.UISetSprite(BottomBorder, "zise");
            Global.UISetSprite(QualitySprite, "Artifact_A");
            Global.UISetSprite(TopLeftBorder, "zise1");
            Global.UISetSprite(TopRightBorder, "zise1");
            Global.UISetSprite(bottomLeft, "zise1");
            Global.UISetSprite(bottomright, "zise1");
        }
        else if (CurrentPetData.AttributePet.Quality == 3)
        {
            Global.UISetSprite(BottomBorder, "lan1");
            Global.UISetSprite(QualitySprite, "Artifact_B");
            Global.UISetSprite(TopLeftBorder, "lan");
            Global.UISetSprite(TopRightBorder, "lan");
            Global.UISetSprite(bottomLeft, "lan");
            Global.UISetSprite(bottomright, "lan");
        }
        else if (CurrentPetData.AttributePet.Quality == 4)
        {
            Global.UISetSprite(BottomBorder, "lv");
            Global.UISetSprite(QualitySprite, "Artifact_C");
            Global.UISetSprite(TopLeftBorder, "lv1");
            Global.UISetSprite(TopRightBorder, "lv1");
            Global.UISetSprite(bottomLeft, "lv1");
            Global.UISetSprite(bottomright, "lv1");
        }
    }
}
