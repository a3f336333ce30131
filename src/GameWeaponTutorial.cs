/*
 * Steps the weapon enchant tutorial through a fixed sequence, one step per OnTouch: balloon steps
 * show messages 1 to 5 of the weapon tutorial, while the other steps hide the balloon and wait for
 * the player's action in the lobby, which calls Touch with that step. Every state change ends with
 * ButtonActive, so the lobby panels and the top info recheck their tutorial buttons. The enchant
 * selection step is left only through EndEnchantTutorial, and the final touch calls EndTutorial,
 * which resets the state to NONE and ends the popup event.
 */
using UnityEngine;

public class GameWeaponTutorial : MonoBehaviour {
    private static GameWeaponTutorial _instance = null;
    /// <summary>
    /// Finds the object named "GameWeaponTutorial" on first use and caches its component; it
    /// returns null while no such object exists, which Touch checks.
    /// </summary>
    public static GameWeaponTutorial Get {
        get {
            if (null == _instance) {
                GameObject go = GameObject.Find("GameWeaponTutorial");
                if (null != go) {
                    _instance = go.GetComponent<GameWeaponTutorial>();
                }
            }
            return _instance;
        }
    }

    public GameObject BalloonPanel;
    UILabel TutorialLabel;

    public eWeaponTutorialState TutorialState
    {
        get; set;
    }

    void Awake() {
        if (BalloonPanel != null) {
            TutorialLabel = BalloonPanel.GetComponentInChildren<UILabel>(true);
        }
        InitBalloon();
    }

    void InitBalloon() {
        if (TutorialLabel == null) {

            return;
        }

        TutorialLabel.text = string.Empty;
    }

    // Sets a balloon step: the balloon shows the weapon tutorial's text for it.
    void Balloon(eWeaponTutorialState state, int order) {
        // The state is set before ButtonActive runs, so the panels check against the new step.
        TutorialState = state;

        DBC_Message_Tutorial ment = DBC_Message_Tutorial.First(d => d.TutorialType == (int)Type_Tutorial.Tuto_Weapon && d.MentOder == order);
        NGUITools.SetActive(BalloonPanel, true);
        Global.UISetLabelText(TutorialLabel, ment != null ? ment.Ment : string.Empty);

        ButtonActive();
    }

    public void Reset() {

        // Unlike EndTutorial, this stops the tutorial without sending a tick or ending the popup
        // event.
        TutorialState = eWeaponTutorialState.NONE;
        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();
    }

    public bool IsTutorial() {

        // Any state but NONE counts, including the final END_TUTORIAL balloon.
        if (TutorialState == eWeaponTutorialState.NONE) {
            return false;
        }
        return true;
    }

    public void StartTutorial() {
        Balloon(eWeaponTutorialState.BALLOON_START, 1);
    }

    void BalloonWeaponButton() {
        Balloon(eWeaponTutorialState.BALLOON_WEAPON_BUTTON, 2);
    }

    void WeaponButton() {

        // Non-balloon steps hide the balloon and wait for the lobby to call Touch with this step.
        TutorialState = eWeaponTutorialState.WEAPON_BUTTON;

        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();
    }

    void BalloonWeapon() {
        Balloon(eWeaponTutorialState.BALLOON_WEAPON, 3);
    }

    void WeaponItemSelect() {

        TutorialState = eWeaponTutorialState.WEAPON_ITEM_SELECT;

        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();

        SceneLobby lobby = Global.GetLobbyScene();
        if (lobby != null && lobby.CharacterListPanelScript.WeaponScript != null && lobby.CharacterListPanelScript.WeaponScript.WeaponInvenScript != null) {
            // The weapon inventory grid is refreshed so its items are redrawn under the new step.
            lobby.CharacterListPanelScript.WeaponScript.WeaponInvenScript.WeaponInvenListBox.GetGridHelper().RefreshAll();
        }
    }

    public void WeaponEnchantButtonSelect()
    {
        TutorialState = eWeaponTutorialState.WEAPON_ENCHANT_BUTTON_SELECT;

        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();

        SceneLobby lobby = Global.GetLobbyScene();
        if (lobby != null && lobby.CharacterListPanelScript.WeaponScript != null && lobby.CharacterListPanelScript.WeaponScript.WeaponInvenScript != null) {
            lobby.CharacterListPanelScript.WeaponScript.WeaponInvenScript.WeaponInvenListBox.GetGridHelper().RefreshAll();
        }
    }

