/*
 * Fills a character selection list by giving the list box a callback that turns a list index into
 * the player's character data and pushes it into that item's UCharacterListSelectItem. Awake finds
 * the labels and registers the callback, Start scrolls the list to its first item, OnEnable
 * refreshes the star total each time the screen is shown, and Update forwards the per-frame tick
 * to the list box.
 */
using System;

public class UCharacterListSelect : UnityEngine.MonoBehaviour
{

    // Character Info List Box
    public UCharacterListSelectListBox CharacterListSelectListBoxInfo;

    // Character User Star Info
    UILabel CharStarCountLabel;

    // Use this for initialization
    void Awake()
    {
        // Awake runs before OnEnable, so Init finds CharStarCountLabel before OnEnable writes to
        // it.
        Init();
        CharacterListSelectListBoxInfo.Init(OnUpdateCharacterListSelect);
    }

    void Start()
    {
        // Scrolls to index 0, with the stored character count passed as the upper bound.
        CharacterListSelectListBoxInfo.ChangeItemPosition(0, Global.PlayerInfo.GetStoreCharacterCount());
    }

    void OnEnable()
    {
        // 캐릭터 리스트 열때 유저 별 개수..
        Int32 allstarCount = Global.PlayerInfo.GetStageAllClearStarCount();
        // Runs on every enable, so the total counts stars earned since the list was last shown.
        Global.UISetLabelText(CharStarCountLabel, allstarCount.ToString());
    }

    /// <summary>
    /// Returning false tells the caller that this slot has nothing to show.
    /// </summary>
    bool OnUpdateCharacterListSelect(Int32 index, UnityEngine.GameObject itemObject, bool forceUpdate)
    {
        ClientCharacterData charData = Global.PlayerInfo.GetClientCharacterDataIndex(index);
        if (charData == null)
            return false;

        var comp = itemObject.GetComponent<UCharacterListSelectItem>();
        if (comp == null)
            return false;

        comp.ChangeInfo(charData, forceUpdate);
        return true;
    }

    void Update()
    {
        CharacterListSelectListBoxInfo.Update();
    }

    void Init()
    {
        // Passing true also finds labels under inactive children.
        var labels = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < labels.Length; ++i)
        {
            switch (labels[i].name)
            {
                case "CharDescLabel":
                    labels[i].text = Global.GetUITableString(Type_UIText.CHAR_TEXT_02);
                    break;
                case "CharStarCountLabel":
                    CharStarCountLabel = labels[i];
                    break;
            }
        }
    }
}
