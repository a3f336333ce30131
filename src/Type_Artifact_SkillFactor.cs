/// <summary>
/// Rows of the Type_Artifact_SkillFactor table: what an artifact bonus changes.
/// </summary>
public enum Type_Artifact_SkillFactor {
	FriendTime = 1
}
