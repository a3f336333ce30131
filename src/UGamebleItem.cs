/*
 * Shows the contents of one gamble box, either gold or a weapon read from the data tables, and
 * animates it into and out of the box. Init resets what is visible, resets the position and fills
 * the display. InsertItem shrinks the item to zero scale and slides it to y = 0. ShowItem grows it
 * back and raises it 90 units, adding highlights when it was clicked. TweenScaleEnd spawns a star
 * particle for Legendary or Unique weapons, but only if the last ShowItem was clicked;
 * RemoveEffect returns that particle to the pool. Item_Grade and Is_Clicked carry state from the
 * fill and show steps to the effect step.
 */
using UnityEngine;
using Protocol;

public class UGamebleItem : MonoBehaviour {

    public bool IsShow { get; set; }

    public bool IsShowFirst { get; set; }

    public GameObject HighlightObj;
    public GameObject ItemSpriteObj;
    public GameObject ItemNameObj;
    public GameObject ItemGradeObj;
    public GameObject ItemLabelObj;

    public GameObject ItemHilightObj;

    /// <summary>
    /// Pooled particle parented to this item. It is kept here so RemoveEffect can despawn it and
    /// clear the reference.
    /// </summary>
    GameObject Weapon_Rank_Effect;
    /// <summary>
    /// ShowItem sets this; Init and InsertItem clear it. TweenScaleEnd reads it to decide whether
    /// to spawn the rank effect.
    /// </summary>
    bool Is_Clicked;
    
    /// <summary>
    /// Saved in Awake and restored by Init, because InsertItem and ShowItem move the item away from
    /// it.
    /// </summary>
    Vector3 Orgin_Local_Pos;

    /// <summary>
    /// Stays None for gold, or for a weapon id with no table row, so TweenScaleEnd spawns no effect
    /// for them.
    /// </summary>
    Type_WeaponRank Item_Grade;

    void Awake()
    {
        Orgin_Local_Pos = transform.localPosition;
    }

	void Start () {
	    
	}
	
	void Update () {
	    
	}

    public void Init(GameStageSummonItem item)
    {
        NGUITools.SetActive(ItemSpriteObj, true);
        NGUITools.SetActive(ItemLabelObj, true);
        NGUITools.SetActive(ItemGradeObj, true);
        NGUITools.SetActive(ItemNameObj, true);
        NGUITools.SetActive(HighlightObj, false);
        NGUITools.SetActive(ItemHilightObj, false);

        transform.localPosition = Orgin_Local_Pos;
        // The sprite's own tween is stopped here so it doesn't carry over from a clicked item in
        // an earlier round; ShowItem(true) restarts it.
        TweenPosition Panel_Tween = ItemSpriteObj.GetComponent<TweenPosition>();
        if (null != Panel_Tween)
        {
            Panel_Tween.enabled = false;
        }

        Is_Clicked = false;
        
        SetGamebleItem(item);
    }
    
    public void SetGamebleItem(GameStageSummonItem item)
    {
        // Reset before filling. Gold wins when both Gold and WeaponID are nonzero. When both are
        // zero nothing is written, so the display keeps the previous item's sprites and text.
        Item_Grade = Type_WeaponRank.None;

        if (item.Gold != 0)
        {
            SetGold(item.Gold);
        }
        else if (item.WeaponID != 0)
        {
            SetItem(item.WeaponID);
        }
    }

