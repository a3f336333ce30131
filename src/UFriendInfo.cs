/*
 * Shows one friend's detail popup and routes its gift, help, heart and tease buttons. Awake runs
 * Init, which finds the labels and the profile texture among the children by name. SetInfo looks
 * the friend up by HelloGhostID, fills the labels, and chooses which buttons are visible. While
 * the profile image is still downloading, Update keeps checking for it. Each button handler reads
 * CurrentFriendData and does nothing until SetInfo has found a friend; the confirm callbacks send
 * a request through GameNetSendWrapperManager and then hide the popup.
 */
using System;
using UnityEngine;

public class UFriendInfo : MonoBehaviour
{
	/// <summary>
	/// Used only by OnTeaseResult, to decide whether enough time has passed since the friend's last
	/// TeaseTime.
	/// </summary>
	private EndTimeUtil EndTime = new EndTimeUtil();
	
	private bool GiftCrystal = true;
	
	public GameObject GiftButtonObject;
	
	public GameObject TeaseButtonObject;
	
	public GameObject HelpButtonObject;
	
	public GameObject HeartButtonObject;
	
	private UILabel NameLabel;
	
	private UILabel HighScoreLabel;
	
	private UILabel RetentionCharLabel;
	
	private ClientFriendData CurrentFriendData;
	
	private UITexture KakaoImage;
	
	/// <summary>
	/// The texture the KakaoImage widget has at Init. SetInfo puts it back when the friend's image
	/// has not finished downloading.
	/// </summary>
	private Texture KakaoNoneImage;
	
	/// <summary>
	/// True once the friend's downloaded texture has been applied. It stops Update from assigning
	/// the texture again every frame.
	/// </summary>
	private bool bCompleteKakaoImage;
	
	private void Awake()
	{
		this.Init();
	}

	private void Start()
	{
	}

	private void OnDisable()
	{
		// Clearing the flag makes Update check and apply the image again when the popup is
		// reopened.
		this.bCompleteKakaoImage = false;
	}

	private void Update()
	{
		// Polls each frame so that an image finishing after SetInfo still replaces the
		// placeholder.
		if (this.CurrentFriendData != null && !this.bCompleteKakaoImage && this.CurrentFriendData.IsImageDownloadComplete())
		{
			this.KakaoImage.mainTexture = this.CurrentFriendData.KakaoImage;
			this.bCompleteKakaoImage = true;
		}
	}

