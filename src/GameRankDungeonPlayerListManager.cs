/*
 * Builds the rank dungeon ranking from the dungeon score list in Global.PlayerInfo, kept in one
 * shared instance that is created on first use. Unlike the stage ranking, it adds no separate
 * entry for the local player and does not update profile fields during a refresh. The local player
 * appears only if the score list holds an entry for it that has friend data. SortByHighScore
 * numbers the sorted list, and the lookups search that numbering.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameRankDungeonPlayerListManager
{
    List<ClientUserScoreInfo> RankList = new List<ClientUserScoreInfo>();

    private static GameRankDungeonPlayerListManager _instance = null;
    public static GameRankDungeonPlayerListManager Get
    {
        get
        {
            // Creating the instance runs RefreshRankData at once, so the dungeon score data must
            // be loaded before first access.
            if( null == _instance )
            {
                _instance = new GameRankDungeonPlayerListManager();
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
        return RankList.Find(d => d.Index == index);
    }

    public void RefreshRankData()
    {
        List<ClientScoreData> list = Global.PlayerInfo.RankDungeonScoreDataList;
        Clear();

        foreach (ClientScoreData each in list )
        {
            // Friend data comes from the dungeon-specific lookup, and entries without it are
            // dropped.
            ClientFriendData friendData = Global.PlayerInfo.GetRankDungeonClientFriendData(each.KakaoID);

            if (null == friendData)
                continue;

            ClientUserScoreInfo info = new ClientUserScoreInfo();

            info.score = each;
            info.friend = friendData;

            RankList.Add(info);
        }

        SortByHighScore();
    }

    /// <summary>
    /// Copies the local player's ID, nickname and image onto its entry. ProfileImageUrl is not set
    /// here, and nothing happens if the player has no entry.
    /// </summary>
    public void UpdatePlayerInfo()
    {
        ClientUserScoreInfo info = Find(Global.PlayerInfo.UserID);

        if (null == info)
            return;

        info.friend.FriendID = Global.PlayerInfo.UserID;
        info.friend.szName = Global.PlayerInfo.GetKakaoNickName();
        info.friend.KakaoImage = Global.PlayerInfo.KakaoImage;
    }

    public void SortByHighScore()
    {
        SortingRank(RankList);

        for (int i = 0; i < RankList.Count; ++i)
        {
            RankList[i].Index = i;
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

    public int GetRank(string nickname)
    {
        // Returns 0 for an absent ID, since listed entries rank from 1.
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
    

    /// <summary>
    /// Sorts in place by HighScore, highest first. Two entries with the same KakaoID compare equal,
    /// and List.Sort is not stable, so tied friends keep no fixed order.
    /// </summary>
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

            // On a tied score the local player sorts above friends.
            if (Global.PlayerInfo.UserID == com1.score.KakaoID)
                return -1;
            if (Global.PlayerInfo.UserID == com2.score.KakaoID)
                return 1;
            return 0;
        });
    }
}
