using UnityEngine;

/// <summary>One friend slot of an invite page: name and photo.</summary>
public class UFriendInviteItem : MonoBehaviour
{
    public UILabel NameLabel;
    public UITexture PhotoTexture;

    public ClientFriendData FriendData { get; private set; }

    public void ChangeInfo(ClientFriendData data)
    {
        FriendData = data;
        Global.UISetLabelText(NameLabel, data.szName);
        if (PhotoTexture != null)
            PhotoTexture.mainTexture = data.KakaoImage;
    }
}
