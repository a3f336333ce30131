/// <summary>
/// The states of the in-game actors (GameActor, BossActor) and of the doors (RoomActor).
/// </summary>
public enum eState {
	NONE,		///< not running; for a GameActor also the key of its course timer (GetState)
	SPAWN,		///< on the way to its door, unseen (a boss: its entrance)
	APPEAR,		///< arrived at the door
	KNOCK,		///< knocking on the door
	OPEN,		///< the door is open
	CLOSE,		///< the door closes; the actor leaves
	STAND,		///< waiting (a rescue child, an actor behind another one, a boss between attacks)
	STUN,		///< stunned
	ATTACK,		///< attacking the player
	DIE			///< shot down
}