    void BalloonWeaponEnchantDlg() {
        Balloon(eWeaponTutorialState.BALLOON_WEAPON_ENCHANT_DLG, 4);
    }

    void StuffSlotSelect() {

        TutorialState = eWeaponTutorialState.WEAPON_STUFF_SLOT_SELECT;

        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();
    }

    void WeaponEnchantSelect()
    {
        TutorialState = eWeaponTutorialState.WEAPON_ENCHANT_SELECT;

        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();
    }

    void StuffSelect() {
        TutorialState = eWeaponTutorialState.WEAPON_STUFF_SELECT;
        NGUITools.SetActive(BalloonPanel, false);

        ButtonActive();
    }

    // The tutorial's enchant came back: its last balloon shows, and the next touch ends it.
    public void EndEnchantTutorial()
    {
        // Only the enchant selection step reacts; at any other step the call does nothing.
        if (TutorialState == eWeaponTutorialState.WEAPON_ENCHANT_SELECT)
            Balloon(eWeaponTutorialState.END_TUTORIAL, 5);
    }

    /// <summary>What the lobby does at a step (the weapon list opened, a weapon chosen...) touches the tutorial on, when it waits at that step.</summary>
    public static void Touch(eWeaponTutorialState step)
    {
        if (Get != null && Get.TutorialState == step)
            Get.OnTouch();
    }

    public void EndTutorial()
    {
        TutorialState = eWeaponTutorialState.NONE;
        NGUITools.SetActive( BalloonPanel, false );
        ButtonActive();

        // Ending the popup event clears PopupManager's busy flag, so its next ShowPopup call can
        // show another popup.
        GameNetSendWrapperManager.Get.SendTick();
        PopupManager.Get.PopupEventEnd();
    }

    public void OnTouch()
    {
        // While the character tutorial runs, this one is cancelled and does not advance: its
        // balloon goes and the buttons are free of it.
        if(GameCharacterTutorial.Get.IsTutorial())
        {
            TutorialState = eWeaponTutorialState.NONE;
            NGUITools.SetActive( BalloonPanel, false );
            ButtonActive();
            return;
        }
        
        // Touches after the tutorial has ended or been reset do nothing.
        if( TutorialState == eWeaponTutorialState.NONE )
        {
            return;
        }

        switch(TutorialState)
        {
        case eWeaponTutorialState.BALLOON_START:
                BalloonWeaponButton();
                break;
        case eWeaponTutorialState.BALLOON_WEAPON_BUTTON:
                WeaponButton();
                break;
        case eWeaponTutorialState.WEAPON_BUTTON:
                BalloonWeapon();
                break;
        case eWeaponTutorialState.BALLOON_WEAPON:
                WeaponItemSelect();
                break;
        case eWeaponTutorialState.WEAPON_ITEM_SELECT:
                WeaponEnchantButtonSelect();
                break;
        case eWeaponTutorialState.WEAPON_ENCHANT_BUTTON_SELECT:
                BalloonWeaponEnchantDlg();
                break;
        case eWeaponTutorialState.BALLOON_WEAPON_ENCHANT_DLG:
                StuffSlotSelect();
                break;
        case eWeaponTutorialState.WEAPON_STUFF_SLOT_SELECT:
                StuffSelect();
                break;
        case eWeaponTutorialState.WEAPON_STUFF_SELECT:
                WeaponEnchantSelect();
                break;
        // Touches are ignored here; only EndEnchantTutorial leaves this step.
        case eWeaponTutorialState.WEAPON_ENCHANT_SELECT:
                break;
        // The touch on the closing balloon ends the tutorial.
        case eWeaponTutorialState.END_TUTORIAL:
                EndTutorial();
                break;
        }
    }

    public void ButtonActive() {
        SceneLobby lobby = Global.GetLobbyScene();

        // Without a lobby scene only the top info button is rechecked.
        if( lobby != null )
        {
            lobby.CharacterStatePanelScript.SetTutorialButtonCheck();
            lobby.CharacterListPanelScript.SetTutorialButtonCheck();
            lobby.WeaponEnchantDlgScript.SetTutorialButtonCheck();
            lobby.WeaponEnchantSelectListScript.SetTutorialButtonCheck();
        }

        SceneLobbyCommon common = Global.GetLobbyCommonScene();

        if( common != null && common.TopInfoScript != null )
        {
            common.TopInfoScript.SetTutorialButtonCheck();
        }
    }
}
