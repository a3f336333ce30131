using UnityEngine;

/// <summary>
/// One card of the post-stage draw (UCardSummonMng): it shows a weapon or gold face up, turns its
/// back, shakes, and when picked turns to the item the manager gives it.
/// </summary>
public class USummonCard : MonoBehaviour
{
    public UCardSummonMng Mng { get; set; }
    /// <summary>Whether this card was picked.</summary>
    public bool IsUse { get; private set; }

    public GameObject FrontObject;
    public GameObject BackObject;
    public UISprite ItemSprite;
    public UILabel ItemLabel;

    const float TurnTime = 0.5f;

    public void Init()
    {
        IsUse = false;
        ToFrontFace();
    }

    public void SetItem(int weaponID)
    {
        DBC_Attribute_Weapon weapon = DBC_Attribute_Weapon.GetById(weaponID);
        Global.UISetSprite(ItemSprite, weapon != null ? weapon.Icon_Name : string.Empty);
        Global.UISetLabelText(ItemLabel, weapon != null ? weapon.NameKOR : string.Empty);
    }

    public void SetGold(int gold)
    {
        Global.UISetSprite(ItemSprite, "Game_Coin");
        Global.UISetLabelText(ItemLabel, Global.IntToComaString(gold));
    }

    /// <summary>The picked card turns face up; the manager hears when it is done.</summary>
    public void ToFront()
    {
        ToFrontFace();
        Invoke("SummonEnd", TurnTime);
    }

    public void ToBack()
    {
        NGUITools.SetActive(FrontObject, false);
        NGUITools.SetActive(BackObject, true);
    }

    /// <summary>The cards shake before they can be picked; the manager hears when it is done.</summary>
    public void OnShake()
    {
        Invoke("ShakeEnd", TurnTime);
    }

    /// <summary>A tap on the card picks it.</summary>
    void OnClick()
    {
        IsUse = true;
        Mng.OnSummon(gameObject);
    }

    void ToFrontFace()
    {
        NGUITools.SetActive(FrontObject, true);
        NGUITools.SetActive(BackObject, false);
    }

    void ShakeEnd()
    {
        Mng.OnShakeEnd();
    }

    void SummonEnd()
    {
        Mng.OnSummonEnd();
    }
}
