/// <summary>One enemy of a stage's waves: its ability row, and the boss or child it brings (0 for none).</summary>
public class NPCSpawnData
{
    public int NPCAbility_ID { get; set; }
    public int BossID { get; set; }
    public int HalloweenChild { get; set; }
}
