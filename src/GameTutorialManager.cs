using UnityEngine;

/// <summary>The in-game tutorial running (a spawn entry's Tutorial_Type starts it) and its step.</summary>
public class GameTutorialManager : MonoBehaviour
{
	Type_Tutorial Current_State = 0;
	int Current_Step = 0;

	private static GameTutorialManager _instance = null;
	public static GameTutorialManager Get
	{
		get
		{
			if (null == _instance)
			{
				_instance = FindObjectOfType(typeof(GameTutorialManager)) as GameTutorialManager;
				if (null == _instance)
				{
					GameObject manager = new GameObject("GameTutorialManager");

					_instance = manager.AddComponent(typeof(GameTutorialManager)) as GameTutorialManager;
				}
			}

			return _instance;
		}
	}

	public void ChangeState(Type_Tutorial state, int step)
	{
		Current_State = state;
		Current_Step = step;
		Debug.Log("Tutorial " + Current_State + " step " + Current_Step);
	}

	/// <summary>The tutorial running; 0 for none.</summary>
	public Type_Tutorial GetCurrentState()
	{
		return Current_State;
	}
}
