// Stand-in for the game server (not the real one): an HttpListener on a loopback port that keeps
// one player in memory, seeded from player.json, and answers each request the client posts to
// "/<PacketType>" with the reply the client reads, computed from the request, that player and the
// design rows. It stands in for billing too: a purchase paid with real money is answered as not
// paid unless a test's own call has set CashPaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Protocol;

public class GameServer {
	public const int Ok = 0, NotEnough = 1, NotPaid = 2, Unknown = 3;
	const int RealMoneyItem = 3004;
	/// <summary>The symbol slots a player has; the oops points for which a failed molder sends a summon key.</summary>
	const int SymbolSlots = 3, OopsTicket = 100;
	/// <summary>Seconds before a friend can be teased again, as the client's friend profile waits.</summary>
	const int TeaseDelay = 60;
	/// <summary>The hearts the heart clock fills up to.</summary>
	const int MaxHeart = 5;

	readonly HttpListener listener = new HttpListener();

	public string Url { get; private set; }
	public StandInPlayer Player { get; private set; }
	readonly Random random = new Random();
	/// <summary>The requests received, by packet name, in order.</summary>
	public readonly List<string> Requests = new List<string>();
	/// <summary>Whether real-money purchases are paid; only a test sets it.</summary>
	public bool CashPaid { get; set; }

	static void Main(string[] args) {
		GameServer server = Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine("Game server stand-in at " + server.Url);
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>The setting that names another player file than player.json, so a run can try another player.</summary>
	public const string PlayerFileSetting = "GAME_SERVER_PLAYER";

	/// <summary>Starts on a loopback port (a free one for 0), with the player of player.json or of the setting's file.</summary>
	public static GameServer Start(int port = 0) {
		if (port == 0) {
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Global.InitLocalDesignTable();
		GameServer server = new GameServer();
		string file = Environment.GetEnvironmentVariable(PlayerFileSetting);
		server.Player = JsonConvert.DeserializeObject<StandInPlayer>(File.ReadAllText(string.IsNullOrEmpty(file) ? Path.Combine(AppContext.BaseDirectory, "player.json") : file));
		server.Url = "http://127.0.0.1:" + port;
		server.listener.Prefixes.Add(server.Url + "/");
		server.listener.Start();
		new Thread(server.Serve) { IsBackground = true }.Start();
		return server;
	}

	public void Stop() {
		listener.Close();
	}

	void Serve() {
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch (HttpListenerException) {
				return;
			} catch (ObjectDisposedException) {
				return;
			}
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			JObject reply;
			lock (this) {
				Requests.Add(context.Request.Url.AbsolutePath.Trim('/'));
				try {
					reply = Answer(context.Request.Url.AbsolutePath.Trim('/'), string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body));
				} catch (Exception e) {
					reply = Fail(Unknown, e.Message);
				}
			}
			byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
			try {
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			} catch (ObjectDisposedException) {
				return; // stopped while answering
			}
		}
	}

