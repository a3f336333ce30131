using UnityEngine;
using Protocol;

/// <summary>
/// The game's first object: at the start it logs in, sending the start-up request whose reply
/// (RES_Init) fills Global.PlayerInfo.
/// </summary>
public class GameManager : MonoBehaviour
{
    const string ClientVersion = "1.0.0";

    static GameManager _instance = null;
    public static GameManager Get
    {
        get
        {
            if (_instance == null)
                _instance = new GameObject("GameManager").AddComponent<GameManager>();
            return _instance;
        }
    }

    public bool IsLogin { get; private set; }

    void Awake()
    {
        _instance = this;
        DontDestroyOnLoad(gameObject);
        Global.InitLocalDesignTable();
        GameNetSendWrapperManager.Get.Send(PacketType.REQ_INIT, new { ClientVersion = ClientVersion });
    }

    /// <summary>The log-in reply: Global.PlayerInfo holds its parts already.</summary>
    public void OnLogin(RES_Init reply)
    {
        IsLogin = true;
        Global.SetInit(reply);
        UserInfo user = Global.PlayerInfo.UserInfoData;
        Debug.Log(string.Format("Logged in as {0} ({1}): gold {2}, crystals {3}, hearts {4}, {5} characters, {6} pets",
            user.NickName, user.ID, user.Gold, user.Crystal, user.Heart,
            Global.PlayerInfo.CharInfoData.CharDataList.Count, Global.PlayerInfo.PetInfoData.PetDataList.Count));
    }

    /// <summary>Refreshes the lobby's top bar, when the lobby is there.</summary>
    public void UpdateTopInfo()
    {
        SceneLobbyCommon common = Global.GetLobbyCommonScene();
        if (common != null)
            common.UpdateTopInfo();
    }

    public string GetClientVersion()
    {
        return ClientVersion;
    }
}
