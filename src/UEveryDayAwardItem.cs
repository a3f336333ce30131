/*
 * Drives one day's cell in a daily reward list. Awake caches the day and count labels by child
 * name, so SetInfo only works after Awake has run. SetInfo shows the first reward of a DayRewards
 * entry and picks its icon from the table that matches the reward type. It compares the day with
 * Global.day to choose overlays: today shows the can-take overlay and spinning glow unless
 * claimed, earlier days show the expired overlay, and later days show neither. setDraw changes the
 * claimed state afterwards, and Update spins the glow while the reward is unclaimed.
 */
using UnityEngine;
using Protocol;

public class UEveryDayAwardItem : MonoBehaviour {

    // 已领取图片
    public GameObject AlreadyTake;
    // 可领取图片
    public GameObject CanTake;
    // 失效图片
    public GameObject Pass;
    public GameObject lab1;
    public GameObject lab2;
    public GameObject lab3;
    public GameObject loopSprite;

    private UILabel DayLabel;
    private UILabel NumberLabel;
    public UISprite itemSprite;
    public string spName;
    public int spNumber;
    public bool isToday;
    public bool isDraw;
    public int Index;

    /// <summary>
    /// 72 degrees per second, so one full turn every five seconds.
    /// </summary>
    private float RotateSpeed = 72;

	void Awake(){ Init(); }
	 void Start() { }
     void Update()
     {
         // isDraw is set by SetInfo and setDraw, so spinning stops as soon as the day is marked
         // claimed.
         if (this.isDraw == false)
         {
             this.playEffect();
         }
     }

     private void playEffect()
     {
         this.loopSprite.transform.Rotate(0, 0, -RotateSpeed * Time.deltaTime);
     }

    public void SetInfo(DayRewards data)
    {
        // Days are counted from 1 and Index from 0, so day 1 gives Index 0.
        Index = data.day-1;
        DayLabel.text = data.day.ToString();

        DBC_Item dbc_item = DBC_Item.GetById(data.rewards[0].RewardItemId);
        int Id = data.rewards[0].RewardItemId;
        // Only rewards[0] feeds the count label, the icon and the stored spNumber.
        NumberLabel.text = "x"+data.rewards[0].RewardItemCount;


        // Reward types other than these five leave itemSprite showing its previous sprite name.
        switch (data.rewards[0].RewardType)
        {
            case Type_Item.Pet:
                DBC_Attribute_Pet petInfo = DBC_Attribute_Pet.GetById(Id);
                itemSprite.spriteName = petInfo.Icon;
                break;
            case Type_Item.Artifact:
                DBC_Attribute_Artifact artInfo = DBC_Attribute_Artifact.GetById(Id);
                itemSprite.spriteName = artInfo.Icon;
                break;
            case Type_Item.Gold:
                DBC_Item goldInfo = DBC_Item.GetById(Id);
                itemSprite.spriteName = goldInfo.Icon;
                break;
            case Type_Item.Weapon:
                DBC_Item weaponInfo = DBC_Item.GetById(Id);
                itemSprite.spriteName = weaponInfo.Icon;
                break;
            case Type_Item.Heart:
                DBC_Item heartInfo = DBC_Item.GetById(Id);
                itemSprite.spriteName = heartInfo.Icon;
                break;
        }

        isDraw = data.isDraw;
        if (data.isDraw == true)
        {
            NGUITools.SetActive(AlreadyTake, true);
            NGUITools.SetActive(loopSprite, false);
        }
        else
        {
            NGUITools.SetActive(AlreadyTake, false);
        }
        if (data.day == Global.day)
        {
            isToday = true;
            // Today's icon name and count are kept in public fields for other code to read.
            spName = itemSprite.spriteName;
            spNumber = data.rewards[0].RewardItemCount;
            NGUITools.SetActive(CanTake, !data.isDraw);
            NGUITools.SetActive(Pass, false);
            // Today's glow and "can take" overlay depend on the claim flag.
            NGUITools.SetActive(loopSprite, !data.isDraw);
            UIPanel panel = this.gameObject.GetComponent<UIPanel>();
            // Depth 13 draws today's cell above panels with a lower depth.
            panel.depth = 13;
        }
        else if (data.day < Global.day)
        {
            isToday = false;
            NGUITools.SetActive(CanTake, false);
            NGUITools.SetActive(Pass, true);
            NGUITools.SetActive(loopSprite, false);
        }
        else if (data.day > Global.day)
        {
            isToday = false;
            NGUITools.SetActive(CanTake, false);
            NGUITools.SetActive(AlreadyTake, false);
            NGUITools.SetActive(Pass, false);
            NGUITools.SetActive(loopSprite, false);

        }

    }

    /// <summary>
    /// 设置领取状态
    /// </summary>
    /// <param name="isDraw"></param>
    public void setDraw(bool isDraw)
    {
        // Keeps isDraw in step with the overlays so Update stops or resumes the spin; Pass is left
        // unchanged.
        this.isDraw = isDraw;
        NGUITools.SetActive(this.loopSprite, !isDraw);
        NGUITools.SetActive(CanTake, !isDraw);
        NGUITools.SetActive(AlreadyTake, isDraw);
    }

    void Init()
    {
        // Passing true also finds labels on inactive children, so hidden labels are still cached.
        UILabel[] labels = GetComponentsInChildren<UILabel>(true);
        foreach (var item in labels)
        {
            switch (item.name)
            {
                case "DayLabel":
                    DayLabel = item;
                    break;
                case "NumberLabel":
                    NumberLabel = item;
                    break;
            }
        }

    }
}
