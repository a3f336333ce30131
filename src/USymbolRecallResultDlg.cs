using UnityEngine;

/// <summary>
/// Result of a symbol recall: the symbol received (icon and name). It shows itself.
/// </summary>
public class USymbolRecallResultDlg : MonoBehaviour
{
	UILabel SymbolNameLabel;
	UISprite SymbolSprite;
	bool bInit = false;

	void Awake()
	{
		Init();
	}

	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			if(labels[i].name == "SymbolNameLabel")
				SymbolNameLabel = labels[i];
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i].name == "SymbolSprite")
				SymbolSprite = sprites[i];
		}
	}

	public void ResultRecall(int artifactID)
	{
		// Shown before Init, which also covers an Awake that has not run, such as under an
		// inactive parent.
		NGUITools.SetActive(gameObject, true);
		Init();

		DBC_Attribute_Artifact attr = DBC_Attribute_Artifact.GetById(artifactID);
		// An unknown ID blanks the name and icon rather than keeping the last symbol.
		Global.UISetLabelText(SymbolNameLabel, (attr != null) ? attr.Name : string.Empty);
		Global.UISetSprite(SymbolSprite, (attr != null) ? attr.Icon : string.Empty);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