	public void SetInfo(Protocol.RES_UserDetail detailData)
	{
		// CurrentFriendData is overwritten even when the lookup fails. A miss therefore leaves it
		// null, so the handlers become no-ops while the labels keep their previous text.
		this.CurrentFriendData = Global.PlayerInfo.GetClientFriendData(detailData.HelloGhostID);
		if (this.CurrentFriendData == null)
		{
			return;
		}
		this.GiftCrystal = detailData.GiftCrystal;
		// Each UI table string is used as a format with a single placeholder.
		Global.UISetLabelText(this.NameLabel, string.Format(Global.GetUITableString(Type_UIText.FRIENDINFO_TEXT_06), this.CurrentFriendData.szName));
		Global.UISetLabelText(this.HighScoreLabel, string.Format(Global.GetUITableString(Type_UIText.FRIENDINFO_TEXT_01), detailData.HighScore));
		Global.UISetLabelText(this.RetentionCharLabel, string.Format(Global.GetUITableString(Type_UIText.FRIENDINFO_TEXT_02), detailData.CharacterCount));
		// If the image is ready, it is applied now and the flag stops Update from repeating it.
		// Otherwise the placeholder is shown and Update swaps in the image later.
		if (this.CurrentFriendData.IsImageDownloadComplete())
		{
			this.bCompleteKakaoImage = true;
			this.KakaoImage.mainTexture = this.CurrentFriendData.KakaoImage;
		}
		else
		{
			this.bCompleteKakaoImage = false;
			this.KakaoImage.mainTexture = this.KakaoNoneImage;
		}
		// For a friend without bSupportedDevice, the else branch hides all four buttons.
		if (this.CurrentFriendData.bSupportedDevice)
		{
			SceneLobby lobbyScene = Global.GetLobbyScene();
			if (lobbyScene != null)
			{
				// While the help friend list panel is open, only the Help button can show. It is
				// hidden when the friend's FriendID is already in ReqFriends. If ReqFriends is
				// null, Help keeps whatever active state it had.
				if (NGUITools.GetActive(lobbyScene.HelpFriendListPanel))
				{
					NGUITools.SetActive(this.HeartButtonObject, false);
					NGUITools.SetActive(this.GiftButtonObject, false);
					NGUITools.SetActive(this.TeaseButtonObject, false);
					if (Global.PlayerInfo.ReqFriends != null)
					{
						int index = Global.PlayerInfo.ReqFriends.FindIndex((string d) => d == this.CurrentFriendData.FriendID);
						if (index == -1)
						{
							NGUITools.SetActive(this.HelpButtonObject, true);
						}
						else
						{
							NGUITools.SetActive(this.HelpButtonObject, false);
						}
					}
				}
				else
				{
					// Outside the help list, Gift and Tease follow Global.GiftEnable together and
					// Heart follows Global.HeartEnable. If GetLobbyScene returns null, no button
					// changes.
					NGUITools.SetActive(this.HelpButtonObject, false);
					if (Global.GiftEnable)
					{
						NGUITools.SetActive(this.GiftButtonObject, true);
						NGUITools.SetActive(this.TeaseButtonObject, true);
					}
					else
					{
						NGUITools.SetActive(this.GiftButtonObject, false);
						NGUITools.SetActive(this.TeaseButtonObject, false);
					}
					if (Global.HeartEnable)
					{
						NGUITools.SetActive(this.HeartButtonObject, true);
					}
					else
					{
						NGUITools.SetActive(this.HeartButtonObject, false);
					}
				}
			}
		}
		else
		{
			NGUITools.SetActive(this.HeartButtonObject, false);
			NGUITools.SetActive(this.GiftButtonObject, false);
			NGUITools.SetActive(this.TeaseButtonObject, false);
			NGUITools.SetActive(this.HelpButtonObject, false);
		}
	}

