using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's condition skills (PlayerSkill): each holds for the skill's Skill_ContinueTime (ms)
/// from when it was added, or for the whole stage when that is 0. PlayerSkill does not update this
/// one, so the time is kept against Time.time.
/// </summary>
public class PlayerConditionSkill
{
	class Condition
	{
		public DBC_Attribute_Skill Skill;
		public float End_Time;			// Time.time it ends; negative for the whole stage
	}

	List<Condition> Condition_List = new List<Condition>();

	public void Init()
	{
		Condition_List.Clear();
	}

	public void AddCondition(DBC_Attribute_Skill skill)
	{
		if (null == skill)
			return;
		Condition_List.RemoveAll(d => d.Skill.ID == skill.ID);
		Condition condition = new Condition();
		condition.Skill = skill;
		condition.End_Time = (skill.Skill_ContinueTime > 0) ? Time.time + skill.Skill_ContinueTime / 1000.0f : -1.0f;
		Condition_List.Add(condition);
	}
}
