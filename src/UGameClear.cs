using UnityEngine;

/// <summary>The clear condition of the stage's UI: the enemies left, on its UILabel "Count".</summary>
public class UGameClear : MonoBehaviour
{
	public void SetCount(int remain)
	{
		GameObject label = Global.GetChild(gameObject, "Count");
		if (null != label)
			Global.UISetLabelText(label.GetComponent<UILabel>(), remain.ToString());
	}

	/// <summary>Hides the condition (the boss has come).</summary>
	public void AllOffUI()
	{
		foreach (Transform child in transform)
		{
			NGUITools.SetActive(child.gameObject, false);
		}
	}
}
