using Protocol;

/// <summary>Sends the requests the code builds itself, through GameNetSendWrapperManager.</summary>
public class NetSendManager
{
    static NetSendManager _instance = new NetSendManager();
    public static NetSendManager Get { get { return _instance; } }

    /// <summary>
    /// Callers build these request objects themselves. Each goes out through
    /// GameNetSendWrapperManager.Send, so its reply arrives in a later frame.
    /// </summary>
    public void Send_Box(REQ_TreasureBox request) { GameNetSendWrapperManager.Get.Send(PacketType.REQ_TREASURE_BOX, request); }
    public void Send_StageSummon(REQ_StageSummon request) { GameNetSendWrapperManager.Get.Send(PacketType.REQ_STAGE_SUMMON, request); }
    public void Send_StageSummonItem(REQ_StageSummonItem request) { GameNetSendWrapperManager.Get.Send(PacketType.REQ_STAGE_SUMMON_ITEM, request); }
}
