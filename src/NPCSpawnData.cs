/// <summary>
/// One enemy of a stage's waves: when it comes (Spawn_Time, ms from the start of the wave), how long
/// it takes to reach its door (Approach_Time, ms), which door, its ability and AI rows, and the boss
/// or child it brings (0 for none).
/// </summary>
public class NPCSpawnData
{
    public int ID { get; set; }
    public int NPCAbility_ID { get; set; }
    public int NPCAI_ID { get; set; }
    public int BossID { get; set; }
    public int HalloweenChild { get; set; }
    public int Door_Num { get; set; }           // 1-based door of the room it comes to
    public int Open_Door_Num { get; set; }      // the door it opens; GameActorManager copies Door_Num here
    public int Spawn_Time { get; set; }         // ms
    public int Approach_Time { get; set; }      // ms
    public bool SpawnPause { get; set; }        // the wave waits until this one has left
    public int Stand_Ani { get; set; }          // standing animation (GameActor.Stand_Type)
    public int Tutorial_Type { get; set; }      // Type_Tutorial started on spawn; 0 for none
    public string Weithertips { get; set; }     // weather text of its speech balloon
    public string Tips { get; set; }            // tip text of its speech balloon
}
