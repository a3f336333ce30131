using UnityEngine;
using Protocol;

/// <summary>
/// Result of a symbol enchant ("molding"): success or failure, the symbol received, whether a
/// ticket was sent, and the oops points. It shows itself.
/// </summary>
public class USymbolMolderResultDlg : MonoBehaviour
{
	public GameObject SuccessObject;
	public GameObject FailObject;
	public GameObject TicketObject;

	UILabel SymbolNameLabel;
	UILabel OopsPointLabel;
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
			switch(labels[i].name)
			{
			case "SymbolNameLabel":	SymbolNameLabel = labels[i];	break;
			case "OopsPointLabel":	OopsPointLabel = labels[i];		break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i].name == "SymbolSprite")
				SymbolSprite = sprites[i];
		}
	}

	public void ResultEnchant(bool isSuccess, bool isSendTicket, int rewardArtifactID, int oopsPoint)
	{
		// Shown before Init; Init also covers the case where Awake has not run, such as under an
		// inactive parent.
		NGUITools.SetActive(gameObject, true);
		Init();

		NGUITools.SetActive(SuccessObject, isSuccess);
		NGUITools.SetActive(FailObject, !isSuccess);
		NGUITools.SetActive(TicketObject, isSendTicket);
		Global.UISetLabelText(OopsPointLabel, oopsPoint.ToString());
		// The symbol is set on failure too, from whatever ID is given.
		SetSymbol(rewardArtifactID);
	}

	public void ResultNewEnchant(ArtifactData rewardArtifact)
	{
		NGUITools.SetActive(gameObject, true);
		Init();

		NGUITools.SetActive(SuccessObject, rewardArtifact != null);
		NGUITools.SetActive(FailObject, rewardArtifact == null);
		NGUITools.SetActive(TicketObject, false);
		// This result has no oops points, so the label is blanked.
		Global.UISetLabelText(OopsPointLabel, string.Empty);
		// 0 stands for no symbol; an ID with no table row blanks the name and icon.
		SetSymbol((rewardArtifact != null) ? rewardArtifact.ID : 0);
	}

	void SetSymbol(int artifactID)
	{
		DBC_Attribute_Artifact attr = DBC_Attribute_Artifact.GetById(artifactID);
		Global.UISetLabelText(SymbolNameLabel, (attr != null) ? attr.Name : string.Empty);
		Global.UISetSprite(SymbolSprite, (attr != null) ? attr.Icon : string.Empty);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
