/*
 * Shows the lobby's pending popups one at a time: ShowPopup tries finish rewards, event rewards, a
 * pet purchase message, a tutorial, an upgrade check and an event message in that order, and the
 * first that shows sets Is_Popup. While it is set, further ShowPopup calls do nothing; OnClose
 * clears it and checks again, and PopupEventEnd clears it without checking.
 */
using UnityEngine;

public class PopupManager : MonoBehaviour
{
    private static PopupManager _instance = null;
    /// <summary>
    /// Uses the PopupManager already in the scene, or, when none exists, creates an object with one
    /// on first use.
    /// </summary>
    public static PopupManager Get {
        get {
            if (null == _instance) {
                _instance = FindObjectOfType(typeof(PopupManager)) as PopupManager;
                if (null == _instance) {
                    GameObject go = new GameObject("PopupManager");
                    _instance = go.AddComponent(typeof(PopupManager)) as PopupManager;
                }
            }

            return _instance;
        }
    }

    bool Is_Popup;

    public void PopupEventEnd()
    {
        Is_Popup = false;
    }

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    // 항목에 따른 팝업매칭 체크 
    // 팝업이 여러개일수 있으니
    // 팝업은 하나가 close 될때마다 다시 팝업 체크를 한다.
    public void ShowPopup()
    {
        if( Is_Popup )
        {
            return;
        }

        if( Global.FinishRewards != null && Global.FinishRewards.Count > 0 )
        {
            if( ShowFinishRewards() )
            {
                Is_Popup = true;
            }

            // Lower sources wait: they are checked on a later call, or through the recursive call
            // in ShowFinishRewards after a reward fails to show.
            return;
        }

        if (Global.EventRewards != null && Global.EventRewards.Count > 0)
        {
            if (ShowEventRewars())
            {
                Is_Popup = true;
            }

            return;
        }

        if( ShowPetBuyMessage() )
        {
            Is_Popup = true;
            return;
        }

        if ( ShowTutorial() )
        {
            Is_Popup = true;
            return;
        }
        
        // 튜토리얼이 아닐경우만 체크한다.
        if( ShowReview() )
        {
            Is_Popup = true;
            return;
        }

        if( ShowUpgrade() )
        {
            Is_Popup = true;
            return;
        }

        if( ShowBuyEventMessage() )
        {
            Is_Popup = true;
            return;
        }
    }

    public void OnClose()
    {
        // The flag is cleared before checking again so the next pending popup can show.
        Is_Popup = false;
        ShowPopup();
    }

    // 보상받기
    private bool ShowFinishRewards()
    {
        // An entry is removed whether it shows or not, and one that fails makes ShowPopup try the
        // next. With two rewards where the first fails, the recursive call shows the second and
        // sets Is_Popup itself, and this call returns false.
        if( Global.Reward.ShowItem( Global.FinishRewards[0] ) )
        {
            Global.FinishRewards.RemoveAt( 0 );
            return true;
        }
        else
        {
            Global.FinishRewards.RemoveAt( 0 );
        }

        ShowPopup();
        return false;
    }

    //이벤트 오픈 팝업
    bool ShowEventRewars()
    {
        SceneLobby object_lobby = Global.GetLobbyScene();
        if (null == object_lobby)
        {
            // Without a lobby the entry is kept for a later call.
            return false;
        }

        if (object_lobby.OnShowDailyEvent(Global.EventRewards[0]))
        {
            Global.EventRewards.RemoveAt(0);
            return true;
        }

        // As with the finish rewards, an entry that could not be shown is removed, so the
        // recursive call goes on to the next one instead of retrying it without end.
        Global.EventRewards.RemoveAt(0);
        ShowPopup();
        return false;
    }
    private bool ShowBuyEventMessage()
    {
        SceneLobby object_lobby = Global.GetLobbyScene();
        if (null != object_lobby && object_lobby.ShwoEventMessage())
        {
            return true;
        }

        return false;
    }

    private bool ShowBeginerSetStore()
    {
        SceneLobby object_lobby = Global.GetLobbyScene();
        if( null != object_lobby && object_lobby.ShowBiginerSetStore() )
        {
            return true;
        }

        return false;
    }

    private bool ShowPetBuyMessage()
    {
        ClientPetData pet = GamePetConditionBuyManager.Get.CheckBuy();
        if (pet != null) {
            
            string message = string.Empty;
            string key = string.Empty;
            message = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_117), pet.AttributePet.Name);
            key = string.Format("CheckBuy={0}", pet.AttributePet.Name);
            // The "CheckBuy=" flag for this pet is saved before the message shows; the message's
            // callback then runs ResultPetConditionMessage.
            GameDataSerializeManager.SetBoolUserID(key, true);
            UCommonMessageBoxTypeA.Get.SendMsg(message, UCommonMessageBoxTypeA.eMessageType.Message_OK, new System.Action<bool>(ResultPetConditionMessage));
            return true;
        }

        return false;
    }

    public void ResultPetConditionMessage(bool result) {
        // Each close checks again and shows the next pet the same way, and only when CheckBuy
        // returns null does OnClose resume the popup queue.
        ClientPetData pet = GamePetConditionBuyManager.Get.CheckBuy();
        if (pet != null) {

            string message = string.Empty;
            string key = string.Empty;
            message = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_117), pet.AttributePet.Name);
            key = string.Format("CheckBuy={0}", pet.AttributePet.Name);
            GameDataSerializeManager.SetBoolUserID(key, true);
            UCommonMessageBoxTypeA.Get.SendMsg(message, UCommonMessageBoxTypeA.eMessageType.Message_OK, new System.Action<bool>(ResultPetConditionMessage));
        } else {
            OnClose();
        }
    }

    private bool ShowTutorial()
    {
        // The lobby is given the number of cleared stages in the current act and decides whether a
        // tutorial starts.
        int currentStageCnt = Global.PlayerInfo.GetClearStage(Global.PlayerInfo.CurrentAct);
        SceneLobby lobby = Global.GetLobbyScene();
        if (null != lobby) {
            return lobby.StartTutorial(currentStageCnt);
        }
        return false;
    }

    private bool ShowReview()
    {
        return false;
    }

    void OnResultReview( bool result )
    {
        if( result == true )
        {
            string url = Global.GetUITableString( Type_UIText.UI_TEXT_319 );
            Application.OpenURL( url );

            Invoke("ReviewSend", 2.0f);
        }
        else
        {
            //취소 하면 다시 띄우지 않기.
            GameDataSerializeManager.SetBoolUserID("ReviewCancel", true);
        }
    }

    public void ReviewSend() {
        GameNetSendWrapperManager.Get.SendReview();
    }

    private bool ShowUpgrade()
    {
        // The upgrade manager's answer alone decides whether this counts as a shown popup.
        return GameConditionUpgradeManager.Get.CheckUpgrade();
    }
}
