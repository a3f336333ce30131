/*
 * Drives a pet upgrade dialog. SetInfo takes a ClientPetData, resets the per-pet counters and
 * calls UpdateInfo. UpdateInfo fills labels and sprites from DBC_Attribute_Pet rows for the
 * current and next level, and shows either the upgrade panel, the buy option or the invite button.
 * While one of two upgrade buttons is held, Update feeds rune counts into ServerRunePoint each
 * frame and spins LoopSpriteObject; releasing or clicking a button sends an upgrade request
 * through GameNetSendWrapperManager. The buy path resolves the level-1 row of a class, checks the
 * player can afford it and asks for confirmation before sending the purchase. Init must run first,
 * as Awake does, because the display methods write to the widgets it caches.
 */
using System.Collections.Generic;

using System.Linq;

using UnityEngine;
using Protocol;


public class UPetUpgradeDlg : MonoBehaviour
{
	public GameObject LoopSpriteObject;
	/// <summary>
	/// Degrees per second; EffectUpdate scales it by Time.deltaTime, so the spin speed does not
	/// depend on frame rate.
	/// </summary>
	private float RotateSpeed = 360f;

	public GameObject Upgrade;
	public GameObject BuyOption;
	public GameObject InviteButton;
    public GameObject NextSprite;

	/// <summary>
	/// Set by SetInfo. Most methods dereference its AttributePet without a null check, so SetInfo
	/// must be called with a valid pet before any button handler runs.
	/// </summary>
	private ClientPetData CurrentPetData;

	private UILabel EnhanceProgressLabel;
	private UILabel LeftCurrentRuneLabel;
	private UILabel RightCurrentRuneLabel;
	private UILabel PriceLabel;
	private UILabel CurrentOptionLabel;
	private UILabel CurrentAttackDescLabel;
	private UILabel CurrentLevelLabel;
	private UILabel NextLevelLabel;
	private UILabel LastUpgradeLabel;
	private UILabel NextOptionLabel;
	private UILabel NextAttackDescLabel;

	private UILabel PetDescLabel;
	private UILabel SpecialAttackLabel;
	private UILabel RightRuneLabel;

    private UILabel Label_level;
    private UILabel Label_getAttack;
    private UILabel Label_name;
    private UILabel Label_skillname;

    private UISprite Sprite_level;
    private UISprite Sprite_people;

	private UISlider EnhanceProgressBar;

	private UISprite PetSprite;
	private UISprite LeftRuneSprite;
	private UISprite RightRuneSprite;
	private UISprite PriceItemSprite;
	private UISprite RuneSprite;
	private UISprite RightRuneIconSprite;

	private int UpgradeCharID;
	private int UpgradeItemID;

	/// <summary>
	/// At most one of these two is true at a time: each press handler refuses to start while the
	/// other button is held, and Update serves the left one first.
	/// </summary>
	private bool bLeftBtnPress;
	private bool bRightBtnPress;
	/// <summary>
	/// Accumulates held time starting from 1.0. Its integer part is how many runes move per frame,
	/// so holding longer speeds up the transfer. SetInfo and the release handlers put it back to
	/// 1.0.
	/// </summary>
	private float AddCountDeltaTime = 1.0f;

	/// <summary>
	/// Runes still available on each side; inside this class only SetInfo and the RuneAdd methods
	/// change them.
	/// </summary>
	private int ServerLeftRuneCount;
	private int ServerRightRuneCount;
	/// <summary>
	/// Points reached toward Upgrade_Point. UpdateInfo takes it from ServerPetData.RunePoint, and
	/// the RuneAdd methods then raise it.
	/// </summary>
	private int ServerRunePoint;

	private int LeftRunePoint;
	private int RightRunePoint;

	/// <summary>
	/// Runes moved from each side since the last release; the matching release handler clears its
	/// own count back to 0.
	/// </summary>
	private int LeftUpgradeItemCount;
	private int RightUpgradeItemCount;

	/// <summary>
	/// Fill ratio written by SetProgress. The RuneAdd methods stop transferring once it reaches 1.
	/// </summary>
	private float EnhancePer;
	
