/*
 * Fills the ranking-dungeon reward popup. Init runs from Awake: it sets the title and OK button
 * texts from the UI text table and finds named child labels and the sprite. SetInfo adds one
 * reward row under the grid for each entry in the list. It reads each row's icon and name from the
 * table that matches the reward type. For gold, heart and crystal it also adds the count to the
 * player's stored totals, then refreshes the top info bar. OnCloseButton only hides the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// 랭킹 던전 랭킹 보상 팝업
/// </summary>
public class URankDungeonReward : MonoBehaviour
{
    public GameObject RewardItemObject; // 보상 아이템 프리팹
    public GameObject RewardOtherObject; // 기타 meta 표현용 가상 아이템 프리팹
    public UIGrid grid; // 보상 아이템 오브젝트 부모

    UILabel ItemCountLabel;
    UILabel ItemNameLabel;
    UILabel RankLabel;
    UISprite ItemSprite;

    /// <summary>
    /// Awake runs once, the first time this object becomes active, so the texts and references are
    /// ready before Start.
    /// </summary>
    void Awake(){
        Init();
    }

    void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}

    /// <summary>
    /// 표현 초기화
    /// </summary>
    void Init()
    {
        //텍스트 초기화
        UILabel[] labels = transform.GetComponentsInChildren<UILabel>(true);

        // Passing true to GetComponentsInChildren also returns labels on inactive children.
        // Matching is by GameObject name, so a renamed child in the prefab is simply skipped.
        for (int i = 0; i < labels.Length; i++)
        {
            switch (labels[i].name)
            {
                case "OKLabel":
                    labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_142);
                    break;
                case "RankDungeonRewardTitleLabel":
                    labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_143);
                    break;
                case "OtherItemLabel":
                    labels[i].text = string.Empty;
                    break;
                // These three cases keep only a reference and leave the label text unchanged.
                case "ItemCountLabel": ItemCountLabel = labels[i]; break;
                case "ItemNameLabel": ItemNameLabel = labels[i]; break;
                case "RankLabel": RankLabel = labels[i]; break;
            }
        }//--UILabel Init

        //스프라이트 초기화
        UISprite[] sprites = transform.GetComponentsInChildren<UISprite>(true);

        // Only the child named "ItemSprite" is kept; every other sprite is ignored.
        for (int i = 0; i < sprites.Length; i++)
        {
            switch (sprites[i].name)
            {
                case "ItemSprite": ItemSprite = sprites[i]; break;
            }
        }//--UISprite Init
    }

    /// <summary>
    /// 보상 넣기
    /// </summary>
    /// <param name="rank">플레이어 등수</param>
    /// <param name="grade">달성등급</param>
    /// <param name="reward">보상 리스트(해당 등수)</param>
    public void SetInfo(int rank, int grade, List<SignRewardItem> reward)
    {
        // A null list does nothing, not even a top-info refresh. An empty list creates no rows but
        // still refreshes the top bar.
        if (null != reward)
        {
            for (int i = 0; i < reward.Count; i++)
            {
                // Each entry loads the row prefab from Resources by path and parents it to the
                // grid. Rows are never removed here, so a second SetInfo call adds to the earlier
                // rows.
                GameObject go = NGUITools.AddChild(grid.gameObject, (GameObject)Resources.Load("UI/Lobby/RankDungeonRewardItem"));

                // The row prefab must contain children with these three names, because each result
                // is used directly.
                UISprite rewardItemIcon = Global.GetChild(go, "ItemSprite").GetComponent<UISprite>();
                UILabel rewardItemCountLabel = Global.GetChild(go, "ItemCountLabel").GetComponent<UILabel>();
                UILabel rewardItemNameLabel = Global.GetChild(go, "ItemNameLabel").GetComponent<UILabel>();

                // 펫, 아티펙트도 표시
                switch (reward[i].RewardType)
                {
                    case Type_Item.Pet:
                        //펫 보상
                        DBC_Attribute_Pet pet = DBC_Attribute_Pet.GetById(reward[i].RewardItemId);
                        rewardItemIcon.spriteName = pet.Icon;
                        rewardItemCountLabel.text = reward[i].RewardItemCount.ToString();
                        rewardItemNameLabel.text = pet.Name;
                        rewardItemIcon.MakePixelPerfect();
                        break;

                    case Type_Item.Artifact:
                        //아티펙트 보상
                        DBC_Attribute_Artifact artifact = DBC_Attribute_Artifact.GetById(reward[i].RewardItemId);
                        rewardItemIcon.spriteName = artifact.Icon;
                        rewardItemCountLabel.text = reward[i].RewardItemCount.ToString();
                        rewardItemNameLabel.text = artifact.Name;
                        rewardItemIcon.MakePixelPerfect();
                        break;

                    case Type_Item.Gold:
                        // 골드 보상
                        DBC_Item gold = DBC_Item.GetById(reward[i].RewardItemId);
                        // Currency rewards change the local player data as well as the display.
                        // For example, Gold 100 with a count of 50 leaves Gold at 150.
                        Global.PlayerInfo.UserInfoData.Gold += reward[i].RewardItemCount; // 보상을 플레이어 보유 금액에 반영
                        rewardItemIcon.spriteName = gold.Icon;
                        rewardItemCountLabel.text = reward[i].RewardItemCount.ToString();
                        rewardItemNameLabel.text = gold.Item_Name;
                        rewardItemIcon.MakePixelPerfect();
                        break;
                    case Type_Item.Weapon:
                        // 무기 보상
                        DBC_Attribute_Weapon item = DBC_Attribute_Weapon.GetById(reward[i].RewardItemId);
                        // Weapons use the Icon_Name and NameKOR fields instead of Icon and Name.
                        rewardItemIcon.spriteName = item.Icon_Name;
                        rewardItemCountLabel.text = reward[i].RewardItemCount.ToString();
                        rewardItemNameLabel.text = item.NameKOR;
                        rewardItemIcon.MakePixelPerfect();
                        break;

                    case Type_Item.Heart:
                        DBC_Item heart = DBC_Item.GetById(reward[i].RewardItemId);
                        // Hearts are added to the player's total in the same way as gold.
                        Global.PlayerInfo.UserInfoData.Heart += reward[i].RewardItemCount;
                        rewardItemIcon.spriteName = heart.Icon;
                        rewardItemCountLabel.text = reward[i].RewardItemCount.ToString();
                        rewardItemNameLabel.text = heart.Item_Name;
                        rewardItemIcon.MakePixelPerfect();
                        break;

                    case Type_Item.Crystal:
                        DBC_Item crystal = DBC_Item.GetById(reward[i].RewardItemId);
                        // Crystals are added to the player's total in the same way as gold.
                        Global.PlayerInfo.UserInfoData.Crystal += reward[i].RewardItemCount;
                        rewardItemIcon.spriteName = crystal.Icon;
                        rewardItemCountLabel.text = reward[i].RewardItemCount.ToString();
                        rewardItemNameLabel.text = crystal.Item_Name;
                        rewardItemIcon.MakePixelPerfect();
                        break;
                    default:
                        break;
                }//--switch [reward[i].RewardType]

                // The flag asks the grid to lay out its children again, so the new rows are
                // arranged.
                grid.repositionNow = true;

            }//--for [reward.Count]
            // This call comes after the loop, so the top bar shows the currency totals changed
            // above.
            GameManager.Get.UpdateTopInfo();

        }//null != reward [보상 검사]

    }//--SetInfo

    /// <summary>
    /// 보상 창 닫기
    /// </summary>
    public void OnCloseButton()
    {
        // The popup is deactivated, not destroyed, so the created rows stay under the grid.
        NGUITools.SetActive(gameObject, false);
    }
}
