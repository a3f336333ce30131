using System.Collections.Generic;

/// <summary>
/// A party (special) stage, GameStageManager.SpecialMng: the day-of-week dungeons, played with the
/// player's characters one after another. Keeps the classes used so far and whether the stage
/// drops a key.
/// </summary>
public class GameSpecialManager
{
	List<Type_Class> Use_Class = new List<Type_Class>();

	/// <summary>A key drops in a special stage the player has not cleared yet.</summary>
	public bool IsDropKey(int stage_id)
	{
		return false == Global.PlayerInfo.StageList.Exists(s => s.StageID == stage_id);
	}

	public void AddUseCharacter(Type_Class class_type)
	{
		if (false == Use_Class.Contains(class_type))
			Use_Class.Add(class_type);
	}

	public bool IsUseCharacter(Type_Class class_type)
	{
		return Use_Class.Contains(class_type);
	}

	/// <summary>Classes used so far, the player's own among them.</summary>
	public int UseCount()
	{
		return Use_Class.Count;
	}

	public List<Type_Class> GetUseClass()
	{
		return Use_Class;
	}
}
