using UnityEngine;

/// <summary>The player's page (SceneLobby.OnSetupOpen): the player's nickname, as the server keeps it.</summary>
public class UUserInfo : MonoBehaviour
{
	public UILabel NickNameLabel;

	void Update()
	{
		Global.UISetLabelText(NickNameLabel, Global.PlayerInfo.GetKakaoNickName());
	}
}
