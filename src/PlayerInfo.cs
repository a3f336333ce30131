using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// The player's data (Global.PlayerInfo): the parts of the server's start-up reply, kept up to date
/// by later replies, and the client lists built from them.
/// </summary>
public class PlayerInfo
{
    public UserInfo UserInfoData { get; set; }
    public CharInfo CharInfoData { get; set; }
    public PetInfo PetInfoData { get; set; }
    public ArtifactInfo ArtifactInfoData { get; set; }
    public WeaponInfo WeaponInfoData { get; set; }
    public OptionInfo OptionInfoData { get; set; }

    public string UserID { get; set; }
    public Texture KakaoImage { get; set; }
    public string ProfileImageUrl { get; set; }

    public List<ClientCharacterData> CharacterDataList = new List<ClientCharacterData>();
    public List<ClientPetData> PetDataList = new List<ClientPetData>();

    public ClientFriendInfo FriendInfo = new ClientFriendInfo();
    public Dictionary<string, ClientFriendData> RankDungeonFriendDataList = new Dictionary<string, ClientFriendData>();
    public List<ClientScoreData> StageScoreDataList = new List<ClientScoreData>();
    public List<ClientScoreData> RankDungeonScoreDataList = new List<ClientScoreData>();
    public int HightStageScore { get; set; }

    /// <summary>
    /// Takes each part a server reply carries (replies use the start-up reply's names) and rebuilds
    /// the client lists.
    /// </summary>
    public void Apply(RES_Init reply)
    {
        if (reply.UserInfoData != null)
        {
            UserInfoData = reply.UserInfoData;
            UserID = UserInfoData.ID;
        }
        if (reply.CharInfoData != null)
            CharInfoData = reply.CharInfoData;
        if (reply.PetInfoData != null)
            PetInfoData = reply.PetInfoData;
        if (reply.ArtifactInfoData != null)
            ArtifactInfoData = reply.ArtifactInfoData;
        if (reply.WeaponInfoData != null)
            WeaponInfoData = reply.WeaponInfoData;
        if (reply.OptionInfoData != null)
            OptionInfoData = reply.OptionInfoData;
        RefreshChar();
        RefreshPet();
    }

    /// <summary>Rebuilds the character list: every character of the design table, with the player's own data where owned.</summary>
    public void RefreshChar()
    {
        CharacterDataList.Clear();
        foreach (DBC_Attribute_Char row in DBC_Attribute_Char.Select())
        {
            ClientCharacterData data = new ClientCharacterData();
            data.AttributeChar = row;
            if (CharInfoData != null && CharInfoData.CharDataList != null)
                data.ServerCharData = CharInfoData.CharDataList.TryGetValue(row.ID, out CharacterData owned) ? owned : null;
            CharacterDataList.Add(data);
        }
    }

    /// <summary>Rebuilds the pet list: every pet of the design table, with the player's own data where owned.</summary>
    public void RefreshPet()
    {
        PetDataList.Clear();
        foreach (DBC_Attribute_Pet row in DBC_Attribute_Pet.Select())
        {
            ClientPetData data = new ClientPetData();
            data.AttributePet = row;
            if (PetInfoData != null && PetInfoData.PetDataList != null)
                data.ServerPetData = PetInfoData.PetDataList.Find(p => p.ID == row.ID);
            PetDataList.Add(data);
        }
    }

    public string GetKakaoNickName()
    {
        return UserInfoData != null ? UserInfoData.NickName : string.Empty;
    }

    public ClientFriendData GetClientFriendData(string userId)
    {
        ClientFriendData data;
        return userId != null && FriendInfo.FriendDataList.TryGetValue(userId, out data) ? data : null;
    }

    public ClientFriendData GetRankDungeonClientFriendData(string userId)
    {
        ClientFriendData data;
        return userId != null && RankDungeonFriendDataList.TryGetValue(userId, out data) ? data : null;
    }

    /// <summary>Stores a friend's best score on the current stage.</summary>
    public void SetHighScore(string userId, int score)
    {
        ClientScoreData data = StageScoreDataList.Find(s => s.KakaoID == userId);
        if (data == null)
        {
            data = new ClientScoreData();
            data.KakaoID = userId;
            StageScoreDataList.Add(data);
        }
        data.HighScore = score;
    }
}
