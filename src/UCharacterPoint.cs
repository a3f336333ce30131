/*
 * Fills the in-game character panel: the gold and score labels, the HP gauge and the party
 * portraits. InitPortrait shows one portrait on normal stages; on special stages it fills all
 * PARTY_PLAYER_MAX slots from the classes already used there and the player's other characters.
 * UpdateGauge passes the health ratio to the gauge and picks one of four portrait icons for it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UCharacterPoint : MonoBehaviour
{
    public GameObject[] Portrait_List = new GameObject[Global.PARTY_PLAYER_MAX];

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }

    public void UpdatePoint()
    {
        // Labels are matched by object name; only those named Gold or Score are updated, each
        // through its UTextDirect.
        UILabel[] labels = this.GetComponentsInChildren<UILabel>();

        foreach (UILabel label in labels)
        {
            switch (label.name)
            {
                case "Gold":
                    UTextDirect text = label.gameObject.GetComponent<UTextDirect>();
                    if (null != text)
                    {
                        text.SetValue(Global.Result.GetCurrentGold());
                    }
                    break;
                case "Score":
                    UTextDirect text2 = label.gameObject.GetComponent<UTextDirect>();
                    if (null != text2)
                    {
                        text2.SetValue(Global.Result.GetCurrentScore());
                    }
                    break;
            }
        }

    }

    public void InitPortrait()
    {
        PlayerActor player = Global.PlayerActor();

        if (null == player)
        {
            return;
        }

        for (int i = 0; i < Global.PARTY_PLAYER_MAX; i++ )
        {
            NGUITools.SetActive(Portrait_List[i], false);
        }

        //만약 파티미션이 아니라면.
        if (GameStageManager.Get.SpecialMng == null)
        {
            NGUITools.SetActive(Portrait_List[0], true);
            NGUITools.SetActive(Portrait_List[1], false);
            NGUITools.SetActive(Portrait_List[2], false);

            UISprite p1 = Portrait_List[0].GetComponent<UISprite>();

            if (null == p1)
            {
                return;
            }

            p1.spriteName = player.Attribute.Icon + "1";
        }
        else
        {
            // Party size is limited by both the slot count and the number of owned characters.
            int iPartyCount = Mathf.Min(Global.PARTY_PLAYER_MAX, Global.PlayerInfo.CharInfoData.CharDataList.Count);

            for (int i = 0; i < Global.PARTY_PLAYER_MAX; i++ )
            {
                NGUITools.SetActive(Portrait_List[i], true);
                UISprite p1 = Portrait_List[i].GetComponent<UISprite>();
                if (null != p1)
                {
                    // Slots start blank, so a slot that nothing below fills shows no icon.
                    p1.spriteName = string.Empty;
                }
                
            }

            UISprite p = Portrait_List[0].GetComponent<UISprite>();

            if (null == p)
            {
                return;
            }

            p.spriteName = player.Attribute.Icon + "1";

            List<Type_Class> AddedClassList = new List<Type_Class>();
            AddedClassList.Clear();

            // This is one fewer than UseCount; together with slot 0 that makes UsedCount + 1
            // portraits, which NeedCount below relies on.
            int UsedCount = GameStageManager.Get.SpecialMng.UseCount() - 1;

            for (int i = 0; i < UsedCount; i++)
            {
                List<Type_Class> Players = GameStageManager.Get.SpecialMng.GetUseClass();
                DBC_Type_Class class_type_filter = DBC_Type_Class.GetById((int)Players[i]);
                AddedClassList.Add(Players[i]);

                int iPortraitSlot = 0;

                // Slot choice: a party of 2 puts used classes in slot 1; a party of 3 or more puts
                // the first in slot 2 and later ones in slot 1; a smaller party uses slot 0,
                // replacing the player's icon.
                if (iPartyCount == 2)
                {
                    iPortraitSlot = 1;
                }
                else if (iPartyCount >= 3)
                {
                    if (i == 0)
                    {
                        iPortraitSlot = 2;
                    }
                    else
                    {
                        iPortraitSlot = 1;
                    }
                }


                if (class_type_filter != null)
                {
                    p = Portrait_List[iPortraitSlot].GetComponent<UISprite>();
                 
                    if (null != p)
                    {
                        // Used classes show the class reference name with suffix 4, while
                        // characters from the list show their icon with suffix 1.
                        p.spriteName = class_type_filter.Name_Ref + "4";
                    }
                }
            }


            // E.g. party 3 and UseCount 2 give UsedCount 1: the used class goes to slot 2, and
            // NeedCount 1 fills slot 1 from the character list.
            int NeedCount = iPartyCount - ( UsedCount + 1);
            //추가로 보여줘야하는 캐릭터가 있다.
            for (int i = 0; i < NeedCount; i++)
            {
                // Each round takes the first listed character whose class is neither the player's
                // nor already added, so added portraits never repeat a class; if none qualifies,
                // that slot keeps what it had.
                foreach (KeyValuePair<int, Protocol.CharacterData> kvp in Global.PlayerInfo.CharInfoData.CharDataList)
                {
                    ClientCharacterData cdata = Global.PlayerInfo.GetClientCharacterDataID(kvp.Key);

                    if (null == cdata || cdata.AttributeChar.Class == player.Attribute.Class)
                    {
                        continue;
                    }

                    //이미 목록에 들어있으면 패스
                    Type_Class ChkCls = (Type_Class)cdata.AttributeChar.Class;

                    if (AddedClassList.Contains(ChkCls) == true)
                    {
                        continue;
                    }


                    if (cdata != null)
                    {
                        p = Portrait_List[i + 1].GetComponent<UISprite>();
                        
                        if (null != p)
                        {
                            p.spriteName = cdata.AttributeChar.Icon + "1";
                        }
                        AddedClassList.Add((Type_Class)cdata.AttributeChar.Class);
                        break;
                    }

                }

            }




        }
    }

    private void SetPortrait(float rate)
    {
        PlayerActor player = Global.PlayerActor();

        if (null == player)
        {
            return;
        }

        GameObject obj = Global.GetChild(this.gameObject, "Portrait");
        if (null == obj)
        {
            return;
        }

        UISprite p = obj.GetComponent<UISprite>();
        if (null == p)
        {
            return;
        }

        int iStep = 1;

        string szIconKey = player.Attribute.Icon;

       // Icon step from rate: above 0.5 is 1, above 0.2 is 2, above 0 is 3, and 0 or below is 4;
       // e.g. rate 0.3 gives the player's icon with 2 appended.
       if (rate > 0.5f)
        {
            iStep = 1;
        }
        else if( rate <= 0.5f && rate > 0.2f )
        {
            iStep = 2;
        }
        else if (rate <= 0.2f && rate > 0.0f)
        {
            iStep = 3;
        }
        else
        {
            iStep = 4;
        }

        szIconKey += iStep.ToString();

        if (false == p.spriteName.Equals(szIconKey))
        {
            p.spriteName = szIconKey;
        }
    }

    //-------------------------------
    public void UpdateGauge(float rate)
    {
        GameObject obj = Global.GetChild(this.gameObject, "HP");
        if (null == obj)
        {
            return;
        }

        UGaugeDirect gauge = obj.GetComponent<UGaugeDirect>();
        if (gauge == null)
        {
            return;
        }

        // Both calls take the same ratio, so the gauge and the portrait step stay in line.
        gauge.SetGauge(rate);
        SetPortrait(rate);
    }

    public void InitGauge( bool bAdd )
    {
        GameObject obj = Global.GetChild(this.gameObject, "HP");
        if (null == obj)
        {
            return;
        }

        float value = 1.0f;
        Vector3 scale = obj.transform.localScale;
        scale.x *= value;

        obj.transform.localScale = scale;

        UISlider slider = obj.GetComponent<UISlider>();
        if (null == slider)
        {
            return;
        }

        // With bAdd the slider's foreground sprite is swapped; otherwise it is left as it is.
        if ( bAdd )
        {
            UISprite spr = slider.foregroundWidget.gameObject.GetComponent<UISprite>();
            if (null != spr)
            {
                spr.spriteName = "Gauge_Life_Energy_n04";
            }
        }
    }

}
