/*
 * Builds a ranking of the local player and friends for stage scores, kept in one shared instance
 * that is created on first use. RefreshRankData pairs each score entry from Global.PlayerInfo with
 * its friend record and appends a fresh entry for the local player. It then fills that entry's
 * profile fields through UpdatePlayerInfo, and finally sorts and numbers the list. Lookups by
 * index, rank or ID search the numbered list one entry at a time, so their results depend on the
 * latest refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePlayerListManager
{
    List<ClientUserScoreInfo> RankList = new List<ClientUserScoreInfo>();

    private static GamePlayerListManager _instance = null;
    /// <summary>
    /// First access creates the instance and runs Init, which reads Global.PlayerInfo, so that data
    /// must already be loaded before anything touches Get.
    /// </summary>
    public static GamePlayerListManager Get
    {
        get
        {
            if( null == _instance )
            {
                _instance = new GamePlayerListManager();
                _instance.Init();
            }

            return _instance;
        }
    }

    public void Init()
    {
        RefreshRankData();
    }

    public void Clear()
    {
        RankList.Clear();
    }

    public int GetCount()
    {
        return RankList.Count;
    }

    public ClientUserScoreInfo GetAtByIndex(int index)
    {
        // Matches the Index field set by SortByHighScore, not the list position, and returns null
        // when no entry carries that index.
        return RankList.Find(d => d.Index == index);
    }

    public void RefreshRankData()
    {
        List<ClientScoreData> list = Global.PlayerInfo.StageScoreDataList;
        Clear();

        foreach (ClientScoreData each in list )
        {
            ClientFriendData friendData = Global.PlayerInfo.GetClientFriendData(each.KakaoID);

            if (null == friendData)
                continue;

            ClientUserScoreInfo info = new ClientUserScoreInfo();

            info.score = each;
            info.friend = friendData;

            RankList.Add(info);
        }

        // The local player is always added as a new entry, with its high score taken from
        // HightStageScore rather than from the score list.
        ClientUserScoreInfo user = new ClientUserScoreInfo();
        user.score = new ClientScoreData();
        user.friend = new ClientFriendData();

        user.score.KakaoID = Global.PlayerInfo.UserID;
        user.score.HighScore = Global.PlayerInfo.HightStageScore;

        user.friend.FriendID = Global.PlayerInfo.UserID;
        RankList.Add(user);

        UpdatePlayerInfo();
        SortByHighScore();
    }

    public void UpdatePlayerInfo()
    {
        ClientUserScoreInfo info = Find(Global.PlayerInfo.UserID);

        if (null == info)
            return;

        info.friend.FriendID        = Global.PlayerInfo.UserID;
        info.friend.szName          = Global.PlayerInfo.GetKakaoNickName();
        info.friend.KakaoImage      = Global.PlayerInfo.KakaoImage;
        info.friend.ProfileImageUrl = Global.PlayerInfo.ProfileImageUrl;
    }

    public void SortByHighScore()
    {
        SortingRank(RankList);

        // Index is zero-based and Rank one-based: scores 700, 500 and 300 get Index 0, 1, 2 and
        // Rank 1, 2, 3.
        for (int i = 0; i < RankList.Count; ++i)
        {
            RankList[i].Index       = i;
            RankList[i].friend.Rank = i + 1;
        }
    }


    public ClientUserScoreInfo GetUserData(int rank)
    {
        return RankList.Find(d => d.friend.Rank == rank);
    }

    public ClientUserScoreInfo Find(string nickname)
    {
        return RankList.Find(d => d.friend.FriendID == nickname);
    }

    /// <summary>
    /// Returns 0 when the ID is not listed, since real ranks start at 1.
    /// </summary>
    public int GetRank(string nickname)
    {
        ClientUserScoreInfo info = RankList.Find(d => d.friend.FriendID == nickname);

        if (null != info)
            return info.friend.Rank;

        return 0;
    }

    public int GetScore(string nickname)
    {
        ClientUserScoreInfo info = RankList.Find(d => d.friend.FriendID == nickname);

        if (null != info)
            return info.score.HighScore;

        return 0;
    }
    

    public void SortingRank(List<ClientUserScoreInfo> rankList)
    {
        rankList.Sort((com1, com2) =>
        {
            // high score
            if (com1.score.HighScore > com2.score.HighScore)
                return -1;

            if (com1.score.HighScore < com2.score.HighScore)
                return 1;

            // equal
            if (com1.score.KakaoID == com2.score.KakaoID)
                return 0;

            // On a tied score the local player's entry sorts first. List.Sort is not stable, so
            // two tied friends come out in no fixed order.
            if (Global.PlayerInfo.UserID == com1.score.KakaoID)
                return -1;
            if (Global.PlayerInfo.UserID == com2.score.KakaoID)
                return 1;
            return 0;
        });
    }
}
