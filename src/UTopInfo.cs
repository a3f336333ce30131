using System;
using UnityEngine;

/// <summary>The lobby's top bar: gold, crystals, hearts and the time to the next heart.</summary>
public class UTopInfo : MonoBehaviour
{
    public UILabel GoldLabel;
    public UILabel CrystalLabel;
    public UILabel HeartLabel;
    public UILabel HeartTimeLabel;
    public UIButton[] Buttons;

    /// <summary>
    /// MinValue means no countdown: the difference is negative and the label stays empty.
    /// </summary>
    DateTime NextHeartTime = DateTime.MinValue;

    void Update()
    {
        TimeSpan left = NextHeartTime - DateTime.Now;
        // Minutes are total minutes, so 1 h 5 min 3 s left shows 65:03.
        Global.UISetLabelText(HeartTimeLabel, left > TimeSpan.Zero ? string.Format("{0:00}:{1:00}", (int)left.TotalMinutes, left.Seconds) : string.Empty);
    }

    public void UpdateInfo()
    {
        Protocol.UserInfo user = Global.PlayerInfo.UserInfoData;
        if (user == null)
            return;
        Global.UISetLabelText(GoldLabel, Global.IntToComaString(user.Gold));
        Global.UISetLabelText(CrystalLabel, Global.IntToComaString(user.Crystal));
        Global.UISetLabelText(HeartLabel, user.Heart.ToString());
    }

    public void SetHeartRemainTime(int seconds)
    {
        // An absolute time on the local clock; 0 or less clears the label at the next Update.
        NextHeartTime = DateTime.Now.AddSeconds(seconds);
        UpdateInfo();
    }

    /// <summary>The bar's buttons are off while the weapon tutorial runs.</summary>
    public void SetTutorialButtonCheck()
    {
        bool tutorial = GameWeaponTutorial.Get != null && GameWeaponTutorial.Get.IsTutorial();
        if (Buttons == null)
            return;
        foreach (UIButton button in Buttons)
            button.isEnabled = !tutorial;
    }
}
