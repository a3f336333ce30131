/*
 * Fills one page of invite-friend slots. Awake caches the UFriendInviteItem on each slot object in
 * list order. ChangeInfo shows one slot per entry in the page's InviteFriendDataList, loads each
 * friend through GetInviteFriendData, and hides the remaining slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UFriendInviteListPageItem : MonoBehaviour
{
	private List<UFriendInviteItem> InviteFriendScriptList = new List<UFriendInviteItem>();

	public InviteFriendPageInfo CurrentPageData { get; set; }

	public List<GameObject> InviteFriendListObject;

	private void Awake()
	{
		this.Init();
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ChangeInfo(InviteFriendPageInfo data, bool forceUpdate)
	{
		if (data == null)
		{
			return;
		}
		// The same page object is skipped unless forceUpdate is set; the check is a reference
		// comparison.
		if (!forceUpdate && data == this.CurrentPageData)
		{
			return;
		}
		this.CurrentPageData = data;
		for (int i = 0; i < this.InviteFriendListObject.Count; i++)
		{
			// Entries beyond the number of slots are not shown.
			if (i < this.CurrentPageData.InviteFriendDataList.Count)
			{
				NGUITools.SetActive(this.InviteFriendListObject[i], true);
				ClientFriendData inviteFriendData = Global.PlayerInfo.GetInviteFriendData(this.CurrentPageData.InviteFriendDataList[i]);
				// A slot whose lookup returns null is still shown, with its previous contents.
				if (inviteFriendData != null)
				{
					this.InviteFriendScriptList[i].ChangeInfo(inviteFriendData);
				}
			}
			else
			{
				NGUITools.SetActive(this.InviteFriendListObject[i], false);
			}
		}
	}

	private void Init()
	{
		for (int i = 0; i < this.InviteFriendListObject.Count; i++)
		{
			// InviteFriendScriptList stays index-aligned with InviteFriendListObject; a slot
			// without the component adds null.
			this.InviteFriendScriptList.Add(this.InviteFriendListObject[i].GetComponent<UFriendInviteItem>());
		}
	}
}
