using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Protocol;

/// <summary>
/// Sends the client's requests to the game server: each posts its request as JSON to the server
/// address followed by "/" and the packet's name. The reply is read in the next frame: the player
/// parts it carries (under the start-up reply's names) go to Global.PlayerInfo, then the reply,
/// by its type ("Packet"), is handed to the code that shows its result.
/// </summary>
public class GameNetSendWrapperManager : MonoBehaviour
{
    /// <summary>Setting with the server address; unset, NetConnetUrl.QueryUrl is used.</summary>
    public const string ServerUrlSetting = "GAME_SERVER_URL";

    /// <summary>
    /// One client serves every request. A post that takes over 10 seconds fails, and Receive only
    /// logs that failure.
    /// </summary>
    static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

    /// <summary>
    /// A request in flight: its packet type, the task that yields the reply body, and the frame it
    /// was sent in.
    /// </summary>
    class Pending
    {
        public PacketType Type;
        public Task<string> Reply;
        public int Frame;
    }

    List<Pending> PendingList = new List<Pending>();

    static GameNetSendWrapperManager _instance = null;
    public static GameNetSendWrapperManager Get
    {
        get
        {
            // Made on first use as a new GameObject carrying this component, so Update runs every
            // frame from then on.
            if (_instance == null)
            {
                GameObject go = new GameObject("GameNetSendWrapperManager");
                _instance = go.AddComponent<GameNetSendWrapperManager>();
            }
            return _instance;
        }
    }

    public static string ServerUrl
    {
        get
        {
            string url = Environment.GetEnvironmentVariable(ServerUrlSetting);
            // Trailing slashes are cut from the setting so the packet name follows a single "/".
            // NetConnetUrl.QueryUrl is used as it stands.
            return string.IsNullOrEmpty(url) ? NetConnetUrl.QueryUrl : url.TrimEnd('/');
        }
    }

    /// <summary>Posts the request; its reply is handed on in a later frame.</summary>
    public void Send(PacketType type, object request)
    {
        // A null request is posted as the empty JSON object "{}".
        string body = JsonConvert.SerializeObject(request ?? new object());
        Pending pending = new Pending();
        pending.Type = type;
        pending.Frame = Time.frameCount;
        // The enum's name is the path: PacketType.REQ_TICK posts to ServerUrl + "/REQ_TICK".
        string url = ServerUrl + "/" + type;
        // Post blocks on the HTTP call, so it runs on a worker thread and never touches Unity
        // objects.
        pending.Reply = Task.Run(() => Post(url, body));
        PendingList.Add(pending);
        // Each Send shows the wait indicator once, and Update hides it once per handled request,
        // so the calls stay paired.
        WaitNetworkManager.Get.Show();
    }

