using System.Collections.Generic;
using Newtonsoft.Json.Linq;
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

    public int CurrentAct { get; set; }
    public int PrevAct { get; set; }
    public int CurrentStageID { get; set; }
    /// <summary>The character the lobby's lists show selected.</summary>
    public int EquipSelectCharacterDataID { get; set; }
    public int EquipSelectClass { get; set; }
    public int HighStage { get; set; }

    /// <summary>The stages the player has cleared (the stage reply).</summary>
    public List<Protocol.StageData> StageList = new List<Protocol.StageData>();
    /// <summary>The stages of the story worlds, from the design tables.</summary>
    public List<DBC_Attribute_Stage> StoryStageList = new List<DBC_Attribute_Stage>();

    public List<ClientCharacterData> CharacterDataList = new List<ClientCharacterData>();
    public List<ClientPetData> PetDataList = new List<ClientPetData>();
    public List<ClientWeaponData> WeaponDataList = new List<ClientWeaponData>();

    public List<ClientStoreItemData> RubyStoreDataList = new List<ClientStoreItemData>();
    public List<ClientStoreItemData> GoldStoreDataList = new List<ClientStoreItemData>();
    public List<ClientStoreItemData> HeartStoreDataList = new List<ClientStoreItemData>();
    public List<ClientStoreItemData> RubyGiftStoreDataList = new List<ClientStoreItemData>();

    public ClientFriendInfo FriendInfo = new ClientFriendInfo();
    /// <summary>The platform friends who do not play yet, to invite.</summary>
    public Dictionary<string, ClientFriendData> InviteFriendDataList = new Dictionary<string, ClientFriendData>();
    const int InvitePageSize = 4;
    public Dictionary<string, ClientFriendData> RankDungeonFriendDataList = new Dictionary<string, ClientFriendData>();
    public List<ClientScoreData> StageScoreDataList = new List<ClientScoreData>();
    public List<ClientScoreData> RankDungeonScoreDataList = new List<ClientScoreData>();
    public int HightStageScore { get; set; }
    /// <summary>The friend the gems being bought are a gift for; null when they are the player's own.</summary>
    public string GiftFriendID { get; set; }
    /// <summary>The friends already asked to help unlock a stage.</summary>
    public List<string> ReqFriends = new List<string>();

    /// <summary>The ids of the player's mails, each mail by its id, and their pages as the mail list shows them.</summary>
    public List<string> MailIDList = new List<string>();
    public Dictionary<string, MailData> MailDataList = new Dictionary<string, MailData>();
    public List<MessagePageInfo> MailPageList = new List<MessagePageInfo>();
    const int MailPageSize = 4;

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
        if (reply.StageList != null)
            StageList = reply.StageList;
        RefreshChar();
        RefreshPet();
        RefreshWeapon();
    }

    /// <summary>At the lobby's entry: the story stages from the design tables and the act last chosen.</summary>
    public void Init()
    {
        StoryStageList = DBC_Attribute_Stage.Select(s => s.StageTableName == 0);
        CurrentAct = GameDataSerializeManager.GetIntUserID("SelectAct", 0);
        if (DBC_Attribute_World.GetById(CurrentAct) == null && StoryStageList.Count > 0)
            CurrentAct = StoryStageList[0].WorldID;
        if (CharInfoData != null && DBC_Attribute_Char.GetById(EquipSelectCharacterDataID) == null)
            EquipSelectCharacterDataID = CharInfoData.EquipCharacterID;
    }

    /// <summary>
    /// The character list, one entry a class: the owned row, else the class's first level. The
    /// entries are kept and updated, so an open dialog sees the new data.
    /// </summary>
    public void RefreshChar()
    {
        List<int> classes = new List<int>();
        foreach (DBC_Attribute_Char row in DBC_Attribute_Char.Select())
        {
            int charClass = row.Class;
            if (classes.Contains(charClass))
                continue;
            classes.Add(charClass);
            CharacterData owned = null;
            if (CharInfoData != null && CharInfoData.CharDataList != null)
            {
                foreach (CharacterData data in CharInfoData.CharDataList.Values)
                {
                    DBC_Attribute_Char ownedRow = DBC_Attribute_Char.GetById(data.ID);
                    if (ownedRow != null && ownedRow.Class == charClass)
                        owned = data;
                }
            }
            ClientCharacterData entry = CharacterDataList.Find(c => c.AttributeChar.Class == charClass);
            if (entry == null)
                CharacterDataList.Add(entry = new ClientCharacterData());
            entry.AttributeChar = owned != null ? DBC_Attribute_Char.GetById(owned.ID) : DBC_Attribute_Char.First(c => c.Class == charClass && c.Level == 1);
            entry.ServerCharData = owned;
        }
    }

    /// <summary>The pet list, one entry a class, kept and updated as the character list is.</summary>
    public void RefreshPet()
    {
        List<int> classes = new List<int>();
        foreach (DBC_Attribute_Pet row in DBC_Attribute_Pet.Select())
        {
            int petClass = row.Class;
            if (classes.Contains(petClass))
                continue;
            classes.Add(petClass);
            PetData owned = null;
            if (PetInfoData != null && PetInfoData.PetDataList != null)
                owned = PetInfoData.PetDataList.Find(p => DBC_Attribute_Pet.GetById(p.ID) != null && DBC_Attribute_Pet.GetById(p.ID).Class == petClass);
            ClientPetData entry = PetDataList.Find(p => p.AttributePet.Class == petClass);
            if (entry == null)
                PetDataList.Add(entry = new ClientPetData());
            entry.AttributePet = owned != null ? DBC_Attribute_Pet.GetById(owned.ID) : DBC_Attribute_Pet.First(p => p.Class == petClass && p.Level == 1);
            entry.ServerPetData = owned;
        }
    }

    /// <summary>Rebuilds the weapon list from the weapons the player holds.</summary>
    public void RefreshWeapon()
    {
        WeaponDataList.Clear();
        if (WeaponInfoData == null)
            return;
        foreach (WeaponDetail detail in WeaponInfoData.WeaponDetailList)
        {
            ClientWeaponData data = new ClientWeaponData();
            data.Index = WeaponDataList.Count;
            data.AttributeWeapon = DBC_Attribute_Weapon.GetById(detail.WeaponID);
            data.ServerWeaponDetail = detail;
            WeaponDataList.Add(data);
        }
    }

    /// <summary>Fills the store lists with the store rows the server offers, by the store's tab (1 gems, 2 gold, 3 hearts, 4 gem gifts).</summary>
    public void SetStoreList(List<int> storeIds)
    {
        List<DBC_Store_List> rows = storeIds.ConvertAll(id => DBC_Store_List.GetById(id)).FindAll(row => row != null);
        RubyStoreDataList = StoreList(rows, 1);
        GoldStoreDataList = StoreList(rows, 2);
        HeartStoreDataList = StoreList(rows, 3);
        RubyGiftStoreDataList = StoreList(rows, 4);
    }

    static List<ClientStoreItemData> StoreList(List<DBC_Store_List> rows, int tab)
    {
        return rows.FindAll(s => s.Tab == tab).ConvertAll(s => new ClientStoreItemData { AttributeStore = s });
    }

    static T At<T>(List<T> list, int index) where T : class
    {
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    public ClientStoreItemData GetRubyStoreData(int index) { return At(RubyStoreDataList, index); }
    public ClientStoreItemData GetGoldStoreData(int index) { return At(GoldStoreDataList, index); }
    public ClientStoreItemData GetHeartStoreData(int index) { return At(HeartStoreDataList, index); }
    public ClientStoreItemData GetRubyGiftStoreData(int index) { return At(RubyGiftStoreDataList, index); }
    public int GetRubyStoreCount() { return RubyStoreDataList.Count; }
    public int GetGoldStoreCount() { return GoldStoreDataList.Count; }
    public int GetHeartStoreCount() { return HeartStoreDataList.Count; }
    public int GetRubyGiftStoreCount() { return RubyGiftStoreDataList.Count; }

    public ClientCharacterData GetClientCharacterDataID(int id)
    {
        return CharacterDataList.Find(c => c.AttributeChar.ID == id);
    }

    public ClientCharacterData GetClientCharacterDataIndex(int index)
    {
        return At(CharacterDataList, index);
    }

    public int GetStoreCharacterCount()
    {
        return CharacterDataList.Count;
    }

    public ClientCharacterData GetCurrentCharacter()
    {
        return CharInfoData != null ? GetClientCharacterDataID(CharInfoData.EquipCharacterID) : null;
    }

    public ClientPetData GetCurrentPet()
    {
        return PetInfoData != null ? GetPetStoreDataID(PetInfoData.EquipPetID) : null;
    }

    public ClientPetData GetPetStoreDataID(int id)
    {
        return PetDataList.Find(p => p.AttributePet.ID == id);
    }

    public bool IsOwnedCharacter(int id)
    {
        ClientCharacterData data = GetClientCharacterDataID(id);
        return data != null && data.ServerCharData != null;
    }

    public bool IsOwnedPet(int id)
    {
        ClientPetData data = GetPetStoreDataID(id);
        return data != null && data.ServerPetData != null;
    }

    /// <summary>The owned character of that class.</summary>
    public ClientCharacterData GetCharacterClass(int usageClass)
    {
        return CharacterDataList.Find(c => c.ServerCharData != null && c.AttributeChar.Class == usageClass);
    }

    public void SetEquipSelectClass(int usageClass)
    {
        EquipSelectClass = usageClass;
    }

    public ClientWeaponData GetClientWeaponData(ulong uid)
    {
        return WeaponDataList.Find(w => w.ServerWeaponDetail.UID == uid);
    }

    /// <summary>The weapon of the current character.</summary>
    public ClientWeaponData GetCurrentClientWeaponData()
    {
        ClientCharacterData current = GetCurrentCharacter();
        return current != null && current.ServerCharData != null ? GetClientWeaponData(current.ServerCharData.EquipWeaponDetail) : null;
    }

    /// <summary>Whether an owned character holds the weapon.</summary>
    public bool IsEquipWeapon(ClientWeaponData weapon)
    {
        return CharacterDataList.Exists(c => c.ServerCharData != null && c.ServerCharData.EquipWeaponDetail == weapon.ServerWeaponDetail.UID);
    }

    /// <summary>Whether the weapon tutorial can run: the player holds a weapon besides the one equipped.</summary>
    public bool IsWeaponTutorial()
    {
        return WeaponDataList.Count > 1;
    }

    /// <summary>The highest level cleared in a world.</summary>
    public int GetClearStage(int act)
    {
        int clear = 0;
        foreach (Protocol.StageData stage in StageList)
        {
            DBC_Attribute_Stage row = DBC_Attribute_Stage.GetById(stage.StageID);
            if (row != null && row.WorldID == act && row.Map_Level > clear)
                clear = row.Map_Level;
        }
        return clear;
    }

    /// <summary>The highest level cleared of the day-of-week stages of a spawn table.</summary>
    public int GetDayofweekClearStage(int spawnType)
    {
        int clear = 0;
        foreach (Protocol.StageData stage in StageList)
        {
            DBC_Attribute_Stage row = DBC_Attribute_Stage.GetById(stage.StageID);
            if (row != null && row.StageTableName == spawnType && row.Map_Level > clear)
                clear = row.Map_Level;
        }
        return clear;
    }

    /// <summary>The stars of all cleared stages.</summary>
    public int GetStageAllClearStarCount()
    {
        int stars = 0;
        foreach (Protocol.StageData stage in StageList)
            stars += stage.Star;
        return stars;
    }

    /// <summary>The player's mails (message list reply).</summary>
    public void SetMails(List<MailData> mails)
    {
        MailIDList = mails.ConvertAll(m => m.ID);
        MailDataList.Clear();
        foreach (MailData mail in mails)
            MailDataList[mail.ID] = mail;
        InitMailPageList();
    }

    /// <summary>The mail at a place of the mail list; null past the end.</summary>
    public MailData GetMailData(int index)
    {
        MailData mail;
        return index >= 0 && index < MailIDList.Count && MailDataList.TryGetValue(MailIDList[index], out mail) ? mail : null;
    }

    public void DeleteMail(string id)
    {
        MailIDList.Remove(id);
    }

    /// <summary>Rebuilds the mail pages from the mail ids.</summary>
    public void InitMailPageList()
    {
        MailPageList.Clear();
        for (int i = 0; i < MailIDList.Count; i += MailPageSize)
        {
            MessagePageInfo page = new MessagePageInfo();
            page.PageIndex = MailPageList.Count;
            page.MessageDataList = MailIDList.GetRange(i, System.Math.Min(MailPageSize, MailIDList.Count - i));
            MailPageList.Add(page);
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

    /// <summary>The friends (sent-list reply): the ones who play, and the ones to invite.</summary>
    public void SetFriends(List<JObject> friends, List<JObject> inviteFriends)
    {
        FriendInfo.FriendDataList.Clear();
        foreach (JObject friend in friends)
            FriendInfo.FriendDataList[(string)friend["ID"]] = Friend(friend);
        InviteFriendDataList.Clear();
        foreach (JObject friend in inviteFriends)
            InviteFriendDataList[(string)friend["ID"]] = Friend(friend);
    }

    /// <summary>The ranked dungeon's scores (rank reply), the player's among them.</summary>
    public void SetRankList(List<JObject> entries)
    {
        RankDungeonScoreDataList.Clear();
        RankDungeonFriendDataList.Clear();
        foreach (JObject entry in entries)
        {
            RankDungeonFriendDataList[(string)entry["ID"]] = Friend(entry);
            RankDungeonScoreDataList.Add(new ClientScoreData { KakaoID = (string)entry["ID"], HighScore = (int)entry["RankScore"] });
        }
    }

    static ClientFriendData Friend(JObject friend)
    {
        ClientFriendData data = new ClientFriendData();
        data.FriendID = (string)friend["ID"];
        data.szName = (string)friend["Name"];
        data.bSupportedDevice = (bool?)friend["SupportedDevice"] ?? false;
        data.bKakaoMessageBlocked = (bool?)friend["MessageBlocked"] ?? false;
        data.CurrentChar = (int?)friend["CurrentChar"] ?? 0;
        data.HeartSent = (bool?)friend["HeartSent"] ?? false;
        return data;
    }

    public ClientFriendData GetInviteFriendData(string userId)
    {
        ClientFriendData data;
        return userId != null && InviteFriendDataList.TryGetValue(userId, out data) ? data : null;
    }

    /// <summary>A page of the invite list; null past the last page.</summary>
    public InviteFriendPageInfo GetInviteFriendPageData(int pageIndex)
    {
        List<string> ids = new List<string>(InviteFriendDataList.Keys);
        if (pageIndex < 0 || pageIndex * InvitePageSize >= ids.Count)
            return null;
        InviteFriendPageInfo page = new InviteFriendPageInfo();
        page.PageIndex = pageIndex;
        page.InviteFriendDataList = ids.GetRange(pageIndex * InvitePageSize, System.Math.Min(InvitePageSize, ids.Count - pageIndex * InvitePageSize));
        return page;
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