	/// <summary>
	/// Set by UpdateInfo when ServerRunePoint already meets Upgrade_Point; the RuneAdd methods
	/// clear it after handling a full bar.
	/// </summary>
	private bool bSendUpgrade;
	/// <summary>
	/// Result of BuyGoldCondition from the last UpdateInfo on an unowned pet. ToBuy reads it to
	/// pick the alternative price, and OnBuyResult passes it on with the purchase.
	/// </summary>
	private bool bChangeBuy;

	public static int ClassID = 0;//宠物选择界面的职业ID

	void Awake()
	{
		Init();
	}

	// Use this for initialization
	void Start()
	{
	}

	/// <summary>
	/// Turns the loop effect around Z by a frame-scaled angle; does nothing when no effect object
	/// is assigned.
	/// </summary>
	void EffectUpdate()
	{
		if (null == LoopSpriteObject)
		{
			return;
		}

	    LoopSpriteObject.transform.Rotate(0.0f, 0.0f,-RotateSpeed * Time.deltaTime);//逆时针转动
    }
	
	// Update is called once per frame
	void Update()
	{
		// Only runs while a button is held. The effect spins only while the bar is not full and
		// that side still has runes, so it stops as soon as the transfer ends.
		if (bLeftBtnPress)
		{
			RuneAddLeft();

			if (EnhancePer < 1.0f && ServerLeftRuneCount > 0)
			{
				EffectUpdate();
			}
		}
		else if (bRightBtnPress)
		{
			RuneAddRight();
			
			if (EnhancePer < 1.0f && ServerRightRuneCount > 0)
			{
				EffectUpdate();
			}
		}
	}

