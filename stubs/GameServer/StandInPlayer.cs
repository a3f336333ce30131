// Part of the game server's stand-in: the one player it keeps, the start-up reply's parts and what
// the server keeps besides (friends, scores, mails, coupons, notices, sign-in, activity).
using System;
using System.Collections.Generic;
using Protocol;

public class StandInPlayer : RES_Init {
	public List<Friend> Friends = new List<Friend>();
	/// <summary>Platform friends who do not play yet.</summary>
	public List<Friend> InviteFriends = new List<Friend>();
	/// <summary>The player's best score on each stage played.</summary>
	public Dictionary<int, int> StageScores = new Dictionary<int, int>();
	public int RankScore;
	/// <summary>Whether the ranked dungeon's reward was taken.</summary>
	public bool RankRewardTaken;
	public List<MailData> Mails = new List<MailData>();
	/// <summary>The coupons the player may redeem, each once.</summary>
	public List<Coupon> Coupons = new List<Coupon>();
	/// <summary>The notices, the line notices and the friends the player has invited.</summary>
	public List<NoticeInfo> Notices = new List<NoticeInfo>();
	public List<LineNotice> LineNotices = new List<LineNotice>();
	public int InviteCount;
	/// <summary>Today's attendance card (1 Cupid, 0 Cat), drawn when the notices are asked; -1 before.</summary>
	public int CheckInResult = -1;
	/// <summary>Days signed in; the streak bonuses taken.</summary>
	public int SignCount;
	public List<int> TakenStreaks = new List<int>();
	/// <summary>The day's activity points and the milestones taken.</summary>
	public int ActivityPoint;
	public List<int> ActivityTaken = new List<int>();
	/// <summary>The items of the post-stage summon not yet opened.</summary>
	public List<GameStageSummonItem> SummonItems = new List<GameStageSummonItem>();
	/// <summary>The keys of the last stage's clear that summons may still spend.</summary>
	public int SummonKeys;
	/// <summary>The friend saved to help on each stage (REQ_SAVE_FRIEND_HELP), by stage.</summary>
	public Dictionary<int, string> HelpFriends = new Dictionary<int, string>();
	/// <summary>The oops points of failed symbol molders, toward a summon key.</summary>
	public int OopsPoint;
	/// <summary>The daily events' rewards; today's (DailyEvent) are given once (IsDoneDailyEvent).</summary>
	public List<RewardData> EventRewards = new List<RewardData>();
}

public class Friend {
	public string ID;
	public string Name;
	public bool SupportedDevice;
	public bool MessageBlocked;
	public Dictionary<int, int> StageScores = new Dictionary<int, int>();
	public int RankScore;
	public int CurrentChar;
	/// <summary>What the player gave the friend (gem gifts).</summary>
	public UserInfo Received = new UserInfo();
	public int CharacterCount;
	/// <summary>When the player last sent this friend a heart, a tease or a help request, by request.</summary>
	public Dictionary<string, DateTime> Sent = new Dictionary<string, DateTime>();
}

public class Coupon {
	public string Code;
	public int ItemID;
	public int Count;
	public bool Used;
}
