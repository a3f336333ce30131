using UnityEngine;

/// <summary>The flare button of the stage's UI: ready again at each wave start (Init).</summary>
public class UFlareButton : MonoBehaviour
{
	public void Init()
	{
		NGUITools.SetActive(gameObject, true);

		UIButton button = GetComponent<UIButton>();
		if (null != button)
			button.enabled = true;

		if (null != collider)
			collider.enabled = true;
	}
}