	/// <summary>
	/// Moves runes from the left pool into ServerRunePoint in growing batches while the button is
	/// held. Example with Upgrade_Point 50, ServerRunePoint 48, ServerLeftRuneCount 10 and AddCount
	/// 3: tempSub is 7 and 50 &gt; 51 fails, so the batch is cut to 2, leaving ServerRunePoint
	/// exactly 50 and 8 runes in the pool.
	/// </summary>
	void RuneAddLeft()
	{
		// Nothing to do at level 10 with a full bar and no pending upgrade.
		if (CurrentPetData.AttributePet.Level == 10 && !bSendUpgrade && EnhancePer >= 1.0f)
		{
			return;
		}
		
		if (EnhancePer < 1.0f)
		{
			if (ServerLeftRuneCount > 0)
			{
				// The first frame after a reset gives AddCount 1; after about one more second held
				// it becomes 2, and so on.
				AddCountDeltaTime += Time.deltaTime;

				int AddCount = (int)AddCountDeltaTime;
				int tempSub = ServerLeftRuneCount - AddCount;
				//req-res count
				if (tempSub < 0)
				{
					// Batch larger than the pool: move everything and empty the pool, without
					// applying the Upgrade_Point cap.
					ServerRunePoint += ServerLeftRuneCount;
					LeftUpgradeItemCount += ServerLeftRuneCount;
					ServerLeftRuneCount = 0;
				}
				else if (CurrentPetData.AttributePet.Upgrade_Point > ServerRunePoint + AddCount)
				{
					ServerRunePoint += AddCount;
					LeftUpgradeItemCount += AddCount;
					ServerLeftRuneCount -= AddCount;
				}
				else//need upgrade
				{
					// Clamp the batch so ServerRunePoint lands exactly on Upgrade_Point and never
					// passes it.
					AddCount = CurrentPetData.AttributePet.Upgrade_Point - ServerRunePoint;
					ServerRunePoint += AddCount;
					LeftUpgradeItemCount += AddCount;
					ServerLeftRuneCount -= AddCount;
				}
				// The bar is driven by the pet level over 10, not by the rune points just added.
				SetProgress(CurrentPetData.AttributePet.Level, 10.0f);
				Global.UISetLabelText(LeftCurrentRuneLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_31), ServerLeftRuneCount));
			}
		}
		else if (bSendUpgrade)
		{
			// Bar is full with an upgrade pending: leave one rune in the pool and clear the
			// pending flag, so this branch runs only once.
			if (ServerLeftRuneCount > 0)
			{
				ServerLeftRuneCount = 1;

				bSendUpgrade = false;
			}
		}
	}

	/// <summary>
	/// Same transfer as RuneAddLeft, but it draws from the right pool and counts into
	/// RightUpgradeItemCount.
	/// </summary>
	void RuneAddRight()
	{
		if (CurrentPetData.AttributePet.Level == 10 && !bSendUpgrade && EnhancePer >= 1.0f)
		{
			return;
		}
		
		if (EnhancePer < 1.0f)
		{
			if (ServerRightRuneCount > 0)
			{
				AddCountDeltaTime += Time.deltaTime;
				
				int AddCount = (int)AddCountDeltaTime;
				int tempSub = ServerRightRuneCount - AddCount;
				//req-res count
				if (tempSub < 0)
				{
					ServerRunePoint += ServerRightRuneCount;
					RightUpgradeItemCount += ServerRightRuneCount;
					ServerRightRuneCount = 0;
				}
				else if (CurrentPetData.AttributePet.Upgrade_Point > ServerRunePoint + AddCount)
				{
					ServerRunePoint += AddCount;
					RightUpgradeItemCount += AddCount;
					ServerRightRuneCount -= AddCount;
				}
				else//need upgrade
				{
					AddCount = CurrentPetData.AttributePet.Upgrade_Point - ServerRunePoint;
					ServerRunePoint += AddCount;
					RightUpgradeItemCount += AddCount;
					ServerRightRuneCount -= AddCount;
				}
				SetProgress(CurrentPetData.AttributePet.Level, 10.0f);
				Global.UISetLabelText(RightCurrentRuneLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_31), ServerRightRuneCount));
			}
		}
		else if (bSendUpgrade)
		{
			if (ServerRightRuneCount > 0)
			{
				ServerRightRuneCount = 1;
				
				bSendUpgrade = false;
			}
		}
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}

	public void SetInfo(ClientPetData data)
	{
		// Ignores null. Otherwise it clears press state, counters and the speed-up timer before
		// UpdateInfo, so nothing from a previously shown pet carries over.
		if (data == null)
		{
			return;
		}
		
		bLeftBtnPress = false;
		bRightBtnPress = false;
		bSendUpgrade = false;
		
		ServerLeftRuneCount = 0;
		ServerRightRuneCount = 0;
		ServerRunePoint = 0;
		
		LeftRunePoint = 0;
		RightRunePoint = 0;
		
		LeftUpgradeItemCount = 0;
		RightUpgradeItemCount = 0;
		
		EnhancePer = 0.0f;
		AddCountDeltaTime = 1.0f;
		
		CurrentPetData = data;
		
		UpdateInfo();
		
		UpgradeCharID = CurrentPetData.AttributePet.ID;
	}

    //UI表现
	public void UpdateInfo()
	{
		// Returns without touching any widget when the pet has no attribute row.
		if (CurrentPetData.AttributePet == null)
		{
			return;
		}

		ClientPetData currentPetData = new ClientPetData();
		ClientPetData nextPetData = new ClientPetData();

		// Branch for a pet the server has data for: offer upgrading and look up the next level's
		// row by class.
		if (CurrentPetData.ServerPetData != null)//等级post过来了
		{
			NGUITools.SetActive(Upgrade, true);
			NGUITools.SetActive(BuyOption, false);
			NGUITools.SetActive(InviteButton, false);

			currentPetData = CurrentPetData;

			int NextLevel = currentPetData.AttributePet.Level + 1;
			int ClassPet = currentPetData.AttributePet.Class;

			nextPetData.AttributePet = DBC_Attribute_Pet.First(d => (d.Level == NextLevel && d.Class == ClassPet));
		}
		else 
		{
			// Branch for an unowned pet: show its level 1 and level 2 rows, and pick the buy
			// action, the invite action or neither by GiveType.
			NGUITools.SetActive(Upgrade, false);

			currentPetData = CurrentPetData;

			int CurrentLevel = 1;
			int ClassPet = CurrentPetData.AttributePet.Class;
            currentPetData.AttributePet = DBC_Attribute_Pet.First(d =>(d.Level == CurrentLevel && d.Class == ClassPet));

			int NextLevel = 2;

            nextPetData.AttributePet = DBC_Attribute_Pet.First(d => (d.Level == NextLevel && d.Class == ClassPet));

            if (currentPetData.AttributePet != null)
			{
				if (currentPetData.AttributePet.GiveType == 1)//金币购买
				{
					DBC_Item buyItem = DBC_Item.GetById(currentPetData.AttributePet.PriceType);
					if (buyItem != null)
					{
						NGUITools.SetActive(Upgrade, false);
						NGUITools.SetActive(BuyOption, true);
						NGUITools.SetActive(InviteButton, false);

						// When BuyGoldCondition holds, the shown price switches to ChangePrice
						// with the ChangePriceType icon. The result is kept in bChangeBuy so ToBuy
						// charges the same price.
						bChangeBuy = GamePetConditionBuyManager.Get.BuyGoldCondition(currentPetData.AttributePet);
						if (bChangeBuy)
						{
							buyItem = DBC_Item.GetById(currentPetData.AttributePet.ChangePriceType);
							if (buyItem != null)
							{
								Global.UISetLabelText(PriceLabel, currentPetData.AttributePet.ChangePrice.ToString());
								Global.UISetSprite(PriceItemSprite, buyItem.Icon);
							}
						}
						else
						{
							Global.UISetLabelText(PriceLabel, currentPetData.AttributePet.Price.ToString());
							Global.UISetSprite(PriceItemSprite, buyItem.Icon);
						}
					}
				}
				else if (currentPetData.AttributePet.GiveType == 2)//活动赠送
				{
					NGUITools.SetActive(Upgrade, false);
					NGUITools.SetActive(BuyOption, false);
					NGUITools.SetActive(InviteButton, true);
				}
				else//不可购买
				{
					NGUITools.SetActive(Upgrade, false);
					NGUITools.SetActive(BuyOption, false);
					NGUITools.SetActive(InviteButton, false);
				}
			}
			else
			{
				NGUITools.SetActive(Upgrade, false);
				NGUITools.SetActive(BuyOption, false);
				NGUITools.SetActive(InviteButton, false);
			}
		}

		// Skips the first five characters of Script and shows the rest. For example, a
		// 20-character Script shows characters 5 to 19. Script needs at least five characters, or
		// Substring throws.
		Global.UISetLabelText(PetDescLabel, jiequ(currentPetData.AttributePet.Script, 5, currentPetData.AttributePet.Script.Length - 5));//宠物描述

		if (currentPetData.AttributePet != null)//曾经获取过
		{
			Global.UISetLabelText(CurrentLevelLabel, string.Format(Global.GetUITableString(Type_UIText.CHAR_INTENSIFY_TEXT_02), currentPetData.AttributePet.Name, currentPetData.AttributePet.Level));
			// Script_Shot is sliced by position: characters 6 to 8 go to the level label and 0 to
			// 3 to the skill name, so it must be at least 9 characters long.
			Global.UISetLabelText(Label_level, jiequ(currentPetData.AttributePet.Script_Shot, 6, 3));
            Global.UISetLabelText(Label_name, currentPetData.AttributePet.Name);
            Global.UISetLabelText(Label_skillname, jiequ(currentPetData.AttributePet.Script_Shot, 0, 4));
            Global.UISetLabelText(Label_getAttack, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), currentPetData.AttributePet.Dmg));
            Global.UISetLabelText(Label_getAttack, currentPetData.AttributePet.Dmg.ToString());
            Global.UISetLabelText(CurrentAttackDescLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), currentPetData.AttributePet.Dmg));
			Global.UISetLabelText(CurrentOptionLabel, currentPetData.AttributePet.Script_Shot);
		}
		else
		{
			Global.UISetLabelText(CurrentLevelLabel, string.Empty);
			Global.UISetLabelText(CurrentAttackDescLabel, "0");
			Global.UISetLabelText(CurrentOptionLabel, Global.GetUITableString(Type_UIText.UI_TEXT_09));
		}

		if (nextPetData.AttributePet != null)
		{
			Global.UISetLabelText(NextLevelLabel, string.Format(Global.GetUITableString(Type_UIText.CHAR_INTENSIFY_TEXT_02), nextPetData.AttributePet.Name, nextPetData.AttributePet.Level));
			Global.UISetLabelText(NextAttackDescLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), nextPetData.AttributePet.Dmg));
            Debug.Log(string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), nextPetData.AttributePet.Dmg));
			Global.UISetLabelText(NextOptionLabel, nextPetData.AttributePet.Script_Shot);

			// -1 means no cost. A gold cost wins when both are set, diamond is used otherwise, and
			// the label keeps its old text if neither is positive.
			int itemCount = -1;
			if (currentPetData.AttributePet.Upgrade_Gold > 0)
			{
				itemCount = currentPetData.AttributePet.Upgrade_Gold;
				
				Global.UISetSprite(RightRuneIconSprite, "Icon_sendbox_coin");
			}
			else if (currentPetData.AttributePet.Upgrade_Diamond > 0)
			{
				itemCount = currentPetData.AttributePet.Upgrade_Diamond;
				
				Global.UISetSprite(RightRuneIconSprite, "Icon_sendbox_crystal");
			}
			
			if (itemCount > 0)
			{
				RightRuneLabel.text = itemCount.ToString();
			}

			Global.UISetLabelText(LastUpgradeLabel, string.Empty);
		    NGUITools.SetActive(NextSprite, true);

        }
		else
		{
			// No next-level row means the pet is at the top level: show MAX and hide every action
			// button.
			Global.UISetLabelText(CurrentLevelLabel, "MAX");
            Global.UISetLabelText(NextLevelLabel, string.Empty);
            Global.UISetLabelText(NextAttackDescLabel, "0");
			Global.UISetLabelText(NextOptionLabel, Global.GetUITableString(Type_UIText.UI_TEXT_09));
			Global.UISetLabelText(LastUpgradeLabel, Global.GetUITableString(Type_UIText.UI_TEXT_12));
		    NGUITools.SetActive(NextSprite, false);
            NGUITools.SetActive(Upgrade, false);
			NGUITools.SetActive(BuyOption, false);
			NGUITools.SetActive(InviteButton, false);
		}
		
		// Counters restart from the server's rune point on each refresh. If that already meets
		// Upgrade_Point, the bar is treated as having an upgrade pending.
		LeftUpgradeItemCount = 0;
		RightUpgradeItemCount = 0;
		ServerRunePoint = 0;
		
		if (currentPetData.ServerPetData != null)
		{
			ServerRunePoint = currentPetData.ServerPetData.RunePoint;
		}
		
		if (ServerRunePoint >= CurrentPetData.AttributePet.Upgrade_Point)
		{
			bSendUpgrade = true;
		}
		SetProgress(CurrentPetData.AttributePet.Level, 10.0f);//强化进度条
        Global.UISetSprite(Sprite_people, CurrentPetData.AttributePet.Icon);

        // Quality 1 to 4 map to the S, A, B and C badges; any other value leaves the previous
        // badge in place.
        if (CurrentPetData.AttributePet.Quality ==1)
        {
            Global.UISetSprite(Sprite_level, "Artifact_S");
        }

        if (CurrentPetData.AttributePet.Quality == 2)
        {
            Global.UISetSprite(Sprite_level, "Artifact_A");
        }
        if (CurrentPetData.AttributePet.Quality == 3)
        {
            Global.UISetSprite(Sprite_level, "Artifact_B");
        }
        if (CurrentPetData.AttributePet.Quality == 4)
        {
            Global.UISetSprite(Sprite_level, "Artifact_C");
        }
    }

	/// <summary>
	/// Sets EnhancePer and the bar from runePoint over maxPoint; for example, 4 and 10 give 0.4 and
	/// the label "4/10 (40%)". Zero or less gives 0. Level 10 with runePoint at least maxPoint
	/// shows "max" and sets 1. A ratio above 1 is drawn as full, but EnhancePer keeps the raw
	/// value.
	/// </summary>
	void SetProgress(float runePoint, float maxPoint)
	{
		if (runePoint <= 0)
		{
			EnhancePer = 0.0f;
			Global.UISetLabelText(EnhanceProgressLabel, string.Format("{0}/{1} ({2:P0})", runePoint, maxPoint, 0));
			Global.UISetProgress(EnhanceProgressBar, 0.0f);
		}
		else if (CurrentPetData.AttributePet.Level == 10 && maxPoint <= runePoint)
		{
			EnhancePer = 1.0f;
			Global.UISetLabelText(EnhanceProgressLabel, "max");
			Global.UISetProgress(EnhanceProgressBar, 1.0f);
		}
		else
		{
			EnhancePer = runePoint / maxPoint;
			
			if (EnhancePer > 1.0f)
			{
				Global.UISetLabelText(EnhanceProgressLabel, string.Format("{0}/{1} ({2:P0})", runePoint, maxPoint, 1.0f));
				Global.UISetProgress(EnhanceProgressBar, 1.0f);
			}
			else
			{
				Global.UISetLabelText(EnhanceProgressLabel, string.Format("{0}/{1} ({2:P0})", runePoint, maxPoint, EnhancePer));
				Global.UISetProgress(EnhanceProgressBar, EnhancePer);
			}
		}
	}

	/// <summary>
	/// Ignored while the right button is held, so a second press cannot switch sides mid-transfer.
	/// </summary>
	public void OnUpgradeLeftButtonPress()
	{
		if (!bRightBtnPress)
		{
			bLeftBtnPress = true;
			bRightBtnPress = false;
		}
	}

	public void OnUpgradeRightButtonPress()
	{
		if (!bLeftBtnPress)
		{
			bLeftBtnPress = false;
			bRightBtnPress = true;
		}
	}

	/// <summary>
	/// Only acts if this side was the one held. It stops the transfer, resets the batch timer and
	/// sends an upgrade request with 1 as the second argument, then clears the left count and takes
	/// UpgradeItemID from Upgrade_Gold.
	/// </summary>
	public void OnUpgradeLeftButtonRelease()
	{
		if (bLeftBtnPress && !bRightBtnPress)
		{
			bLeftBtnPress = false;
			AddCountDeltaTime = 1.0f;
			
			UpgradeCharID = CurrentPetData.AttributePet.ID;
			GameNetSendWrapperManager.Get.SendUpgradePet(UpgradeCharID, 1);
			
			if (LeftUpgradeItemCount > 0)
			{
				UpgradeItemID = CurrentPetData.AttributePet.Upgrade_Gold;
				LeftUpgradeItemCount = 0;
			}
		}
	}
	
	/// <summary>
	/// Mirror of the left release: it sends 0 as the second argument and takes UpgradeItemID from
	/// Upgrade_Diamond.
	/// </summary>
	public void OnUpgradeRightButtonRelease()
	{
		if (!bLeftBtnPress && bRightBtnPress)
		{
			bRightBtnPress = false;
			AddCountDeltaTime = 1.0f;
			
			UpgradeCharID = CurrentPetData.AttributePet.ID;
			GameNetSendWrapperManager.Get.SendUpgradePet(UpgradeCharID, 0);
			
			if (RightUpgradeItemCount > 0)
			{
				UpgradeItemID = CurrentPetData.AttributePet.Upgrade_Diamond;
				RightUpgradeItemCount = 0;
			}
		}
	}
	
	/// <summary>
	/// The click handlers send the same requests as the releases, without checking press state or
	/// touching the counters.
	/// </summary>
	public void OnUpgradeRightButtonClick()
	{
		UpgradeCharID = CurrentPetData.AttributePet.ID;
		GameNetSendWrapperManager.Get.SendUpgradePet(UpgradeCharID, 0);
	}
	
	public void OnUpgradeLeftButtonClick()
	{
		UpgradeCharID = CurrentPetData.AttributePet.ID;
		GameNetSendWrapperManager.Get.SendUpgradePet(UpgradeCharID, 1);
	}
	
	/// <summary>
	/// Caches child widgets by GameObject name, including inactive children since true is passed; a
	/// few labels only receive localized text. A name that appears twice keeps the last match, and
	/// a name not found leaves its field null.
	/// </summary>
	void Init()
	{
		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < labels.Length; ++i)
		{
			switch (labels[i].name)
			{
                case "PetSelectDescLabel":
                    {
                        labels[i].text = Global.GetUITableString(Type_UIText.PET_INTENSIFY_TEXT_01);
                        break;
                    }
                case "BuyButtonLabel":
                    {
                        labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_13);
                        break;
                    }
                case "InvateButtonLabel":
                    {
                        labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_30);
                        break;
                    }
                case "PetUpgradeDlgLabel":
                    {
                        labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_289);
                        break;
                    }
				case "EnhanceProgressLabel":
					{
						EnhanceProgressLabel = labels[i];
						break;
					}
				case "LeftCurrentRuneLabel":
					{
						LeftCurrentRuneLabel = labels[i];
						break;
					}
				case "RightCurrentRuneLabel":
					{
						RightCurrentRuneLabel = labels[i];
						break;
					}
				case "PriceLabel":
					{
						PriceLabel = labels[i];
						break;
					}
				case "CurrentOptionLabel":
					{
						CurrentOptionLabel = labels[i];
						break;
					}
				case "CurrentAttackDescLabel":
					{
						CurrentAttackDescLabel = labels[i];
						break;
					}
				case "CurrentLevelLabel":
					{
						CurrentLevelLabel = labels[i];
						break;
					}
				case "NextLevelLabel":
					{
						NextLevelLabel = labels[i];
						break;
					}
				case "LastUpgradeLabel":
					{
						LastUpgradeLabel = labels[i];
						break;
					}
				case "NextOptionLabel":
					{
						NextOptionLabel = labels[i];
						break;
					}
				case "NextAttackDescLabel":
					{
						NextAttackDescLabel = labels[i];
						break;
					}
				case "PetDescLabel":
					{
						PetDescLabel = labels[i];
						break;
					}
				case "SpecialAttackLabel":
					{
						SpecialAttackLabel = labels[i];
						break;
					}
				case "RightRuneLabel":
					{
						RightRuneLabel = labels[i];
						break;
					}
                case "Label_name":
                {
                     Label_name = labels[i];
                     break;
                }
                
                case "Label_level":
                {
                    Label_level = labels[i];
                    break;
                }
                case "Label_skillname":
                {
                    Label_skillname = labels[i];
                    break;
                }
                case "Label_getAttack":
                {
                    Label_getAttack= labels[i];
                    break;
                }
			}
		}
		
		UISlider[] sliders = GetComponentsInChildren<UISlider>(true);
		for (int i = 0; i < sliders.Length; ++i)
		{
			switch (sliders[i].name)
			{
				case "EnhanceProgressBar":
					{
						EnhanceProgressBar = sliders[i];
						break;
					}
				default:
					break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < sprites.Length; ++i)
		{
			switch (sprites[i].name)
			{
				case "PetSprite":
					{
						PetSprite = sprites[i];
						break;
					}
				case "LeftRuneSprite":
					{
						LeftRuneSprite = sprites[i];
						break;
					}
				case "RightRuneSprite":
					{
						RightRuneSprite = sprites[i];
						break;
					}
				case "PriceItemSprite":
					{
						PriceItemSprite = sprites[i];
						break;
					}
				case "RuneSprite":
					{
						RuneSprite = sprites[i];
						break;
					}
				case "RightRuneIconSprite":
					{
						RightRuneIconSprite = sprites[i];
						break;
					}
                case "Sprite_level":
                {
                    Sprite_level = sprites[i];
                    break;
                }
                case "Sprite_people":
                {
                    Sprite_people = sprites[i];
                    break;
                }
				default:
					break;
			}
		}
	}

	/// <summary>
	/// Resolves the level-1 pet of the static ClassID rather than of CurrentPetData. Two pet names
	/// are routed outside the normal flow: one opens an event store, the other goes straight to an
	/// external payment. Otherwise IsBuyItem checks the price chosen by bChangeBuy. An affordable
	/// purchase asks for confirmation with OnBuyResult as the callback; an unaffordable one shows
	/// the item-lack message.
	/// </summary>
	public void ToBuy()
	{
		int level = 1;
		int classChar = ClassID;
		DBC_Attribute_Pet Pet = DBC_Attribute_Pet.First(d => d.Level == level && d.Class == classChar);

		if (Pet.Name == "小丸子")
		{
			SceneLobby sl = Global.GetLobbyScene();
			sl.showEventStoreByType(2);
			return;
		}

		int ItemID = Pet.ID;
		DBC_Item item = DBC_Item.First(d => d.RefID == ItemID && d.Item_Type == 2);
		if (item != null && Pet.Name.Equals("叮当猫"))
		{
			SceneLobby _SceneLobby = Global.GetLobbyScene();
			_SceneLobby.buyID = item.ID;
			_SceneLobby.buytype = 4; //ab test ,提交后台购买宠物表示
            // The payment string is '#'-separated: item ID, price times 100, name, 1, name. A
            // Price of 6 gives 600 in the second field.
            string content = item.ID + "#" + Pet.Price * 100 + "#" + Pet.Name + "#1#" + Pet.Name;
			_SceneLobby.toPay(content);
			return;
		}

		if (bChangeBuy)
		{
			DBC_Item tempItem = DBC_Item.GetById(Pet.ChangePriceType);
			if (tempItem != null)
			{
				if (Global.IsBuyItem(tempItem, Pet.ChangePrice))
				{
					UCommonMessageBoxTypeA.Get.SendMsg(CurrentPetData.AttributePet.Message_Script1, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, OnBuyResult);
				}
				else
				{
					Global.ItemLackMessageBox(tempItem);
				}
			}
		}
		else
		{
			DBC_Item tempItem = DBC_Item.GetById(Pet.PriceType);
			if (tempItem != null)
			{
				if (Global.IsBuyItem(tempItem, Pet.Price))
				{
					UCommonMessageBoxTypeA.Get.SendMsg(CurrentPetData.AttributePet.Message_Script1, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, OnBuyResult);
				}
				else
				{
					Global.ItemLackMessageBox(tempItem);
				}
			}
		}
	}

	/// <summary>
	/// Runs when the confirmation box closes. Only a positive answer looks up the level-1 pet again
	/// by ClassID, finds its item of Item_Type 2 and sends the purchase, passing bChangeBuy so the
	/// request matches the price shown.
	/// </summary>
	void OnBuyResult(bool result)
	{
		if (result)
		{
			int level = 1;
			int classChar = ClassID;
			DBC_Attribute_Pet Pet = DBC_Attribute_Pet.First(d => d.Level == level && d.Class == classChar);
			
			DBC_Item item = DBC_Item.First(d => d.RefID == Pet.ID && d.Item_Type == 2);
			if (item != null)
			{
				Dictionary<string, object> parameters = new Dictionary<string, object>();
				parameters.Add("宠物" + Pet.Name, "点击购买");
				
				GameNetSendWrapperManager.Get.SendBuyPet(item.ID, bChangeBuy);
			}
		}
	}

	/// <summary>
	/// Entry point of the buy button. It resolves the level-1 pet by the current pet's class and
	/// does nothing unless that pet has an item of Item_Type 2. The special-name routes are handled
	/// here too, every other pet goes through ToBuy, and the dialog hides itself afterwards
	/// whenever the item exists.
	/// </summary>
	public void OnBuyButton()
	{
		int level = 1;
		int classChar = CurrentPetData.AttributePet.Class;
		DBC_Attribute_Pet Pet = DBC_Attribute_Pet.First(d => d.Level == level && d.Class == classChar);

		int ItemID = Pet.ID;
		DBC_Item item = DBC_Item.First(d => d.RefID == ItemID && d.Item_Type == 2);
		if (item != null)
		{
			if (Pet.Name == "小丸子")
			{
				SceneLobby sl = Global.GetLobbyScene();
				sl.showEventStoreByType(2);
			}
			else
			{
				if (Pet.Name == "叮当猫")
				{
					SceneLobby _SceneLobby = Global.GetLobbyScene();
					_SceneLobby.buyID = item.ID;
					_SceneLobby.buytype = 4; //ab test ,提交后台购买宠物表示
                    string content = item.ID + "#" + Pet.Price*100 + "#" + Pet.Name + "#1#" + Pet.Name;
					_SceneLobby.toPay(content);
					NGUITools.SetActive(gameObject, false);
					return;
				}

				ToBuy();
			}

			NGUITools.SetActive(gameObject, false);
		}
	}

	/// <summary>
	/// Opens the friend-invite screen when a lobby scene is available.
	/// </summary>
	public void OnInvateButton()
	{
		SceneLobby _SceneLobby = Global.GetLobbyScene();
		if (_SceneLobby != null)
		{
			_SceneLobby.OnFriendInviteOpen();
		}
	}
	/// <summary>
	/// Returns length characters starting at index start; Substring throws if text is null or the
	/// range falls outside it.
	/// </summary>
	public string jiequ(string text,int start,int length)//传入字符串，从start开始截取length位
	{
		string temp = text.Substring(start, length);
		return temp;
	}
}
