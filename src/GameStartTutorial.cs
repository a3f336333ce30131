/*
 * Runs the first-time lobby tutorial: Start resumes it from the step saved under
 * "TutorialStateStep", and a balloon shows that step's start-tutorial text. Each OnTouch hides the
 * balloon, then either moves to the next balloon or switches on one lobby panel's own tutorial
 * (rune hold or story stage list). The tutorial counts as running only until FinishTutorial saves
 * the "StartTutorial" flag, or until the player has any stage.
 */
using UnityEngine;

public class GameStartTutorial : MonoBehaviour {
    private static GameStartTutorial _instance = null;
    /// <summary>
    /// Finds the scene object named "GameStartTutorial" on first use and caches its component;
    /// while none is found it returns null and searches again on the next call.
    /// </summary>
    public static GameStartTutorial Get {
        get {
            if (null == _instance) {
                GameObject go = GameObject.Find( "GameStartTutorial" );
                if (null != go) {
                    _instance = go.GetComponent<GameStartTutorial>();
                }
            }
            return _instance;
        }
    }

    public GameObject BalloonPanel;
    UILabel TutorialLabel;

    public eStartTutorialState TutorialState
    {
        get;
        private set;
    }

    void Awake() {
        if (BalloonPanel != null) {
            TutorialLabel = BalloonPanel.GetComponentInChildren<UILabel>(true);
        }
        InitBalloon();
    }

    // A new player's tutorial starts with the lobby.
    void Start() {
        StarTutorial();
    }

    void InitBalloon() {
        if( TutorialLabel == null ) {
            
            return;
        }
        
        TutorialLabel.text = string.Empty;
    }
    
    // Shows the balloon with the start tutorial's text for that step.
    void Balloon( int index ) {
        DBC_Message_Tutorial ment = DBC_Message_Tutorial.First(d => d.TutorialType == (int)Type_Tutorial.Tuto_Start && d.MentOder == index);
        NGUITools.SetActive(BalloonPanel, true);
        Global.UISetLabelText(TutorialLabel, ment != null ? ment.Ment : string.Empty);
    }

    public bool IsTutorial() {
        // True only while the "StartTutorial" flag is unset (read as false by default) and the
        // player's stage list is empty; once either changes, StarTutorial hides the balloon
        // instead.
        if(!GameDataSerializeManager.GetBoolUserID("StartTutorial", false) && Global.PlayerInfo.StageList.Count ==0) {
            return true;
        }
        return false;
    }

    public void StarTutorial() {
        if (IsTutorial()) {
            // The saved step is advanced by one before use: a saved 0 gives state 1, and Balloon
            // then looks up the message whose MentOder is 1.
            TutorialState = (eStartTutorialState)GameDataSerializeManager.GetIntUserID("TutorialStateStep", 0);
            TutorialState = TutorialState + 1;
            Balloon((int)TutorialState);
        } else {
            NGUITools.SetActive(BalloonPanel, false);
        }
    }

    public void OnTouch()
    {
        // Both panel tutorials are switched off first, so that at most the one chosen below is on
        // afterwards.
        SceneLobby lobby = Global.GetLobbyScene();
        if (lobby.RuneHoldScript != null) {
            lobby.RuneHoldScript.SetStartTutorial(false);
        }

        if (lobby.StoryActStageListScript != null) {
            lobby.StoryActStageListScript.SetStartTutorial(false);
        }

        NGUITools.SetActive( BalloonPanel, false );

        switch( TutorialState ) {
            case eStartTutorialState.BALLOON_01:
                TutorialState = TutorialState + 1;
                Balloon((int)TutorialState);
                break;
            case eStartTutorialState.BALLOON_02:
                if (lobby.RuneHoldScript != null) {
                    lobby.RuneHoldScript.SetStartTutorial(true);
                }
                break;
            case eStartTutorialState.BALLOON_03:
                if (lobby.StoryActStageListScript != null) {
                    lobby.StoryActStageListScript.SetStartTutorial(true);
                }
                break;
            // Any later state ends the tutorial for good.
            default:
                FinishTutorial();
                break;
        }
    }

    public void FinishTutorial()
    {
        // The panels are reset only while the tutorial still counts as running; the flag is saved
        // either way, which makes IsTutorial false from then on.
        if(IsTutorial()) {
            SceneLobby lobby = Global.GetLobbyScene();
            if (lobby.RuneHoldScript != null) {
                lobby.RuneHoldScript.SetStartTutorial(false);
            }

            if (lobby.StoryActStageListScript != null) {
                lobby.StoryActStageListScript.SetStartTutorial(false);
            }
        }

        GameDataSerializeManager.SetBoolUserID("StartTutorial", true);
    }
}