	private void Init()
	{
		// Passing true also finds labels under inactive children, such as captions on hidden
		// buttons.
		UILabel[] componentsInChildren = base.GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			// Labels are matched by GameObject name. Button captions are set once from the UI
			// table, and the three data labels are stored for SetInfo. If a name appears twice,
			// the last match wins.
			switch (componentsInChildren[i].name)
			{
			case "GiftLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.FRIENDINFO_BUTTON_TEXT_01);
				break;
			case "TeaseLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.FRIENDINFO_BUTTON_TEXT_02);
				break;
			case "FriendInfoLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.FRIENDINFO_TEXT_05);
				break;
			case "HelpLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_36);
				break;
			case "HeartLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_230);
				break;
			case "NameLabel":
				this.NameLabel = componentsInChildren[i];
				break;
			case "HighScoreLabel":
				this.HighScoreLabel = componentsInChildren[i];
				break;
			case "RetentionCharLabel":
				this.RetentionCharLabel = componentsInChildren[i];
				break;
			}
		}
		// The KakaoImage texture is matched the same way; the last child with that name is kept.
		UITexture[] componentsInChildren2 = base.GetComponentsInChildren<UITexture>(true);
		for (int j = 0; j < componentsInChildren2.Length; j++)
		{
			string name2;
			if ((name2 = componentsInChildren2[j].name) != null)
			{
				if (name2 == "KakaoImage")
				{
					this.KakaoImage = componentsInChildren2[j];
				}
			}
		}
		if (this.KakaoImage != null)
		{
			// The widget's starting texture is captured here, before any friend image replaces it.
			this.KakaoNoneImage = this.KakaoImage.mainTexture;
		}
	}

	public void OnGift()
	{
		if (this.CurrentFriendData == null)
		{
			return;
		}
		if (this.CurrentFriendData.bSupportedDevice)
		{
			// The lobby is found by object name. The popup hides only if both the object and its
			// SceneLobby component exist.
			GameObject lobbyObject = GameObject.Find("SceneLobby");
			if (lobbyObject != null)
			{
				SceneLobby componentInLayer = lobbyObject.GetComponent<SceneLobby>();
				if (componentInLayer != null)
				{
					componentInLayer.OnRubyGiftShopOpen(this.CurrentFriendData);
					NGUITools.SetActive(base.gameObject, false);
				}
			}
		}
		else
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_114), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
		}
	}

	public void OnHelp()
	{
		if (this.CurrentFriendData == null)
		{
			return;
		}
		// For a friend with bKakaoMessageBlocked, the UI_TEXT_113 notice is shown instead of a
		// confirmation box.
		if (!this.CurrentFriendData.bKakaoMessageBlocked)
		{
			string message = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_21), this.CurrentFriendData.szName);
			// The box calls OnResultHelpSend with the player's choice.
			UCommonMessageBoxTypeA.Get.SendMsg(message, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, new Action<bool>(this.OnResultHelpSend));
		}
		else
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_113), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
		}
	}

	public void OnHeart()
	{
		if (this.CurrentFriendData == null)
		{
			return;
		}
		if (!this.CurrentFriendData.bKakaoMessageBlocked)
		{
			string message = string.Format(Global.GetUITableString(Type_UIText.HEARTSEND_TEXT_02), this.CurrentFriendData.szName);
			UCommonMessageBoxTypeA.Get.SendMsg(message, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, new Action<bool>(this.OnResultHeartSend));
		}
		else
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_113), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
		}
	}

	/// <summary>
	/// Sends a heart only when the player confirms and a friend is still set.
	/// </summary>
	private void OnResultHeartSend(bool result)
	{
		if (result && this.CurrentFriendData != null)
		{
			GameNetSendWrapperManager.Get.SendHeart(this.CurrentFriendData.FriendID);
			NGUITools.SetActive(base.gameObject, false);
		}
	}

	private void OnResultHelpSend(bool result)
	{
		if (result && this.CurrentFriendData != null)
		{
			// The help request carries the player's CurrentStageID and the friend's ID under
			// REQ_SAVE_FRIEND_HELP.
			GameNetSendWrapperManager.Get.SendStageUnLock(PacketType.REQ_SAVE_FRIEND_HELP, Global.PlayerInfo.CurrentStageID, this.CurrentFriendData.FriendID);
			NGUITools.SetActive(base.gameObject, false);
		}
	}

	public void OnTease()
	{
		if (this.CurrentFriendData == null)
		{
			return;
		}
		if (!this.CurrentFriendData.bKakaoMessageBlocked)
		{
			if (this.CurrentFriendData != null)
			{
				string message = string.Format(Global.GetUITableString(Type_UIText.FRIENDINFO_TEXT_03), this.CurrentFriendData.szName);
				UCommonMessageBoxTypeA.Get.SendMsg(message, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, new Action<bool>(this.OnTeaseResult));
			}
			else
			{
				UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.FRIENDINFO_TEXT_04), UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, new Action<bool>(this.OnTeaseResult));
			}
		}
		else
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_113), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
		}
	}

	private void OnTeaseResult(bool result)
	{
		if (result && this.CurrentFriendData != null)
		{
			// EndTime is set from the friend's last TeaseTime with 60. The tease is sent only if
			// IsOverEndTime then reports true; otherwise UI_TEXT_112 is shown.
			this.EndTime.SetLeftSecond(this.CurrentFriendData.TeaseTime, 60);
			if (this.EndTime.IsOverEndTime())
			{
				// TeaseTime is stamped before the request is sent, so a further confirm inside the
				// window is refused.
				this.CurrentFriendData.TeaseTime = DateTime.Now;
				GameNetSendWrapperManager.Get.SendRequest(this.CurrentFriendData.FriendID);
				NGUITools.SetActive(base.gameObject, false);
			}
			else
			{
				UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_112), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
			}
		}
	}

	public void OnClose()
	{
		NGUITools.SetActive(base.gameObject, false);
	}
}
