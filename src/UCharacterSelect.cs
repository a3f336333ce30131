/*
 * Shows a popup that lists the player's characters as items under a grid and tracks one selected
 * character. On relay it applies that character to the global attribute state and closes. Awake
 * localizes the labels and caches the UIGrid. SetInfo rebuilds the item list. Items call
 * OnSelectCharacter, which redraws every item against the new selection. OnClickRelay uses up the
 * selection.
 */
using UnityEngine;
using System.Collections.Generic;

public class UCharacterSelect : MonoBehaviour
{
    public GameObject CharacterSelectGrid;
    public GameObject CharacterSelectItem;
    public GameObject CharacterSelectRangePanel;
    private UIGrid CharacterSelectGridScript;

    /// <summary>
    /// Holds every item SetInfo creates, so Clear can destroy them and repeated SetInfo calls do
    /// not stack duplicate rows.
    /// </summary>
    private List<GameObject> CharacterList = new List<GameObject>();

    /// <summary>
    /// Null means nothing is chosen, and OnClickRelay then does nothing. It is reset by Clear and
    /// after a relay.
    /// </summary>
    private ClientCharacterData SelectedCharacter;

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

    void Clear()
    {
        SelectedCharacter = null;

        foreach (GameObject item in CharacterList)
        {
            NGUITools.Destroy(item);
        }
        CharacterList.Clear();
    }

    public void SetInfo()
    {
        Clear();

        foreach (var character in Global.PlayerInfo.CharInfoData.CharDataList)
        {
            ClientCharacterData charData = Global.PlayerInfo.GetClientCharacterDataID(character.Key);

            // Entries whose key has no client data are skipped, so the list can have fewer rows
            // than CharDataList.
            if (null == charData)
                continue;

            GameObject obj = NGUITools.AddChild(CharacterSelectGrid, CharacterSelectItem);
            CharacterList.Add(obj);
            NGUITools.SetActive(obj, true);

            UCharacterSelectItem scriptUI = obj.GetComponent<UCharacterSelectItem>();
            if (null != scriptUI)
            {
                // The item uses this back-reference to report its click through OnSelectCharacter.
                scriptUI.ParentUI = this;
                scriptUI.SetInfo(charData);
            }
        }

        // Reposition lays out the newly added children. It is skipped when Awake found no UIGrid
        // on the grid object.
        if (null != CharacterSelectGridScript)
        {
            CharacterSelectGridScript.Reposition();
        }
    }

    void Init()
    {
        // Passing true also collects labels on inactive children.
        UILabel[] listLabel = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < listLabel.Length; ++i)
        {
            switch (listLabel[i].name)
            {
                case "CharacterSelectDescLabel":
                    listLabel[i].text = Global.GetUITableString(Type_UIText.CHAR_CHANGE_TEXT_01);
                    break;
                case "CharacterSelectTitleLabel":
                    listLabel[i].text = Global.GetUITableString(Type_UIText.CHAR_CHANGE_TEXT_02);
                    break;
                case "RelayBtnLabel":
                    listLabel[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_306);
                    break;
                default:
                    break;
            }
        }

        if (null != CharacterSelectGrid)
        {
            CharacterSelectGridScript = CharacterSelectGrid.GetComponent<UIGrid>();
        }
    }

    public void RefreshInfo()
    {
        foreach (GameObject item in CharacterList)
        {
            UCharacterSelectItem scriptUI = item.GetComponent<UCharacterSelectItem>();
            if (null != scriptUI)
            {
                scriptUI.RefreshInfo(SelectedCharacter);
            }
        }
    }

    public void OnClose()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public void OnSelectCharacter(UCharacterSelectItem obj)
    {
        // A null item keeps the previous selection, but the rows are still redrawn.
        if (null != obj)
        {
            SelectedCharacter = obj.CurrentCharacterData;
        }

        RefreshInfo();
    }

    public void OnClickRelay()
    {
        if (null == SelectedCharacter)
            return;

		// The selected character's equipped weapon and attributes are written to the global
		// attribute info, and its class is marked as used. This happens before InstanceCharacter
		// runs. Rows built by later SetInfo calls read that mark through IsUseCharacter and show
		// the class as used.
		Global.AttributeInfo.Player_Weapon = Global.PlayerInfo.GetClientWeaponData(SelectedCharacter.ServerCharData.EquipWeaponDetail).AttributeWeapon;
		Global.AttributeInfo.Selected_Character_Attribute = SelectedCharacter.AttributeChar;
		GameStageManager.Get.SpecialMng.AddUseCharacter((Type_Class)SelectedCharacter.AttributeChar.Class);
        Global.AttributeInfo.InstanceCharacter();

        // The selection is cleared before relaying and closing, so a reopened popup starts with
        // nothing chosen.
        SelectedCharacter = null;
        GameClearManager.Get.SpecialRelay();

        OnClose();
    }
}