    static string Post(string url, string body)
    {
        HttpResponseMessage response = Http.PostAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).Result;
        // A non-success status throws here. The failure comes back out in Receive, where it is
        // only logged.
        response.EnsureSuccessStatusCode();
        return response.Content.ReadAsStringAsync().Result;
    }

    void Update()
    {
        // Iterates over a copy, because entries are removed in the loop and Receive can call Send
        // (SendTask) to add new ones.
        foreach (Pending pending in PendingList.ToArray())
        {
            // A reply is read no sooner than the frame after its send.
            if (pending.Frame >= Time.frameCount)
                continue;
            // Removed before Receive runs, so a reply whose handling throws out of Update is never
            // handled a second time.
            PendingList.Remove(pending);
            WaitNetworkManager.Get.Hide();
            Receive(pending);
        }
    }

    void Receive(Pending pending)
    {
        JObject reply;
        try
        {
            // GetResult waits until the post has finished, then rethrows its failure. A timeout,
            // an HTTP error or a body that is not JSON all land in the catch.
            reply = JObject.Parse(pending.Reply.GetAwaiter().GetResult());
        }
        catch (Exception e)
        {
            // A failed request is only logged. No box is shown, and nothing else is told.
            Debug.LogError(pending.Type + " failed: " + e.Message);
            return;
        }

        // A reply with no "Result" field counts as a success (0).
        int result = (int?)reply["Result"] ?? 0;
        if (result != 0)
        {
            // shown as the game's own refusals are, in the common message box
            Debug.Log(pending.Type + " refused: " + reply["Message"]);
            // With no message box present, the refusal is only logged.
            if (UCommonMessageBoxTypeA.Get != null)
                UCommonMessageBoxTypeA.Get.SendMsg((string)reply["Message"], UCommonMessageBoxTypeA.eMessageType.Message_OK);
            // a refused claim closed the task view as a taken one does: the task page brings it back
            if (pending.Type == PacketType.REQ_TASK_GET)
                SendTask();
            return;
        }
        // Every successful reply is read as RES_Init, so any player part it carries under those
        // names is applied, whatever the packet. Parts that are missing stay null.
        RES_Init parts = reply.ToObject<RES_Init>();
        Global.PlayerInfo.Apply(parts);
        // The parts are applied first, so the screens refreshed in HandOn see the new values.
        HandOn((string)reply["Packet"], reply, parts);
    }

    /// <summary>Hands a reply to the code that shows its result, then refreshes what its player parts changed.</summary>
    void HandOn(string packet, JObject reply, RES_Init parts)
    {
        Debug.Log("Reply " + packet);
        PlayerInfo player = Global.PlayerInfo;
        // Fetched before the first switch. It may be null, and then only the first switch and the
        // stage handlers run.
        SceneLobby lobby = Global.GetLobbyScene();
        // Runs in any scene: it stores the reply's data where the screens read it.
        switch (packet)
        {
            case "RES_Init":
                GameManager.Get.OnLogin(parts);
                break;
            case "RES_Rank":
                player.SetRankList(reply["RankList"].ToObject<List<JObject>>());
                Global.rewardInfoList = RankRewardInfo.FromRows();
                GameRankDungeonPlayerListManager.Get.RefreshRankData();
                break;
            case "RES_StoreList":
                player.SetStoreList(reply["StoreList"].ToObject<List<int>>());
                break;
            case "RES_SentList":
                player.SetFriends(reply["Friends"].ToObject<List<JObject>>(), reply["InviteFriends"].ToObject<List<JObject>>());
                break;
            case "RES_MessageList":
                player.SetMails(reply["MailList"].ToObject<List<MailData>>());
                break;
            case "RES_DailySign":
                Global.dayRewards = reply["DayRewards"].ToObject<List<DayRewards>>();
                Global.conRewards = reply["ConRewards"].ToObject<List<ConRewards>>();
                // Each of these int casts throws if its field is missing. The exception leaves
                // Update after the pending entry has already been removed.
                Global.signCount = (int)reply["SignCount"];
                Global.day = (int)reply["Day"];
                break;
            case "RES_FriendHelp":
                player.ReqFriends.Add((string)reply["FriendID"]);
                break;
            case "RES_StageStart":
                Global.AttributeInfo.SetStart(reply["Items"].ToObject<List<int>>(), reply["HelpFriend"].ToObject<ClientFriendData>());
                break;
            case "RES_StageResult":
                Global.FinishRewards = reply["Rewards"].ToObject<List<RewardItem>>();
                break;
            case "RES_StageSummonItem":
                // Appends to Global.FinishRewards as it stands, so a list must already be there.
                Global.FinishRewards.Add(reply["Reward"].ToObject<RewardItem>());
                break;
            case "RES_Notice":
                Global.EventRewards = reply["EventRewards"].ToObject<List<RewardData>>();
                break;
            case "RES_Heart":
                ClientFriendData friend = player.GetClientFriendData((string)reply["FriendID"]);
                // A heart for a friend who is not in the list is ignored.
                if (friend != null)
                    friend.HeartSent = true;
                break;
        }
        // These handlers run whether or not there is a lobby. With no lobby, the method ends after
        // them and skips the part refreshes too.
        SceneGame game = Global.GetSceneGame();
        if (game != null && packet == "RES_StageSummon")
            game.OnSummon(reply["SummonItems"].ToObject<List<GameStageSummonItem>>());
        if (game != null && packet == "RES_StageResult")
            game.OnStageResult();
        if (lobby == null)
            return;

        switch (packet)
        {
            case "RES_Tick": lobby.ServerHeartTick((int)reply["NextHeartSec"]); break;
            case "RES_Stage":
                lobby.updateGameSystemLock();
                break;
            case "RES_WorldInfo": lobby.ServerWorldInfo(reply.ToObject<RES_WorldInfo>()); break;
            case "RES_StageRank":
                lobby.ServerStageRank(reply.ToObject<RES_StageRank>());
                GamePlayerListManager.Get.RefreshRankData();
                break;
            // The rank list was stored in the first switch. This case only redraws the lobby's
            // reward.
            case "RES_Rank": lobby.RankDungeonScript.RefreshReward(); break;
            case "RES_StoreList": lobby.StoreListPanelScript.DefaultChangePostion(); break;
            case "RES_SentList":
                lobby.ServerSentList();
                // Runs after the first switch's SetFriends for the same reply.
                lobby.RubyGiftFriendListScript.RubyGiftFriendListListBox.ChangeItemPosition(0, player.FriendInfo.FriendDataList.Count);
                break;
            case "RES_Heart": lobby.ServerSentList(); break;
            case "RES_MessageList": lobby.OnRefreshMessageList(); break;
            case "RES_MessageAccept":
            // Accepting and deleting a message both drop it from the lobby by its ID.
            case "RES_MessageDelete": lobby.DeleteMessage((string)reply["ID"]); break;
            case "RES_Nick": NGUITools.SetActive(lobby.UILobbyRoot.GetComponentInChildren<UNickName>(true).gameObject, false); break;
            case "RES_Notice":
                // the last of the lobby's entry replies is in (today's event rewards with it): its pop-up queue starts
                ShowNotices(lobby, reply);
                PopupManager.Get.ShowPopup();
                break;
            case "RES_DailySign": lobby.OnUpdateDailySign(); break;
            case "RES_TreasureBox": lobby.OpenStoryActStageList(); break;
            // The start items and helper friend were stored in the first switch before the frame
            // changes to the game.
            case "RES_StageStart": GameFrameManager.Get.ChangeFrame(eFrame.FRAME_GAME, eScene.SCENE_LOAD); break;
            case "RES_ActivityPage":
                lobby.taskViewManagerscript.ShowActivity(reply.ToObject<RES_ActivityPage>(), (int)reply["Activity"]);
                break;
            case "RES_TaskGet":
                // Every UTaskLingquOK under the task panel, inactive ones included, is shown with
                // the award.
                foreach (UTaskLingquOK popup in lobby.TaskStagePanel.GetComponentsInChildren<UTaskLingquOK>(true))
                {
                    NGUITools.SetActive(popup.gameObject, true);
                    popup.Init(lobby.taskViewManagerscript.lingquType, (string)reply["Award"]);
                }
                break;
            case "RES_BuyStoreItem": lobby.ServerBuyStoreItem(); break;
            case "RES_CashBuy": lobby.ServerUpdateBuyCrystal(); break;
            case "RES_BuyChar": lobby.ServerBuyChar((int)reply["CharID"]); break;
            case "RES_BuyPet": lobby.ServerBuyPet((int)reply["PetID"], reply["RewardItems"].ToObject<List<RewardItem>>()); break;
            case "RES_UpgradePet": lobby.ServerUpgradePet((int)reply["PetID"]); break;
            case "RES_UpgradeChar":
                lobby.ServerUpgradeChar((int)reply["CharID"], null);
                GameCharacterTutorial.Get.EndTutorial();
                break;
            case "RES_SelectCharacter": lobby.ServerChangeCharacter(); break;
            case "RES_SelectPet": lobby.ServerChangePet(); break;
            case "RES_LotteryRune":
                lobby.ServerLotteryRune((int)reply["BlueRune"], (int)reply["RedRune"], (int)reply["GreenRune"],
                    (int)reply["PurpleRune"], (int)reply["GreyRune"], (int)reply["GoldRune"]);
                break;
            case "RES_UserDetail": lobby.ServerUserDetail(reply.ToObject<RES_UserDetail>()); break;
            case "RES_RankDungeonReward":
                lobby.OpenRankDungeonReward((int)reply["Rank"], (int)reply["Grade"], reply["Rewards"].ToObject<List<SignRewardItem>>());
                break;
            case "RES_WeaponEnchant": lobby.OnServerResultNewWeaponinchant(reply["Weapon"].ToObject<WeaponDetail>()); break;
            case "RES_WeaponRecall": lobby.OnServerResultWeaponRecall(reply["WeaponList"].ToObject<List<int>>()); break;
            case "RES_NewWeaponRecall": lobby.OnServerResultNewWeaponRecall(reply["WeaponList"].ToObject<List<WeaponDetail>>()); break;
            case "RES_SymbolEnchant":
                lobby.OnServerResultSymboInchant((bool)reply["IsSuccess"], (bool)reply["IsSendTicket"], (int)reply["ArtifactID"], (int)reply["OopsPoint"]);
                break;
            case "RES_SymbolRecall": lobby.OnServerResultSymbolRecall((int)reply["ArtifactID"]); break;
            case "RES_NewSymbolRecall": lobby.OnServerResultNewSymbolRecall(reply["Artifact"].ToObject<ArtifactData>()); break;
        }

        // These refreshes run for any packet whose reply carried the part, after that packet's own
        // handling.
        if (parts.UserInfoData != null)
        {
            lobby.ServerUpdateRune();
            GameManager.Get.UpdateTopInfo();
        }
        if (parts.CharInfoData != null)
            lobby.ServerUpdateCharacter();
        if (parts.PetInfoData != null)
            lobby.ServerUpdatePet();
        if (parts.ArtifactInfoData != null)
        {
            lobby.ServerArtifactEquipUpdate();
            lobby.ServerArtifactInvenUpdate();
        }
        if (parts.WeaponInfoData != null)
        {
            lobby.ServerWeaponEquipUpdate();
            lobby.ServerWeaponInvenUpdate();
        }
    }

    /// <summary>
    /// The notices at the lobby's entry: the first notice not seen today, the invite reward the
    /// invited friends reach, today's attendance card until the player has taken it, and the line
    /// notices.
    /// </summary>
    static void ShowNotices(SceneLobby lobby, JObject reply)
    {
        // Only the first notice not seen today is shown (break). A notice counts as seen when its
        // per-user value equals today's date formatted with "d", the current culture's short date.
        // A notice with no stored value is shown.
        foreach (NoticeInfo info in reply["NoticeList"].ToObject<List<NoticeInfo>>())
        {
            if (GameDataSerializeManager.GetStringUserID("NoticeEventPopup" + info.ID) == string.Format("{0:d}", DateTime.Now))
                continue;
            // The true argument finds the popup even while it is inactive. One popup serves every
            // notice.
            UNoticeEvent notice = lobby.UILobbyRoot.GetComponentInChildren<UNoticeEvent>(true);
            NGUITools.SetActive(notice.gameObject, true);
            notice.ShowPopup(info, true);
            break;
        }
        // The reward row is looked up by the invite count itself. With no row for that count, no
        // invite popup is shown.
        DBC_Invitation_Reward inviteReward = DBC_Invitation_Reward.GetById((int)reply["InviteCount"]);
        if (inviteReward != null)
        {
            UNoticeEventInvite invite = lobby.UILobbyRoot.GetComponentInChildren<UNoticeEventInvite>(true);
            NGUITools.SetActive(invite.gameObject, true);
            invite.SetInfo(inviteReward, (int)reply["InviteCount"]);
        }
        if (!(bool)reply["CheckInDone"])
        {
            UNoticeAttendanceCardEvent card = lobby.UILobbyRoot.GetComponentInChildren<UNoticeAttendanceCardEvent>(true);
            NGUITools.SetActive(card.gameObject, true);
            card.SetInfo((int)reply["CheckInResult"], (int)reply["CheckInKeep"]);
        }
        List<LineNotice> lines = reply["LineNotices"].ToObject<List<LineNotice>>();
        // An empty list leaves the broadcast panel as it is.
        if (lines.Count > 0)
        {
            NGUITools.SetActive(lobby.BroadcastMessageListPanel, true);
            lobby.BroadcastMessageListScript.SetInfo(lines);
        }
    }

    public void SendTick() { Send(PacketType.REQ_TICK, null); }
    public void SendStage() { Send(PacketType.REQ_STAGE, null); }
    public void SendMessageCount() { Send(PacketType.REQ_MESSAGE_COUNT, null); }
    public void SendOption() { Send(PacketType.REQ_OPTION, null); }
    public void SendCheck() { Send(PacketType.REQ_CHECK, null); }
    public void SendNotice() { Send(PacketType.REQ_NOTICE, null); }
    public void SendCheckIn() { Send(PacketType.REQ_CHECK_IN, null); }
    /// <summary>
    /// The anonymous objects' member names are the JSON keys, so renaming a member changes what the
    /// server receives.
    /// </summary>
    public void SendWorldInfo(int act) { Send(PacketType.REQ_WORLD_INFO, new { Act = act }); }
    public void SendRank() { Send(PacketType.REQ_RANK, null); }
    public void SendRankDungeonReward() { Send(PacketType.REQ_RANK_DUNGEON_REWARD, null); }
    public void SendStoreList() { Send(PacketType.REQ_STORE_LIST, null); }
    public void SendStageRank(int stageId) { Send(PacketType.REQ_STAGE_RANK, new { StageID = stageId }); }
    public void SendSentList() { Send(PacketType.REQ_SENT_LIST, null); }
    public void SendMessageList() { Send(PacketType.REQ_MESSAGE_LIST, null); }
    public void SendMessageAccept(string id) { Send(PacketType.REQ_MESSAGE_ACCEPT, new { ID = id }); }
    public void SendMessageDelete(string id) { Send(PacketType.REQ_MESSAGE_DELETE, new { ID = id }); }
    public void SendDailySign(int kind, int day) { Send(PacketType.REQ_DAILY_SIGN, new { Kind = kind, Day = day }); }
    public void SendTask() { Send(PacketType.REQ_TASK, null); }
    public void SendTaskGet(int kind, int id) { Send(PacketType.REQ_TASK_GET, new { Kind = kind, ID = id }); }
    /// <summary>
    /// These keys go out in lower case, exactly as written.
    /// </summary>
    public void SendBuyGift(int goodsId, string ssid, string pbid) { Send(PacketType.REQ_BUY_GIFT, new { goods = goodsId, ssid = ssid, pbid = pbid }); }
    /// <summary>A gem purchase (goods type 2) carries the friend it is a gift for, if any.</summary>
    public void SendCashBuy(REQ_CashBuy request)
    {
        // The friend id is read at send time and overwrites what the request held. Other goods
        // types go out as given.
        if (request.GoodsType == 2)
            request.FriendID = Global.PlayerInfo.GiftFriendID;
        Send(PacketType.REQ_CASH_BUY, request);
    }
    public void SendBuyHeart(int storeId) { Send(PacketType.REQ_BUY_HEART, new { StoreID = storeId }); }
    public void SendBuyStoreItem(int itemId) { Send(PacketType.REQ_BUY_STORE_ITEM, new { ItemID = itemId }); }
    public void SendBuyCharacter(int itemId) { Send(PacketType.REQ_BUY_CHARACTER, new { ItemID = itemId }); }
    public void SendBuyPet(int itemId, bool changePrice) { Send(PacketType.REQ_BUY_PET, new { ItemID = itemId, ChangePrice = changePrice }); }
    public void SendUpgradePet(int petId, int side) { Send(PacketType.REQ_UPGRADE_PET, new { PetID = petId, Side = side }); }
    public void SendUpgradeChar(int charId) { Send(PacketType.REQ_UPGRADE_CHAR, new { CharID = charId }); }
    public void SendSelectCharacter(int charId) { Send(PacketType.REQ_SELECT_CHARACTER, new { CharID = charId }); }
    public void SendSelectPet(int petId) { Send(PacketType.REQ_SELECT_PET, new { PetID = petId }); }
    public void SendEquipWeapon(int charId, ulong weaponUid) { Send(PacketType.REQ_EQUIP_WEAPON, new { CharID = charId, UID = weaponUid }); }
    public void SendWeaponEnchant(ulong weaponUid, ulong materialUid) { Send(PacketType.REQ_WEAPON_ENCHANT, new { UID = weaponUid, MaterialUID = materialUid }); }
    public void SendWeaponRecall(int weaponType) { Send(PacketType.REQ_WEAPON_RECALL, new { Type = weaponType }); }
    public void SendEquipSymbol(int slotNum, ulong symbolUid) { Send(PacketType.REQ_EQUIP_SYMBOL, new { SlotNum = slotNum, UID = symbolUid }); }
    public void SendSymbolEnchant(ulong symbolUid) { Send(PacketType.REQ_SYMBOL_ENCHANT, new { UID = symbolUid }); }
    public void SendSymbolRecall(ulong symbolUid) { Send(PacketType.REQ_SYMBOL_RECALL, new { UID = symbolUid }); }
    public void SendHeart(string friendId) { Send(PacketType.REQ_HEART, new { FriendID = friendId }); }
    public void SendRequest(string friendId) { Send(PacketType.REQ_REQUEST, new { FriendID = friendId }); }
    /// <summary>
    /// The caller picks the packet type, so one body serves several unlock requests.
    /// </summary>
    public void SendStageUnLock(PacketType type, int stageId, string friendId) { Send(type, new { StageID = stageId, FriendID = friendId }); }
    public void SendUserDetail(string friendId) { Send(PacketType.REQ_USER_DETAIL, new { FriendID = friendId }); }
    public void SendCoupon(string code) { Send(PacketType.REQ_COUPON, new { Code = code }); }
    public void SendNick(string nickName) { Send(PacketType.REQ_NICK, new { NickName = nickName }); }
    public void SendReview() { Send(PacketType.REQ_REVIEW, null); }
    public void SendRelay() { Send(PacketType.REQ_RELAY, null); }
    /// <summary>A stage's start, with the ready-store items (Attribute_StoreItem IDs) taken in.</summary>
    public void SendStageStart(int stageId, List<int> items) { Send(PacketType.REQ_STAGE_START, new { StageID = stageId, Items = items }); }
    /// <summary>A stage's end: cleared or not, its score, gold, stars, runes (count by rune type) and keys.</summary>
    public void SendStageResult(int stageId, bool clear, int score, int gold, int star, Dictionary<int, int> runes, int keys)
    {
        // Runes go out as a JSON object with string keys: {1: 3, 4: 1} is sent as {"1":3,"4":1}.
        Send(PacketType.REQ_STAGE_RESULT, new { StageID = stageId, Clear = clear, Score = score, Gold = gold, Star = star, Runes = runes, Keys = keys });
    }
}
