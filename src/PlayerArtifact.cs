using System.Collections.Generic;
using Protocol;

/// <summary>
/// The bonuses of the symbols (artifacts) the player has equipped
/// (Global.PlayerInfo.ArtifactInfoData.ArtifactSlotDataList).
/// </summary>
public static class PlayerArtifact
{
	/// <summary>
	/// The bonus to base_value of the equipped artifacts of that entity and factor: base_value times
	/// the sum of their Skill_Value percents. 0 when none.
	/// </summary>
	public static float GetValue(Type_Entity entity, Type_Artifact_SkillFactor factor, float base_value)
	{
		if (null == Global.PlayerInfo || null == Global.PlayerInfo.ArtifactInfoData)
			return 0;
		List<ArtifactSlotData> slots = Global.PlayerInfo.ArtifactInfoData.ArtifactSlotDataList;
		if (null == slots)
			return 0;

		float percent = 0;
		foreach (ArtifactSlotData slot in slots)
		{
			if (0 == slot.ArtifactID)
				continue;
			DBC_Attribute_Artifact artifact = DBC_Attribute_Artifact.GetById(slot.ArtifactID);
			if (null == artifact)
				continue;
			if (artifact.Entity == (int)entity && artifact.Skill_Factor == (int)factor)
				percent += artifact.Skill_Value;
		}
		return base_value * percent / 100.0f;
	}
}
