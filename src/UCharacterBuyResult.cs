/*
 * Plays the reveal screen after a character or pet is bought. SetInfoChar or SetInfoPet fills the
 * name, icon and stats, restarts the colour tween, plays a sound and, 1.5 seconds later, shows the
 * matching attribute panel. OnTweenEnd shows the name and spawns the effect prefab. OnCloseFrame
 * hides the screen, asks the lobby to upgrade a revealed character, destroys the spawned effect
 * and hands any rewards to the popup manager. OnEnable clears the stored attribute rows and hides
 * the name and panels, so each showing starts blank.
 */
using UnityEngine;
using Protocol;
using System.Collections.Generic;

public class UCharacterBuyResult : MonoBehaviour
{
    public GameObject Effect;
    public GameObject CharNameObject;
    public GameObject AttributeChar;
    public GameObject AttributePet;
    public GameObject LoopSpriteObject;

    /// <summary>
    /// Replaced by SetInfoPet. When non-null and non-empty, it becomes Global.FinishRewards on
    /// close and triggers the reward popup.
    /// </summary>
    public List<RewardItem> RewardItems = new List<RewardItem>();

    UILabel CharNameLabel;
    UILabel CharHPLabel;
    UILabel CharAttackLabel01;
    UILabel CharAttackLabel02;

    UILabel PetAttack;
    UILabel PetOption;


    UISprite CharSprite;
    UISprite WeaponSprite02;
    UISprite WeaponSprite03;

    DBC_Attribute_Char AttrChar;
    DBC_Attribute_Pet AttrPet;

    TweenColor CharSpriteTween;

    /// <summary>
    /// Degrees per second: 72 gives one full turn every 5 seconds.
    /// </summary>
    float RotateSpeed = 72.0f;

    public GameObject ShowEffectObject;

    void Awake()
    {
        Init();
    }

    void OnEnable()
    {
        AttrChar = null;
        AttrPet = null;

        NGUITools.SetActive(CharNameObject, false);
        NGUITools.SetActive(AttributeChar, false);
        NGUITools.SetActive(AttributePet, false);
    }

    void Start()
    {
    }

    void Update()
    {
        EffectUpdate();
    }

    void EffectUpdate()
    {
        if ((null == LoopSpriteObject))
        {
            return;
        }

        // Scaled by deltaTime so that the spin speed does not depend on frame rate.
        LoopSpriteObject.transform.Rotate(0, 0, -RotateSpeed * Time.deltaTime);
    }

    void Init()
    {
        UILabel[] arrLabel = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < arrLabel.Length; i++)
        {
            switch (arrLabel[i].name)
            {
                case "CharNameLabel":
                    CharNameLabel = arrLabel[i];
                    break;
                case "OkLabel":
                    arrLabel[i].text = Global.GetUITableString(Type_UIText.CHAR_BUY_BUTTON_01);
                    break;
                case "CharHPLabel":
                    CharHPLabel = arrLabel[i];
                    break;
                case "CharAttackLabel01":
                    CharAttackLabel01 = arrLabel[i];
                    break;
                case "CharAttackLabel02":
                    CharAttackLabel02 = arrLabel[i];
                    break;
                case "PetAttack":
                    PetAttack = arrLabel[i];
                    break;
                case "PetOption":
                    PetOption = arrLabel[i];
                    break;
            }
        }

        // Searches only active child sprites, whereas the label search above includes inactive
        // ones.
        UISprite[] arrSprite = GetComponentsInChildren<UISprite>();
        for (int i = 0; i < arrSprite.Length; i++)
        {
            switch (arrSprite[i].name)
            {
                case "CharSprite":
                    CharSprite = arrSprite[i];
                    break;
                case "OptionSprite02":
                    WeaponSprite02 = arrSprite[i];
                    break;
                case "OptionSprite03":
                    WeaponSprite03 = arrSprite[i];
                    break;
                default:
                    break;
            }
        }

        // Takes the first TweenColor found on this object or its children.
        CharSpriteTween = gameObject.GetComponentInChildren<TweenColor>();
        NGUITools.SetActive(CharNameObject, false);
        NGUITools.SetActive(AttributeChar, false);
        NGUITools.SetActive(AttributePet, false);
    }
    public void SetInfoChar(int charID)
    {
        NGUITools.SetActive(CharNameObject, false);
        // The tween is reset and toggled so that it runs again for each reveal.
        if (CharSpriteTween != null)
        {
            CharSpriteTween.ResetToBeginning();
            CharSpriteTween.Toggle();
        }
        GameSoundManager.Get.Play("UI_CharBuy", false);

        AttrChar = DBC_Attribute_Char.GetById(charID);

        if (AttrChar != null)
        {
            Global.UISetLabelText(CharHPLabel, string.Format("HP {0}",AttrChar.MaxHP));
            Global.UISetLabelText(CharAttackLabel01, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), AttrChar.Damage));
            Global.UISetLabelText(CharAttackLabel02, AttrChar.Weapon_Script);

            Global.UISetLabelText(CharNameLabel, AttrChar.Name);
            Global.UISetSprite(CharSprite, AttrChar.Icon_Name);

            // Both option sprites show the icon of the character's basic weapon.
            DBC_Item item = DBC_Item.GetById(AttrChar.Client_BasicWeapon);
            if (item != null)
            {
                Global.UISetSprite(WeaponSprite02, item.Icon);
                Global.UISetSprite(WeaponSprite03, item.Icon);
            }
        }

        // The attribute panel appears 1.5 seconds after the reveal starts.
        Invoke("ShowAttributeChar", 1.5f);
    }
    public void SetInfoPet(int petID, List<RewardItem> rewardItems)
    {
        RewardItems = rewardItems;

        GameSoundManager.Get.Play("UI_CharBuy", false);
        if (CharSpriteTween != null)
        {
            CharSpriteTween.ResetToBeginning();
            CharSpriteTween.Toggle();
        }
        NGUITools.SetActive(CharNameObject, false);

        AttrPet = DBC_Attribute_Pet.GetById(petID);

        if (AttrPet != null)
        {
            Global.UISetLabelText(CharNameLabel, AttrPet.Name);
            Global.UISetSprite(CharSprite, AttrPet.Icon);
            Global.UISetLabelText(PetAttack, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), AttrPet.Dmg));
            Global.UISetLabelText(PetOption, AttrPet.Script_Shot);
        }
        
        Invoke("ShowAttributePet", 1.5f);
    }
    public void OnTweenEnd()
    {
        NGUITools.SetActive(CharNameObject, true);

        // The spawned instance is kept so that OnCloseFrame can destroy it.
        ShowEffectObject = NGUITools.AddChild(gameObject, Effect);
    }


    public void OnCloseFrame()
    {
        NGUITools.SetActive(gameObject, false);

        // AttrChar is non-null only after SetInfoChar has run since the last OnEnable, so a pet
        // reveal sends no upgrade request unless SetInfoChar also ran.
        if (AttrChar != null)
        {
            SceneLobby scene = Global.GetLobbyScene();
            if (scene != null)
            {
                scene.ServerUpgradeChar(AttrChar.ID, null);
            }
        }

        if (ShowEffectObject != null)
        {
            Destroy(ShowEffectObject);
        }

        if (RewardItems != null && RewardItems.Count > 0)
        {
            // The rewards are stored globally before the popup manager is asked to show them.
            Global.FinishRewards = RewardItems;

            PopupManager.Get.ShowPopup();
        }
    }

    void ShowAttributeChar()
    {
        NGUITools.SetActive(AttributeChar, true);
    }

    void ShowAttributePet()
    {
        NGUITools.SetActive(AttributePet, true);
    }
}
