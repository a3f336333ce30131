using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's running buff skills (PlayerSkill): each adds its value to its factor for the
/// skill's Skill_ContinueTime (ms); the same skill again starts it over. Update (from
/// PlayerSkill.Update) counts the time down.
/// </summary>
public class PlayerBuff
{
	class Buff
	{
		public DBC_Attribute_Skill Skill;
		public float Value;
		public float Remain_Time;		// ms
	}

	List<Buff> Buff_List = new List<Buff>();

	public void Init()
	{
		Buff_List.Clear();
	}

	public void Update()
	{
		float ms = Time.deltaTime * 1000.0f;
		for (int i = Buff_List.Count - 1; i >= 0; --i)
		{
			Buff_List[i].Remain_Time -= ms;
			if (Buff_List[i].Remain_Time <= 0)
				Buff_List.RemoveAt(i);
		}
	}

	public void AddBuff(DBC_Attribute_Skill skill, float value)
	{
		if (null == skill)
			return;
		Buff buff = Buff_List.Find(d => d.Skill.ID == skill.ID);
		if (null == buff)
		{
			buff = new Buff();
			buff.Skill = skill;
			Buff_List.Add(buff);
		}
		buff.Value = value;
		buff.Remain_Time = skill.Skill_ContinueTime;
	}

	/// <summary>The sum of the running buffs of that factor, 0 for none.</summary>
	public float GetBuffValue(Type_SkillFactor factor)
	{
		float ret = 0;
		foreach (Buff buff in Buff_List)
		{
			if ((Type_SkillFactor)buff.Skill.Skill_Factor == factor)
				ret += buff.Value;
		}
		return ret;
	}
}
