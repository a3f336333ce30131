/*
 * Fills one row of the result screen: name, order, comma-formatted score and a profile texture.
 * One SetKakaoData overload takes a friend data object and shows the image from Global.PlayerInfo.
 * The other looks up the friend by id in FriendDataList and hides the row if the id is unknown.
 * The texture captured in Awake is the fallback image. Until an image has been set, Update polls
 * IsImageDownloadComplete and swaps the image in once.
 */
using UnityEngine;

// 결과 화면 칸
public class UResulKakaoSet : MonoBehaviour
{
    private ClientFriendData Kakao_Data;
    private bool bImgSet;
    private Texture Default_Image;

    private void Awake()
    {
        UITexture myTexture = gameObject.GetComponentInChildren<UITexture>();
        // Awake captures the fallback before any SetKakaoData call can replace the texture.
        Default_Image = myTexture.mainTexture;
    }

    private void Update()
    {
        if (Kakao_Data == null)
        {
            return;
        }

        // bImgSet ensures the downloaded image is assigned only once per data set.
        if (bImgSet == false)
        {
            if (Kakao_Data.IsImageDownloadComplete() == true)
            {
                UITexture myTexture = gameObject.GetComponentInChildren<UITexture>();
                if (null != myTexture)
                {
                    // The fallback goes in first, so a finished download with no image still
                    // replaces the previous one.
                    myTexture.mainTexture = Default_Image;
                    if(null != Kakao_Data.KakaoImage)
                    {
                        myTexture.mainTexture = Kakao_Data.KakaoImage;
                    }

                    bImgSet = true;
                }
            }
        }
    }

    /// <summary>
    /// 랭킹 등록을 하지 않았으면 생성될 이유가 없음.
    /// </summary>
    public void SetKakaoData(ClientFriendData data, int order, int high_score)
    {
        if (data == null)
        {
            // Null data hides the whole row.
            NGUITools.SetActive(gameObject, false);
            return;
        }
        Kakao_Data = data;

        UILabel[] myLabels = gameObject.GetComponentsInChildren<UILabel>();
        foreach (UILabel label in myLabels)
        {
            switch (label.name)
            {
                case "Name":
                    label.text = Kakao_Data.szName;
                    break;
                case "Order":
                    label.text = order.ToString();
                    break;
                case "Score":
                    label.text = Global.IntToComaString(high_score);
                    break;
            }
        }

        bImgSet = false;

        UITexture texture = gameObject.GetComponentInChildren<UITexture>();
        if(null != texture)
        {
            texture.mainTexture = Default_Image;

            // This overload shows the player's own image rather than the friend data's, and
            // setting bImgSet stops Update from replacing it.
            if(null != Global.PlayerInfo.KakaoImage)
            {
                texture.mainTexture = Global.PlayerInfo.KakaoImage;
            }

            bImgSet = true;
        }
    }


    public void SetKakaoData(string kakao_id, int order, int high_score)
    {
        // An id missing from the friend list hides the row.
        if (Global.PlayerInfo.FriendInfo.FriendDataList.ContainsKey(kakao_id) == false)
        {
            NGUITools.SetActive(gameObject, false);
            return;
        }
        Kakao_Data			= Global.PlayerInfo.FriendInfo.FriendDataList[kakao_id];
        
        UILabel[] myLabels = gameObject.GetComponentsInChildren<UILabel>();
        foreach (UILabel label in myLabels)
        {
            switch (label.name)
            {
                case "Name":
                    label.text = Kakao_Data.szName;
                    break;
                case "Order":
                    label.text = order.ToString();
                    break;
                case "Score":
                    label.text = Global.IntToComaString(high_score);
                    break;
            }
        }

        bImgSet = false;

        UITexture texture = gameObject.GetComponentInChildren<UITexture>();
        if (null != texture)
        {
            texture.mainTexture = Default_Image;

            // If the download is not finished, bImgSet stays false and Update applies the image
            // later.
            if (Kakao_Data.IsImageDownloadComplete() == true)
            {
                if(null != Kakao_Data.KakaoImage)
                {
                    texture.mainTexture		= Kakao_Data.KakaoImage;
                }

                bImgSet = true;
            }

        }
    }

}