	JObject Answer(string packet, JObject request) {
		PacketType type;
		if (!Enum.TryParse(packet, out type))
			return Fail(Unknown, "unknown request " + packet);
		UserInfo user = Player.UserInfoData;
		switch (type) {
		case PacketType.REQ_INIT:
			JObject init = JObject.FromObject(Player);
			foreach (string own in new[] { "Friends", "InviteFriends", "StageScores", "RankScore", "Mails", "Coupons", "Notices", "LineNotices", "InviteCount", "CheckInResult", "SignCount", "TakenStreaks", "ActivityPoint", "ActivityTaken", "SummonItems", "RankRewardTaken", "OopsPoint", "SummonKeys", "HelpFriends", "EventRewards" })
				init.Remove(own);
			return Reply("RES_Init", init);
		case PacketType.REQ_TICK:
			return Tick();
		case PacketType.REQ_STAGE:
			return Reply("RES_Stage", new JObject { ["StageList"] = JArray.FromObject(Player.StageList) });
		case PacketType.REQ_WORLD_INFO:
			return WorldInfo((int)request["Act"]);
		case PacketType.REQ_STAGE_RANK:
			return StageRank((int)request["StageID"]);
		case PacketType.REQ_RANK:
			return Reply("RES_Rank", new JObject { ["RankList"] = JArray.FromObject(RankList()) });
		case PacketType.REQ_RANK_DUNGEON_REWARD:
			return RankDungeonReward();
		case PacketType.REQ_STORE_LIST:
			return Reply("RES_StoreList", new JObject { ["StoreList"] = JArray.FromObject(DBC_Store_List.Select(row => row.Enable).ConvertAll(row => row.ID)) });
		case PacketType.REQ_SENT_LIST:
			JArray friends = JArray.FromObject(Player.Friends);
			foreach (JObject friend in friends)
				friend["HeartSent"] = Recent(Player.Friends.Find(f => f.ID == (string)friend["ID"]), PacketType.REQ_HEART);
			return Reply("RES_SentList", new JObject { ["Friends"] = friends, ["InviteFriends"] = JArray.FromObject(Player.InviteFriends) });
		case PacketType.REQ_USER_DETAIL:
			return UserDetail((string)request["FriendID"]);
		case PacketType.REQ_HEART:
			return FriendAction("RES_Heart", type, (string)request["FriendID"]);
		case PacketType.REQ_REQUEST:
			return FriendAction("RES_Request", type, (string)request["FriendID"]);
		case PacketType.REQ_MESSAGE_LIST:
			return Reply("RES_MessageList", new JObject { ["MailList"] = JArray.FromObject(Player.Mails) });
		case PacketType.REQ_MESSAGE_COUNT:
			return Reply("RES_MessageCount", new JObject { ["Count"] = Player.Mails.Count });
		case PacketType.REQ_MESSAGE_ACCEPT:
		case PacketType.REQ_MESSAGE_DELETE:
			return TakeMail((string)request["ID"], type == PacketType.REQ_MESSAGE_ACCEPT);
		case PacketType.REQ_OPTION:
			if (request["OptionInfoData"] != null)
				Player.OptionInfoData = request["OptionInfoData"].ToObject<OptionInfo>();
			return Reply("RES_Option", new JObject { ["OptionInfoData"] = JObject.FromObject(Player.OptionInfoData ?? new OptionInfo()) });
		case PacketType.REQ_CHECK:
			return Reply("RES_Check", new JObject { ["UserInfoData"] = JObject.FromObject(user) });
		case PacketType.REQ_NOTICE:
			return Notices();
		case PacketType.REQ_CHECK_IN:
			return CheckIn();
		case PacketType.REQ_REVIEW:
			if (user.IsRewardReview)
				return Fail(Unknown, "already reviewed");
			user.IsRewardReview = true;
			return Reply("RES_Review", new JObject { ["UserInfoData"] = JObject.FromObject(user) });
		case PacketType.REQ_RELAY:
			if (!CashPaid)
				return Fail(NotPaid, "not paid");
			user.relayNum++;
			return Reply("RES_Relay", new JObject { ["UserInfoData"] = JObject.FromObject(user) });
		case PacketType.REQ_DAILY_SIGN:
			return DailySign((int)request["Kind"], (int)request["Day"]);
		case PacketType.REQ_BUY_HEART:
			return BuyStoreGoods("RES_BuyHeart", (int)request["StoreID"]);
		case PacketType.REQ_CASH_BUY:
			return CashBuy((int)request["goods"], (string)request["FriendID"]);
		case PacketType.REQ_BUY_GIFT:
			return BuyPack((int)request["goods"]);
		case PacketType.REQ_BUY_STORE_ITEM:
			return BuyStoreItem((int)request["ItemID"]);
		case PacketType.REQ_BUY_CHARACTER:
			return BuyCharacter((int)request["ItemID"]);
		case PacketType.REQ_BUY_PET:
			return BuyPet((int)request["ItemID"], (bool)request["ChangePrice"]);
		case PacketType.REQ_UPGRADE_PET:
			return UpgradePet((int)request["PetID"], (int)request["Side"]);
		case PacketType.REQ_UPGRADE_CHAR:
			return UpgradeChar((int)request["CharID"]);
		case PacketType.REQ_SELECT_CHARACTER:
			if (!Player.CharInfoData.CharDataList.ContainsKey((int)request["CharID"]))
				return Fail(Unknown, "character not owned");
			Player.CharInfoData.EquipCharacterID = (int)request["CharID"];
			return Reply("RES_SelectCharacter", new JObject { ["CharInfoData"] = JObject.FromObject(Player.CharInfoData) });
		case PacketType.REQ_SELECT_PET:
			if (!Player.PetInfoData.PetDataList.Exists(p => p.ID == (int)request["PetID"]))
				return Fail(Unknown, "pet not owned");
			Player.PetInfoData.EquipPetID = (int)request["PetID"];
			return Reply("RES_SelectPet", new JObject { ["PetInfoData"] = JObject.FromObject(Player.PetInfoData) });
		case PacketType.REQ_EQUIP_WEAPON:
			return EquipWeapon((int)request["CharID"], (ulong)request["UID"]);
		case PacketType.REQ_WEAPON_ENCHANT:
			return WeaponEnchant((ulong)request["UID"], (ulong)request["MaterialUID"]);
		case PacketType.REQ_WEAPON_RECALL:
			return WeaponRecall((int)request["Type"]);
		case PacketType.REQ_EQUIP_SYMBOL:
			return EquipSymbol((int)request["SlotNum"], (ulong)request["UID"]);
		case PacketType.REQ_SYMBOL_ENCHANT:
			return SymbolEnchant((ulong)request["UID"]);
		case PacketType.REQ_SYMBOL_RECALL:
			return SymbolRecall((ulong)request["UID"]);
		case PacketType.REQ_LOTTERY_RUNE:
			return LotteryRune((int)request["LotteryID"]);
		case PacketType.REQ_SAVE_FRIEND_HELP:
			// a help request taken saves the friend as the helper of that stage
			JObject help = FriendAction("RES_FriendHelp", type, (string)request["FriendID"]);
			if ((int)help["Result"] == Ok)
				Player.HelpFriends[(int)request["StageID"]] = (string)request["FriendID"];
			return help;
		case PacketType.REQ_TASK:
			return Reply("RES_ActivityPage", new JObject {
				["ActivitiesSum"] = JArray.FromObject(DBC_ActivitySum.Select().ConvertAll(a => new ActivitySumData { ActivityId = a.ID, HasGet = Player.ActivityTaken.Contains(a.ID) })),
				["Activity"] = Player.ActivityPoint });
		case PacketType.REQ_TASK_GET:
			return TaskGet((int)request["ID"]);
		case PacketType.REQ_NICK:
			string nick = (string)request["NickName"];
			if (string.IsNullOrEmpty(nick) || DBC_Forbidden_List.Select().Exists(f => !string.IsNullOrEmpty(f.FoName) && nick.Contains(f.FoName)))
				return Fail(Unknown, "nickname not allowed");
			Player.UserInfoData.NickName = nick;
			return Reply("RES_Nick", new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
		case PacketType.REQ_COUPON:
			return RedeemCoupon((string)request["Code"]);
		case PacketType.REQ_STAGE_START:
			return StageStart((int)request["StageID"], request["Items"].ToObject<List<int>>());
		case PacketType.REQ_STAGE_RESULT:
			return StageResult(request);
		case PacketType.REQ_STAGE_SUMMON:
			if (Player.SummonKeys <= 0)
				return Fail(Unknown, "no key left");
			Player.SummonKeys--;
			return StageSummon();
		case PacketType.REQ_STAGE_SUMMON_ITEM:
			return StageSummonItem();
		case PacketType.REQ_TREASURE_BOX:
			return Reply("RES_TreasureBox", new JObject { ["TreasureData"] = JArray.FromObject(Player.TreasureData ?? new List<TreasureData>()) });
		default:
			return Fail(Unknown, "unknown request " + type);
		}
	}

	/// <summary>Whether the player sent the friend that request within its delay (a help request stands for good).</summary>
	bool Recent(Friend friend, PacketType type) {
		DateTime sent;
		double delay = type == PacketType.REQ_HEART ? Player.HeartSendDelay : type == PacketType.REQ_REQUEST ? TeaseDelay : double.MaxValue;
		return friend != null && friend.Sent.TryGetValue(type.ToString(), out sent) && (DateTime.Now - sent).TotalSeconds < delay;
	}

	/// <summary>A heart, a tease or a help request to a friend: recorded with its time, refused when repeated within its delay.</summary>
	JObject FriendAction(string reply, PacketType type, string friendId) {
		Friend friend = Player.Friends.Find(f => f.ID == friendId);
		if (friend == null)
			return Fail(Unknown, "no such friend");
		if (Recent(friend, type))
			return Fail(Unknown, "already sent to " + friend.Name);
		friend.Sent[type.ToString()] = DateTime.Now;
		return Reply(reply, new JObject { ["FriendID"] = friendId });
	}

	/// <summary>A friend's profile: the best score, the characters held and whether crystals can be gifted.</summary>
	JObject UserDetail(string friendId) {
		Friend friend = Player.Friends.Find(f => f.ID == friendId);
		if (friend == null)
			return Fail(Unknown, "no such friend");
		int best = 0;
		foreach (int score in friend.StageScores.Values)
			best = Math.Max(best, score);
		return Reply("RES_UserDetail", new JObject {
			["HelloGhostID"] = friend.ID, ["GiftCrystal"] = Player.GiftEnable && friend.SupportedDevice, ["HighScore"] = best, ["CharacterCount"] = friend.CharacterCount });
	}

	/// <summary>A mail taken out of the box: accepted, its item is added first.</summary>
	JObject TakeMail(string id, bool accept) {
		MailData mail = Player.Mails.Find(m => m.ID == id);
		if (mail == null)
			return Fail(Unknown, "no such mail");
		Player.Mails.Remove(mail);
		if (accept)
			AddGoods(mail.ItemID, mail.Count);
		return Reply(accept ? "RES_MessageAccept" : "RES_MessageDelete", new JObject { ["ID"] = id, ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>A coupon of the player's, by its code: its item added, once.</summary>
	JObject RedeemCoupon(string code) {
		Coupon coupon = Player.Coupons.Find(c => string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase));
		if (coupon == null)
			return Fail(Unknown, "no such coupon");
		if (coupon.Used)
			return Fail(Unknown, "coupon already used");
		coupon.Used = true;
		AddGoods(coupon.ItemID, coupon.Count);
		return Reply("RES_Coupon", new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>
	/// The lobby's notices: the notices, the line notices, the friends invited and, until the player
	/// has checked in today, the day of the streak and the card drawn for it; today's event rewards
	/// (the player file's of today's event), given once.
	/// </summary>
	JObject Notices() {
		UserInfo user = Player.UserInfoData;
		if (!user.CheckInDone && Player.CheckInResult < 0)
			Player.CheckInResult = random.Next(2);
		List<RewardData> eventRewards = Player.IsDoneDailyEvent ? new List<RewardData>() : Player.EventRewards.FindAll(r => r.EventType == Player.DailyEvent);
		foreach (RewardData reward in eventRewards) {
			Player.IsDoneDailyEvent = true;
			foreach (RewardItem item in reward.Items)
				Add(item.ItemType, item.Count);
		}
		return Reply("RES_Notice", new JObject {
			["NoticeList"] = JArray.FromObject(Player.Notices), ["LineNotices"] = JArray.FromObject(Player.LineNotices),
			["InviteCount"] = Player.InviteCount, ["CheckInDone"] = user.CheckInDone,
			["CheckInResult"] = Player.CheckInResult, ["CheckInKeep"] = user.CheckInKeep % 7 + 1,
			["EventRewards"] = JArray.FromObject(eventRewards), ["UserInfoData"] = JObject.FromObject(user) });
	}

	/// <summary>Today's attendance card taken: the day's reward of the card drawn (Daily_Present), once a day.</summary>
	JObject CheckIn() {
		UserInfo user = Player.UserInfoData;
		if (user.CheckInDone || Player.CheckInResult < 0)
			return Fail(Unknown, "already checked in today");
		int day = user.CheckInKeep % 7 + 1, cardType = Player.CheckInResult == 1 ? 2 : 1;
		DBC_Daily_Present reward = DBC_Daily_Present.First(d => d.Daily_Count == day && d.CardType == cardType);
		user.CheckInDone = true;
		user.CheckInKeep = day;
		Player.CheckInResult = -1;
		if (reward != null) {
			AddGoods(reward.ItemID01, reward.Count01);
			AddGoods(reward.ItemID02, reward.Count02);
		}
		return Reply("RES_CheckIn", new JObject { ["UserInfoData"] = JObject.FromObject(user) });
	}

	/// <summary>The highest level the player and each friend reached in an act.</summary>
	JObject WorldInfo(int act) {
		List<KeyValuePair<string, int>> info = new List<KeyValuePair<string, int>>();
		info.Add(new KeyValuePair<string, int>(Player.UserInfoData.ID, HighestLevel(Player.StageScores, act)));
		foreach (Friend friend in Player.Friends)
			info.Add(new KeyValuePair<string, int>(friend.ID, HighestLevel(friend.StageScores, act)));
		return Reply("RES_WorldInfo", new JObject { ["WorldInfo"] = JArray.FromObject(info) });
	}

	static int HighestLevel(Dictionary<int, int> scores, int act) {
		int level = 0;
		foreach (int stageId in scores.Keys) {
			DBC_Attribute_Stage stage = DBC_Attribute_Stage.GetById(stageId);
			if (stage != null && stage.WorldID == act)
				level = Math.Max(level, stage.Map_Level);
		}
		return level;
	}

	/// <summary>The best scores on a stage of the player and of the friends who played it.</summary>
	JObject StageRank(int stageId) {
		List<StageScore> scores = new List<StageScore>();
		int score;
		if (Player.StageScores.TryGetValue(stageId, out score))
			scores.Add(new StageScore { HelloGhostID = Player.UserInfoData.ID, Score = score });
		foreach (Friend friend in Player.Friends) {
			if (friend.StageScores.TryGetValue(stageId, out score))
				scores.Add(new StageScore { HelloGhostID = friend.ID, Score = score });
		}
		return Reply("RES_StageRank", new JObject { ["Scores"] = JArray.FromObject(scores) });
	}

	/// <summary>The ranked dungeon's scores: the player's and the friends'.</summary>
	List<Friend> RankList() {
		List<Friend> list = new List<Friend>(Player.Friends);
		list.Add(new Friend { ID = Player.UserInfoData.ID, Name = Player.UserInfoData.NickName, RankScore = Player.RankScore, CurrentChar = Player.CharInfoData.EquipCharacterID });
		return list;
	}

	/// <summary>
	/// The reward of the player's rank among the ranked list (by score), once: the Ranking_Reward
	/// bracket's items. The client adds the currencies itself (URankDungeonReward), so the reply
	/// carries no player data.
	/// </summary>
	JObject RankDungeonReward() {
		int rank = 1 + Player.Friends.FindAll(f => f.RankScore > Player.RankScore).Count;
		RankRewardInfo bracket = RankRewardInfo.FromRows().Find(b => b.levelMin <= rank && rank <= b.levelMax);
		if (bracket == null || Player.RankRewardTaken)
			return Fail(Unknown, bracket == null ? "no reward for rank " + rank : "reward already taken");
		Player.RankRewardTaken = true;
		foreach (SignRewardItem item in bracket.rewardList)
			AddGoods(item.RewardItemId, item.RewardItemCount);
		return Reply("RES_RankDungeonReward", new JObject { ["Rank"] = rank, ["Grade"] = bracket.ID, ["Rewards"] = JArray.FromObject(bracket.rewardList) });
	}

	/// <summary>
	/// Kind 0 signs today in (once a day: its reward is added) and answers the calendar; kind 2
	/// takes the streak bonus of that many days, when the streak has reached it.
	/// </summary>
	JObject DailySign(int kind, int day) {
		List<DBC_Daily_Present> days = DBC_Daily_Present.Select(d => d.CardType == 1);
		if (kind == 0 && !Player.IsTodaySign) {
			Player.IsTodaySign = true;
			Player.SignCount++;
			DBC_Daily_Present today = days.Find(d => d.Daily_Count == (Player.SignCount - 1) % days.Count + 1);
			if (today != null) {
				AddGoods(today.ItemID01, today.Count01);
				AddGoods(today.ItemID02, today.Count02);
			}
		} else if (kind == 2) {
			DBC_Daily_Present bonus = DBC_Daily_Present.First(d => d.CardType == 3 && d.Daily_Count == day);
			if (bonus == null || Player.SignCount < Math.Min(day, days.Count) || Player.TakenStreaks.Contains(day))
				return Fail(Unknown, "streak bonus not due");
			Player.TakenStreaks.Add(day);
			AddGoods(bonus.ItemID01, bonus.Count01);
			AddGoods(bonus.ItemID02, bonus.Count02);
		}
		int todayIndex = (Math.Max(Player.SignCount, 1) - 1) % Math.Max(days.Count, 1) + 1;
		JArray dayRewards = new JArray();
		foreach (DBC_Daily_Present d in days)
			dayRewards.Add(new JObject { ["day"] = d.Daily_Count, ["isDraw"] = d.Daily_Count <= todayIndex && Player.IsTodaySign, ["rewards"] = Rewards(d) });
		JArray conRewards = new JArray();
		foreach (DBC_Daily_Present d in DBC_Daily_Present.Select(d => d.CardType == 3))
			conRewards.Add(new JObject { ["dayCount"] = d.Daily_Count, ["isDraw"] = Player.TakenStreaks.Contains(d.Daily_Count), ["rewards"] = Rewards(d) });
		return Reply("RES_DailySign", new JObject {
			["DayRewards"] = dayRewards, ["ConRewards"] = conRewards, ["SignCount"] = Player.SignCount, ["Day"] = todayIndex,
			["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	static JArray Rewards(DBC_Daily_Present row) {
		JArray rewards = new JArray();
		foreach (int[] item in new[] { new[] { row.ItemID01, row.Count01 }, new[] { row.ItemID02, row.Count02 } }) {
			DBC_Item dbItem = DBC_Item.GetById(item[0]);
			if (dbItem != null)
				rewards.Add(new JObject { ["RewardType"] = dbItem.Item_Type, ["RewardItemId"] = item[0], ["RewardItemCount"] = item[1] });
		}
		return rewards;
	}

	/// <summary>
	/// The heart clock: below MaxHeart, a heart comes back every HeartRefresh seconds from
	/// HeartUseTime (the clock starts at the first tick that finds it unset); NextHeartSec is the
	/// time to the next one, none (0) at full hearts.
	/// </summary>
	JObject Tick() {
		UserInfo user = Player.UserInfoData;
		if (user.Heart < MaxHeart && Player.HeartRefresh > 0) {
			if (user.HeartUseTime == DateTime.MinValue)
				user.HeartUseTime = DateTime.Now;
			int due = Math.Min((int)((DateTime.Now - user.HeartUseTime).TotalSeconds / Player.HeartRefresh), MaxHeart - user.Heart);
			user.Heart += due;
			user.HeartUseTime = user.HeartUseTime.AddSeconds(due * Player.HeartRefresh);
			Player.NextHeartSec = Player.HeartRefresh - (int)(DateTime.Now - user.HeartUseTime).TotalSeconds;
		}
		return Reply("RES_Tick", new JObject { ["NextHeartSec"] = user.Heart < MaxHeart ? Player.NextHeartSec : 0, ["UserInfoData"] = JObject.FromObject(user) });
	}

	/// <summary>
	/// A stage started: a heart spent (the heart clock starts when they were full) and one of each
	/// ready-store item taken in; the friend saved to help on that stage comes with the reply.
	/// </summary>
	JObject StageStart(int stageId, List<int> items) {
		UserInfo user = Player.UserInfoData;
		if (DBC_Attribute_Stage.GetById(stageId) == null)
			return Fail(Unknown, "no stage " + stageId);
		if (user.Heart <= 0)
			return Fail(NotEnough, "no heart left");
		if (items.Exists(id => AddStoreItem(id, 0) < items.FindAll(i => i == id).Count))
			return Fail(NotEnough, "not enough items");
		if (user.Heart >= MaxHeart)
			user.HeartUseTime = DateTime.Now;
		user.Heart--;
		items.ForEach(id => AddStoreItem(id, -1));
		string helper;
		Friend friend = Player.HelpFriends.TryGetValue(stageId, out helper) ? Player.Friends.Find(f => f.ID == helper) : null;
		return Reply("RES_StageStart", new JObject {
			["Items"] = JArray.FromObject(items), ["UserInfoData"] = JObject.FromObject(user),
			["HelpFriend"] = friend == null ? null : new JObject { ["FriendID"] = friend.ID, ["szName"] = friend.Name, ["CurrentChar"] = friend.CurrentChar } });
	}

	/// <summary>
	/// A stage's end: its gold and runes are added and are the rewards; a clear goes into the stage
	/// list (the most stars kept) with the best score, and its keys are what the summons after it
	/// may spend.
	/// </summary>
	JObject StageResult(JObject request) {
		int stageId = (int)request["StageID"], score = (int)request["Score"], gold = (int)request["Gold"];
		bool clear = (bool)request["Clear"];
		if (DBC_Attribute_Stage.GetById(stageId) == null)
			return Fail(Unknown, "no stage " + stageId);
		List<RewardItem> rewards = new List<RewardItem>();
		if (gold > 0)
			rewards.Add(new RewardItem { ItemType = Type_Item.Gold, ItemID = ItemOf(Type_Item.Gold), Count = gold });
		foreach (KeyValuePair<int, int> rune in request["Runes"].ToObject<Dictionary<int, int>>())
			rewards.Add(new RewardItem { ItemType = (Type_Item)rune.Key, ItemID = ItemOf((Type_Item)rune.Key), Count = rune.Value });
		rewards.ForEach(r => Add(r.ItemType, r.Count));
		Player.SummonKeys = clear ? (int)request["Keys"] : 0;
		if (clear) {
			Protocol.StageData cleared = Player.StageList.Find(s => s.StageID == stageId);
			if (cleared == null)
				Player.StageList.Add(cleared = new Protocol.StageData { StageID = stageId });
			cleared.Star = Math.Max(cleared.Star, (int)request["Star"]);
			int best;
			Player.StageScores.TryGetValue(stageId, out best);
			Player.StageScores[stageId] = Math.Max(best, score);
		}
		return Reply("RES_StageResult", new JObject {
			["Rewards"] = JArray.FromObject(rewards), ["UserInfoData"] = JObject.FromObject(Player.UserInfoData), ["StageList"] = JArray.FromObject(Player.StageList) });
	}

	/// <summary>The item row of that kind (the first), as rewards name it; 0 for none.</summary>
	static int ItemOf(Type_Item kind) {
		DBC_Item row = DBC_Item.First(i => i.Item_Type == (int)kind);
		return row != null ? row.ID : 0;
	}

	/// <summary>A post-stage summon: three different weapons drawn from the gold lottery rows by their chances.</summary>
	JObject StageSummon() {
		List<DBC_Weapon_lottery_Gold> rows = DBC_Weapon_lottery_Gold.Select();
		Player.SummonItems = new List<GameStageSummonItem>();
		for (int i = 0; i < 3 && rows.Count > 0; i++) {
			int total = 0;
			rows.ForEach(r => total += r.Chance);
			int pick = random.Next(total);
			DBC_Weapon_lottery_Gold row = rows.Find(r => (pick -= r.Chance) < 0);
			rows.Remove(row);
			Player.SummonItems.Add(new GameStageSummonItem { WeaponID = row.Weapon_id });
		}
		return Reply("RES_StageSummon", new JObject { ["SummonItems"] = JArray.FromObject(Player.SummonItems) });
	}

	/// <summary>A summon card or box opened: the next item of the summon is the player's.</summary>
	JObject StageSummonItem() {
		if (Player.SummonItems.Count == 0)
			return Fail(Unknown, "no summon");
		GameStageSummonItem item = Player.SummonItems[0];
		Player.SummonItems.RemoveAt(0);
		if (item.WeaponID != 0)
			AddWeapon(item.WeaponID);
		Player.UserInfoData.Gold += item.Gold;
		RewardItem reward = item.WeaponID != 0 ? new RewardItem { ItemType = Type_Item.Weapon, ItemID = item.WeaponID, Count = 1 }
			: new RewardItem { ItemType = Type_Item.Gold, ItemID = ItemOf(Type_Item.Gold), Count = item.Gold };
		return Reply("RES_StageSummonItem", new JObject { ["Reward"] = JObject.FromObject(reward),
			["UserInfoData"] = JObject.FromObject(Player.UserInfoData), ["WeaponInfoData"] = JObject.FromObject(Player.WeaponInfoData) });
	}

	/// <summary>An activity milestone's award ("type,id,count;..."), once, when the player's activity points reach it.</summary>
	JObject TaskGet(int activityId) {
		DBC_ActivitySum activity = DBC_ActivitySum.GetById(activityId);
		if (activity == null || Player.ActivityPoint < activity.Need_Activity || Player.ActivityTaken.Contains(activityId))
			return Fail(Unknown, "milestone not due");
		Player.ActivityTaken.Add(activityId);
		foreach (string award in activity.award.Split(';')) {
			string[] item = award.Split(',');
			if (int.Parse(item[0]) == (int)Type_Item.Weapon)
				AddWeapon(int.Parse(item[1]));
			else
				AddGoods(int.Parse(item[0]), int.Parse(item[2]), true);
		}
		return Reply("RES_TaskGet", new JObject {
			["Award"] = activity.award, ["UserInfoData"] = JObject.FromObject(Player.UserInfoData), ["WeaponInfoData"] = JObject.FromObject(Player.WeaponInfoData) });
	}

	/// <summary>A Store_List row: its price is taken (or, for real money, billed) and its goods added.</summary>
	JObject BuyStoreGoods(string reply, int storeId) {
		DBC_Store_List row = DBC_Store_List.GetById(storeId);
		if (row == null)
			return Fail(Unknown, "no store item " + storeId);
		if (row.Price_Type == RealMoneyItem) {
			if (!CashPaid)
				return Fail(NotPaid, "not paid");
		} else if (!Pay(row.Price_Type, (int)row.Price)) {
			return Fail(NotEnough, "not enough");
		}
		AddGoods(row.ItemID01, row.Count01);
		AddGoods(row.ItemID02, row.Count02);
		AddGoods(row.ItemID03, row.Count03);
		return Reply(reply, new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>
	/// A Store_List row bought with real money: billed only when a test's own call set CashPaid, then
	/// its goods go to the player or, for a gift, to the friend named.
	/// </summary>
	JObject CashBuy(int storeId, string friendId) {
		DBC_Store_List row = DBC_Store_List.GetById(storeId);
		Friend friend = Player.Friends.Find(f => f.ID == friendId);
		if (row == null || (friendId != null && friend == null))
			return Fail(Unknown, "no store item " + storeId + " for " + friendId);
		if (!CashPaid)
			return Fail(NotPaid, "not paid");
		UserInfo to = friend != null ? friend.Received : Player.UserInfoData;
		AddGoods(row.ItemID01, row.Count01, false, to);
		AddGoods(row.ItemID02, row.Count02, false, to);
		AddGoods(row.ItemID03, row.Count03, false, to);
		return Reply("RES_CashBuy", new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>An event pack by its number (StoreEvent_List), bought with real money: billed only when CashPaid.</summary>
	JObject BuyPack(int packId) {
		DBC_StoreEvent_List pack = DBC_StoreEvent_List.GetById(packId);
		if (pack == null)
			return Fail(Unknown, "no pack " + packId);
		if (!CashPaid)
			return Fail(NotPaid, "not paid");
		AddGoods(pack.ItemID01, pack.Count01);
		AddGoods(pack.ItemID02, pack.Count02);
		AddGoods(pack.ItemID03, pack.Count03);
		AddGoods(pack.ItemID04, pack.Count04);
		return Reply("RES_CashBuy", new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>A consumable of the ready store: its price taken, one more owned.</summary>
	JObject BuyStoreItem(int itemId) {
		DBC_Attribute_StoreItem row = DBC_Attribute_StoreItem.First(s => s.ItemID == itemId);
		if (row == null)
			return Fail(Unknown, "no store item " + itemId);
		if (!Pay(row.Price_Type, row.Price))
			return Fail(NotEnough, "not enough");
		AddStoreItem(row.ID, 1);
		return Reply("RES_BuyStoreItem", new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>Adds count of a ready-store item (Attribute_StoreItem ID) to the player's; the count held after.</summary>
	int AddStoreItem(int storeItemId, int count) {
		UserInfo user = Player.UserInfoData;
		switch (storeItemId) {
		case 1: return user.ItemCount_CallFriend += count;
		case 2: return user.ItemCount_HP += count;
		case 3: return user.ItemCount_FenceUp += count;
		case 4: return user.ItemCount_Special += count;
		case 5: return user.ItemCount_Magnetic += count;
		case 6: return user.ItemCount_Atk += count;
		}
		return 0;
	}

	/// <summary>A character by its purchase item: its price taken, the character owned with its basic weapon.</summary>
	JObject BuyCharacter(int itemId) {
		DBC_Item item = DBC_Item.GetById(itemId);
		DBC_Attribute_Char character = item != null ? DBC_Attribute_Char.GetById(item.RefID) : null;
		if (character == null || Player.CharInfoData.CharDataList.ContainsKey(character.ID))
			return Fail(Unknown, "cannot buy character " + itemId);
		if (!Pay(character.PriceType, character.Price))
			return Fail(NotEnough, "not enough");
		WeaponDetail weapon = AddWeapon(character.Client_BasicWeapon);
		Player.CharInfoData.CharDataList[character.ID] = new CharacterData { ID = character.ID, EquipWeaponDetail = weapon.UID };
		return Reply("RES_BuyChar", new JObject {
			["CharID"] = character.ID, ["UserInfoData"] = JObject.FromObject(Player.UserInfoData),
			["CharInfoData"] = JObject.FromObject(Player.CharInfoData), ["WeaponInfoData"] = JObject.FromObject(Player.WeaponInfoData) });
	}

	WeaponDetail AddWeapon(int weaponId) {
		ulong uid = 1;
		foreach (WeaponDetail held in Player.WeaponInfoData.WeaponDetailList)
			uid = Math.Max(uid, held.UID + 1);
		WeaponDetail weapon = new WeaponDetail { UID = uid, WeaponID = weaponId };
		Player.WeaponInfoData.WeaponDetailList.Add(weapon);
		return weapon;
	}

	/// <summary>A held weapon to an owned character of the class that uses it.</summary>
	JObject EquipWeapon(int charId, ulong uid) {
		CharacterData character;
		WeaponDetail weapon = Player.WeaponInfoData.WeaponDetailList.Find(w => w.UID == uid);
		if (!Player.CharInfoData.CharDataList.TryGetValue(charId, out character) || weapon == null
			|| DBC_Attribute_Weapon.GetById(weapon.WeaponID).UsageClass != DBC_Attribute_Char.GetById(charId).Class)
			return Fail(Unknown, "cannot equip weapon " + uid);
		character.EquipWeaponDetail = uid;
		return Reply("RES_EquipWeapon", WeaponParts());
	}

	/// <summary>A weapon enchanted with another held weapon that no character holds: the material goes, the weapon becomes the row of its sort one grade up.</summary>
	JObject WeaponEnchant(ulong uid, ulong materialUid) {
		List<WeaponDetail> held = Player.WeaponInfoData.WeaponDetailList;
		WeaponDetail weapon = held.Find(w => w.UID == uid);
		WeaponDetail material = held.Find(w => w.UID == materialUid && w != weapon && !IsEquipped(w));
		if (weapon == null || material == null)
			return Fail(Unknown, "no material");
		DBC_Attribute_Weapon next = OtherGrade(weapon.WeaponID, 1);
		if (next == null)
			return Fail(Unknown, "weapon at its highest grade");
		held.Remove(material);
		weapon.WeaponID = next.ID;
		JObject reply = WeaponParts();
		reply["Weapon"] = JObject.FromObject(weapon);
		return Reply("RES_WeaponEnchant", reply);
	}

	/// <summary>
	/// A weapon type recalled: each held weapon of that sort that no character holds and that has a
	/// grade below it is taken back and returns as two of the grade below (itself and the material
	/// of its last enchant). A player converted to the new weapon data gets them as weapon details.
	/// </summary>
	JObject WeaponRecall(int weaponSort) {
		List<WeaponDetail> taken = Player.WeaponInfoData.WeaponDetailList.FindAll(w =>
			!IsEquipped(w) && DBC_Attribute_Weapon.GetById(w.WeaponID).WeaponSort == weaponSort && OtherGrade(w.WeaponID, -1) != null);
		if (taken.Count == 0)
			return Fail(Unknown, "nothing to recall");
		List<WeaponDetail> given = new List<WeaponDetail>();
		foreach (WeaponDetail weapon in taken) {
			Player.WeaponInfoData.WeaponDetailList.Remove(weapon);
			int back = OtherGrade(weapon.WeaponID, -1).ID;
			given.Add(AddWeapon(back));
			given.Add(AddWeapon(back));
		}
		bool converted = Player.WeaponInfoData.Converted;
		JObject reply = WeaponParts();
		reply["WeaponList"] = converted ? JArray.FromObject(given) : JArray.FromObject(given.ConvertAll(w => w.WeaponID));
		return Reply(converted ? "RES_NewWeaponRecall" : "RES_WeaponRecall", reply);
	}

	/// <summary>The weapon row of the same sort, step grades up (or down); null when there is none.</summary>
	static DBC_Attribute_Weapon OtherGrade(int weaponId, int step) {
		DBC_Attribute_Weapon row = DBC_Attribute_Weapon.GetById(weaponId);
		int sort = row.WeaponSort, grade = row.Grade + step;
		return DBC_Attribute_Weapon.First(w => w.WeaponSort == sort && w.Grade == grade);
	}

	bool IsEquipped(WeaponDetail weapon) {
		foreach (CharacterData character in Player.CharInfoData.CharDataList.Values) {
			if (character.EquipWeaponDetail == weapon.UID)
				return true;
		}
		return false;
	}

	JObject WeaponParts() {
		return new JObject { ["CharInfoData"] = JObject.FromObject(Player.CharInfoData), ["WeaponInfoData"] = JObject.FromObject(Player.WeaponInfoData) };
	}

	/// <summary>A held symbol into an equip slot, in place of what the slot held.</summary>
	JObject EquipSymbol(int slotNum, ulong uid) {
		ArtifactInfo info = Player.ArtifactInfoData;
		ArtifactData symbol = info.ArtifactDataList.Find(a => a.UID == uid);
		if (symbol == null || slotNum < 1 || slotNum > SymbolSlots)
			return Fail(Unknown, "cannot equip symbol " + uid);
		info.ArtifactSlotDataList.RemoveAll(s => s.SlotNum == slotNum);
		info.ArtifactSlotDataList.Add(new ArtifactSlotData { SlotNum = slotNum, UID = uid, ArtifactID = symbol.ID });
		return Reply("RES_EquipSymbol", new JObject { ["ArtifactInfoData"] = JObject.FromObject(info) });
	}

	/// <summary>
	/// A symbol in the molder: one of it is used up and, by its row's chance, a symbol of the next
	/// grade is drawn; a failure adds the row's oops points, and each full OopsTicket of them sends
	/// the player a summon key.
	/// </summary>
	JObject SymbolEnchant(ulong uid) {
		ArtifactData symbol = Player.ArtifactInfoData.ArtifactDataList.Find(a => a.UID == uid);
		DBC_Attribute_Artifact row = symbol != null ? DBC_Attribute_Artifact.GetById(symbol.ID) : null;
		List<DBC_Attribute_Artifact> rewards = row != null ? SymbolsOfGrade(row.Grade + 1) : new List<DBC_Attribute_Artifact>();
		if (rewards.Count == 0)
			return Fail(Unknown, "cannot molder symbol " + uid);
		TakeSymbol(symbol);
		bool success = random.Next(100) < row.Enchant_Chance, ticket = false;
		int rewardId = 0;
		if (success) {
			rewardId = AddSymbol(rewards[random.Next(rewards.Count)].ID).ID;
		} else {
			Player.OopsPoint += row.Oops_Point;
			ticket = Player.OopsPoint >= OopsTicket;
			if (ticket) {
				Player.OopsPoint -= OopsTicket;
				Player.UserInfoData.RuneTicket++;
			}
		}
		return Reply("RES_SymbolEnchant", new JObject {
			["IsSuccess"] = success, ["IsSendTicket"] = ticket, ["ArtifactID"] = rewardId, ["OopsPoint"] = Player.OopsPoint,
			["ArtifactInfoData"] = JObject.FromObject(Player.ArtifactInfoData), ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>A symbol recalled: one of it goes and a symbol of the grade below is drawn in return.</summary>
	JObject SymbolRecall(ulong uid) {
		ArtifactData symbol = Player.ArtifactInfoData.ArtifactDataList.Find(a => a.UID == uid);
		List<DBC_Attribute_Artifact> lower = symbol != null ? SymbolsOfGrade(DBC_Attribute_Artifact.GetById(symbol.ID).Grade - 1) : new List<DBC_Attribute_Artifact>();
		if (lower.Count == 0)
			return Fail(Unknown, "cannot recall symbol " + uid);
		TakeSymbol(symbol);
		ArtifactData given = AddSymbol(lower[random.Next(lower.Count)].ID);
		JObject reply = new JObject { ["ArtifactInfoData"] = JObject.FromObject(Player.ArtifactInfoData) };
		if (!Player.WeaponInfoData.Converted) {
			reply["ArtifactID"] = given.ID;
			return Reply("RES_SymbolRecall", reply);
		}
		reply["Artifact"] = JObject.FromObject(given);
		return Reply("RES_NewSymbolRecall", reply);
	}

	static List<DBC_Attribute_Artifact> SymbolsOfGrade(int grade) {
		return DBC_Attribute_Artifact.Select(a => a.Grade == grade);
	}

	/// <summary>One of a held symbol goes; the last one also leaves the slots it was in.</summary>
	void TakeSymbol(ArtifactData symbol) {
		if (--symbol.Count > 0)
			return;
		Player.ArtifactInfoData.ArtifactDataList.Remove(symbol);
		Player.ArtifactInfoData.ArtifactSlotDataList.RemoveAll(s => s.UID == symbol.UID);
	}

	/// <summary>One more of a symbol: counted with the ones held, else held anew.</summary>
	ArtifactData AddSymbol(int artifactId) {
		List<ArtifactData> held = Player.ArtifactInfoData.ArtifactDataList;
		ArtifactData symbol = held.Find(a => a.ID == artifactId);
		if (symbol == null) {
			ulong uid = 1;
			foreach (ArtifactData other in held)
				uid = Math.Max(uid, other.UID + 1);
			held.Add(symbol = new ArtifactData { ID = artifactId, UID = uid });
		}
		symbol.Count++;
		return symbol;
	}

	/// <summary>A pet by its purchase item, at its price or, when asked, its alternate price; the item bought is its reward.</summary>
	JObject BuyPet(int itemId, bool changePrice) {
		DBC_Item item = DBC_Item.GetById(itemId);
		DBC_Attribute_Pet pet = item != null && item.Item_Type == (int)Type_Item.Pet ? DBC_Attribute_Pet.GetById(item.RefID) : null;
		if (pet == null || Player.PetInfoData.PetDataList.Exists(p => DBC_Attribute_Pet.GetById(p.ID).Class == pet.Class))
			return Fail(Unknown, "cannot buy pet " + itemId);
		if (!(changePrice ? Pay(pet.ChangePriceType, pet.ChangePrice) : Pay(pet.PriceType, pet.Price)))
			return Fail(NotEnough, "not enough");
		Player.PetInfoData.PetDataList.Add(new PetData { ID = pet.ID });
		return Reply("RES_BuyPet", new JObject {
			["PetID"] = pet.ID, ["RewardItems"] = JArray.FromObject(new[] { new RewardItem { ItemType = (Type_Item)item.Item_Type, ItemID = item.ID, Count = 1 } }),
			["UserInfoData"] = JObject.FromObject(Player.UserInfoData),
			["PetInfoData"] = JObject.FromObject(Player.PetInfoData) });
	}

	/// <summary>An owned pet to its next level, for the price its row gives, whichever side was pressed.</summary>
	JObject UpgradePet(int petId, int side) {
		PetData owned = Player.PetInfoData.PetDataList.Find(p => p.ID == petId);
		DBC_Attribute_Pet pet = DBC_Attribute_Pet.GetById(petId);
		int petClass = pet != null ? pet.Class : 0, nextLevel = pet != null ? pet.Level + 1 : 0;
		DBC_Attribute_Pet next = DBC_Attribute_Pet.First(p => p.Class == petClass && p.Level == nextLevel);
		if (owned == null || next == null)
			return Fail(Unknown, "cannot upgrade pet " + petId);
		// the price the dialog shows: gold when the row has one, else crystals
		if (!(pet.Upgrade_Gold > 0 ? PayCurrency(Type_Item.Gold, pet.Upgrade_Gold) : PayCurrency(Type_Item.Crystal, pet.Upgrade_Diamond)))
			return Fail(NotEnough, "not enough");
		owned.ID = next.ID;
		if (Player.PetInfoData.EquipPetID == petId)
			Player.PetInfoData.EquipPetID = next.ID;
		return Reply("RES_UpgradePet", new JObject {
			["PetID"] = next.ID, ["UserInfoData"] = JObject.FromObject(Player.UserInfoData),
			["PetInfoData"] = JObject.FromObject(Player.PetInfoData) });
	}

	/// <summary>An owned character to its class's next level, for that level's price.</summary>
	JObject UpgradeChar(int charId) {
		CharacterData owned;
		DBC_Attribute_Char character = DBC_Attribute_Char.GetById(charId);
		int charClass = character != null ? character.Class : 0, nextLevel = character != null ? character.Level + 1 : 0;
		DBC_Attribute_Char next = DBC_Attribute_Char.First(c => c.Class == charClass && c.Level == nextLevel);
		if (!Player.CharInfoData.CharDataList.TryGetValue(charId, out owned) || next == null)
			return Fail(Unknown, "cannot upgrade character " + charId);
		if (!Pay(next.PriceType, next.Price))
			return Fail(NotEnough, "not enough");
		Player.CharInfoData.CharDataList.Remove(charId);
		owned.ID = next.ID;
		Player.CharInfoData.CharDataList[next.ID] = owned;
		if (Player.CharInfoData.EquipCharacterID == charId)
			Player.CharInfoData.EquipCharacterID = next.ID;
		return Reply("RES_UpgradeChar", new JObject {
			["CharID"] = next.ID, ["UserInfoData"] = JObject.FromObject(Player.UserInfoData),
			["CharInfoData"] = JObject.FromObject(Player.CharInfoData) });
	}

	/// <summary>A rune box: its price taken, runes drawn from the lottery rows by their chances.</summary>
	JObject LotteryRune(int lotteryId) {
		DBC_Lottery_Price price = DBC_Lottery_Price.GetById(lotteryId);
		if (price == null)
			return Fail(Unknown, "no lottery " + lotteryId);
		if (!Pay(price.PriceType, price.Price))
			return Fail(NotEnough, "not enough");
		List<DBC_RuneBox_Lottery> rows = DBC_RuneBox_Lottery.Select();
		int total = 0;
		rows.ForEach(r => total += r.Item_Chance);
		int pick = random.Next(total);
		DBC_RuneBox_Lottery drawn = rows.Find(r => (pick -= r.Item_Chance) < 0);
		int count = random.Next(drawn.ItemCount_Min, drawn.ItemCount_Max + 1);
		AddGoods(drawn.RuneType, count, true);
		JObject reply = new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) };
		foreach (Type_Item rune in new[] { Type_Item.Rune_Blue, Type_Item.Rune_Red, Type_Item.Rune_Green, Type_Item.Rune_Purple, Type_Item.Rune_Grey, Type_Item.Rune_Gold })
			reply[rune.ToString().Substring(5) + "Rune"] = (int)rune == drawn.RuneType ? count : 0;
		return Reply("RES_LotteryRune", reply);
	}

	/// <summary>Takes price of the currency item, if the player holds that much.</summary>
	bool Pay(int currencyItem, int price) {
		DBC_Item item = DBC_Item.GetById(currencyItem);
		return item != null && PayCurrency((Type_Item)item.Item_Type, price);
	}

	bool PayCurrency(Type_Item currency, int price) {
		if (Amount(currency) < price)
			return false;
		Add(currency, -price);
		return true;
	}

	/// <summary>Adds count of an item (or, with isType, of an item kind) to the player, or to the goods given.</summary>
	void AddGoods(int itemId, int count, bool isType = false, UserInfo to = null) {
		DBC_Item item = isType ? null : DBC_Item.GetById(itemId);
		if (isType || item != null)
			Add(isType ? (Type_Item)itemId : (Type_Item)item.Item_Type, count, to);
	}

	int Amount(Type_Item currency) {
		UserInfo user = Player.UserInfoData;
		switch (currency) {
		case Type_Item.Gold: return user.Gold;
		case Type_Item.Crystal: return user.Crystal;
		case Type_Item.Heart: return user.Heart;
		case Type_Item.SummonKey: return user.RuneTicket;
		default: return 0;
		}
	}

	void Add(Type_Item kind, int amount, UserInfo to = null) {
		UserInfo user = to ?? Player.UserInfoData;
		switch (kind) {
		case Type_Item.Gold: user.Gold += amount; break;
		case Type_Item.Crystal: user.Crystal += amount; break;
		case Type_Item.Heart: user.Heart += amount; break;
		case Type_Item.SummonKey: user.RuneTicket += amount; break;
		case Type_Item.Rune_Blue: user.BlueRune += amount; break;
		case Type_Item.Rune_Red: user.RedRune += amount; break;
		case Type_Item.Rune_Green: user.GreenRune += amount; break;
		case Type_Item.Rune_Purple: user.PurpleRune += amount; break;
		case Type_Item.Rune_Grey: user.GreyRune += amount; break;
		case Type_Item.Rune_Gold: user.GoldRune += amount; break;
		}
	}

	static JObject Reply(string packet, JObject reply) {
		reply["Packet"] = packet;
		reply["Result"] = Ok;
		return reply;
	}

	static JObject Fail(int result, string message) {
		return new JObject { ["Result"] = result, ["Message"] = message };
	}
}