    public void SetItem(int item_id)
    {
        UISprite Item_Sprite = ItemSpriteObj.GetComponent<UISprite>();
        // A missing sprite component or weapon row returns before any field is written, leaving
        // the previous item's display and a None grade.
        if (null == Item_Sprite)
            return;

        DBC_Attribute_Weapon Attribute_Weapon = DBC_Attribute_Weapon.GetById(item_id);
        if (Attribute_Weapon == null)
            return;

        Item_Grade = (Type_WeaponRank)Attribute_Weapon.RankType;
        Item_Sprite.spriteName = Attribute_Weapon.Icon_Name;
        UILabel ItemName = ItemNameObj.GetComponent<UILabel>();
        if (null != ItemName)
        {
            // The name comes from the weapon's sort type; the weapon's own NameKOR is used only
            // when that sort row is missing.
            var Attribute = DBC_Type_Weapon.GetById(Attribute_Weapon.WeaponSort);
            if (Attribute != null)
            {
                ItemName.text = Attribute.Name;
            }
            else
            {
                ItemName.text = Attribute_Weapon.NameKOR;
            }
        }

        UILabel ItemLabel = ItemLabelObj.GetComponent<UILabel>();
        if (null != ItemLabel)
        {
            var _type_class = DBC_Type_Class.GetById(Attribute_Weapon.UsageClass);
            var _type_weapon_type = DBC_Type_WeaponType.GetById(Attribute_Weapon.WeaponType);
            // The label changes only when both the class row and the weapon-type row exist. The
            // format gets the weapon-type name first, then the class name.
            if (_type_class != null && _type_weapon_type != null)
            {
                ItemLabel.text = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_200), _type_weapon_type.Name, _type_class.Name);
            }
        }

        UISprite ItemGrade = ItemGradeObj.GetComponent<UISprite>();
        if (null != ItemGrade)
        {
            ItemGrade.spriteName = Attribute_Weapon.IconBG_Name;
        }
    }

    public void SetGold(int gold)
    {
        UISprite Item_Sprite = ItemSpriteObj.GetComponent<UISprite>();
        if (null == Item_Sprite)
            return;

        // Gold uses fixed sprite names, not table data, and never sets Item_Grade.
        Item_Sprite.spriteName = "Game_Coin";

        UILabel ItemName = ItemNameObj.GetComponent<UILabel>();
        if (null != ItemName)
        {
            ItemName.text = Global.GetUITableString(Type_UIText.GOLD_TITLE_01);
        }

        UILabel ItemLabel = ItemLabelObj.GetComponent<UILabel>();
        if (null != ItemLabel)
        {
            ItemLabel.text = Global.IntToComaString(gold);
        }

        UISprite ItemGrade = ItemGradeObj.GetComponent<UISprite>();
        if (null != ItemGrade)
        {
            ItemGrade.spriteName = "Artifact_BG_F";
        }
    }

    public void RemoveEffect()
    {
        if (Weapon_Rank_Effect != null)
        {
            GameParticleManager.Get.Despawner(Weapon_Rank_Effect);
            Weapon_Rank_Effect = null;
        }
    }

    public void InsertItem()
    {
        Is_Clicked = false;
        
        TweenPosition Panel_Tween = GetComponent<TweenPosition>();
        if (null != Panel_Tween)
        {
            Panel_Tween.from = transform.localPosition;
            Vector3 to = transform.localPosition;
            // Only y goes to 0 and x stays. Together with the shrink to zero over 0.5 s, the item
            // is gone just as UGamebleBox.InsertItem's 0.5 s CloseBox call shuts the box.
            to.y = 0;
            Panel_Tween.to = to;
            Panel_Tween.duration = 0.5f;
            Panel_Tween.ResetToBeginning();
            Panel_Tween.Toggle();
        }

        TweenScale Scale_Tween = GetComponent<TweenScale>();
        if (null != Scale_Tween)
        {
            Scale_Tween.from = new Vector3(1, 1, 1);
            Scale_Tween.to = Vector3.zero;
            Scale_Tween.duration = 0.5f;
            Scale_Tween.ResetToBeginning();
            Scale_Tween.Toggle();
        }
    }

    public void ShowItem(bool clicked)
    {
        Is_Clicked = clicked;

        NGUITools.SetActive(ItemSpriteObj, true);
        NGUITools.SetActive(ItemLabelObj, true);
        NGUITools.SetActive(ItemGradeObj, true);
        NGUITools.SetActive(ItemNameObj, true);
        // Both highlights are switched off first and switched back on below only for the clicked
        // item, so an unclicked box never shows one left from an earlier call.
        NGUITools.SetActive(HighlightObj, false);
        NGUITools.SetActive(ItemHilightObj, false);

        TweenPosition Panel_Tween = GetComponent<TweenPosition>();
        if (null != Panel_Tween)
        {
            Panel_Tween.from = transform.localPosition;
            Vector3 to = transform.localPosition;
            // The rise is relative to where the item is now: from y = 0 it ends at 90, and a
            // second ShowItem with no InsertItem between would end at 180.
            to.y += 90;
            Panel_Tween.to = to;
            Panel_Tween.duration = 0.5f;
            Panel_Tween.ResetToBeginning();
            Panel_Tween.Toggle();
        }

        TweenScale Scale_Tween = GetComponent<TweenScale>();
        if (null != Scale_Tween)
        {
            Scale_Tween.from = Vector3.zero;
            Scale_Tween.to = new Vector3(1, 1, 1);
            Scale_Tween.duration = 0.5f;
            Scale_Tween.ResetToBeginning();
            Scale_Tween.Toggle();
        }

        if (clicked)
        {
            NGUITools.SetActive(HighlightObj, true);
            NGUITools.SetActive(ItemHilightObj, true);

            TweenPosition ItemPanel_Tween = ItemSpriteObj.GetComponent<TweenPosition>();
            if (null != ItemPanel_Tween)
            {
                // Restarts the sprite's tween from its start, the tween that Init disabled.
                ItemPanel_Tween.ResetToBeginning();
                ItemPanel_Tween.Toggle();
            }
        }
    }

    public void TweenScaleEnd()
    {
        if ( Is_Clicked )
        {
            // Only these two ranks get the star effect; gold and any other grade leave
            // Weapon_Rank_Effect untouched.
            if (Item_Grade == Type_WeaponRank.Legendary || Item_Grade == Type_WeaponRank.Unique)
            {
                Weapon_Rank_Effect = GameParticleManager.Get.Spawner("STAR_ORange", Vector3.zero);
                // The spawned particle has its ParticleAutoDestruct component stripped; the only
                // path shown that returns the particle is RemoveEffect's despawn.
                ParticleAutoDestruct Destruct = (null != Weapon_Rank_Effect) ? Weapon_Rank_Effect.GetComponent<ParticleAutoDestruct>() : null;
                if (null != Destruct)
                {
                    Destroy( Destruct );
                }
                if (null != Weapon_Rank_Effect)
                {
                    // Zero local position and unit local scale put the effect at the item's
                    // center, and parenting makes it follow the item's tweens.
                    Weapon_Rank_Effect.transform.parent = transform;
                    Weapon_Rank_Effect.transform.localPosition = Vector3.zero;
                    Weapon_Rank_Effect.transform.localScale = new Vector3(1, 1, 1);
                }
            }
        }
    }
}
