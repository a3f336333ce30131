/*
 * Validates a nickname typed into the input label and, when it passes, sends it to the server
 * through GameNetSendWrapperManager.SendNick. Awake fills the static label texts from the UI text
 * table and caches the input label by child name. OnOK runs checkName, which shows a message box
 * for the first rule that fails. OnOKOld applies a similar check through the ForbidName instance
 * created in Init.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class UNickName : MonoBehaviour {

    /// <summary>
    /// Set in Init only if a child UILabel is named "InputLabel"; both OK handlers read its text.
    /// </summary>
    UILabel InputLabel;

    ForbidName Check_Forbid;

    // Use this for initialization
    void Awake () {
        Init();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void Start()
    {
       
    }

    private void Init()
    {
        // Passing true also returns labels on inactive children, so hidden labels are found too.
        UILabel[] intArray = this.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < intArray.Length; ++i)
        {
            switch (intArray[i].name)
            {
                case "DescLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_24);
                    break;
                case "OKButtonLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_25);
                    break;
                case "NickTitleLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_26);
                    break;
                case "InputLabel":
                    InputLabel = intArray[i];
                    break;
            }
        }

        Check_Forbid = new ForbidName();
        Check_Forbid.Init();
    }

    public void OnOKOld()
    {
        // 入力欄の文字列チェック

        bool is_string = Regex.IsMatch(InputLabel.text, "^[a-zA-Z0-9\u4e00-\u9fa5]*$");

        // Accepts 2 to 8 characters, so "a" fails and "abcdefgh" passes. An empty string matches
        // the regex because it uses *, so the length test is what rejects it.
        if (is_string && InputLabel.text.Length > 1 && InputLabel.text.Length <= 8)
        {
            if (Check_Forbid == null)
            {
                Check_Forbid = new ForbidName();
                Check_Forbid.Init();
            }

            if (Check_Forbid.IsForbid(InputLabel.text))
            {
                UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_27), UCommonMessageBoxTypeA.eMessageType.Message_OK);
            }
            else
            {
                GameNetSendWrapperManager.Get.SendNick(InputLabel.text);
            }
        }
        else
        {
            UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_27), UCommonMessageBoxTypeA.eMessageType.Message_OK);
        }
    }

    public void OnOK()
    {
        // 入力欄の文字列チェック
        if (checkName(InputLabel.text))
        {
            GameNetSendWrapperManager.Get.SendNick(InputLabel.text);
        }

    }

    private bool checkName(string NickName)
    { 
        // Rules are checked in order, and only the first failure is reported to the player.
        if (string.IsNullOrEmpty(NickName))
        {
            UCommonMessageBoxTypeA.Get.SendMsg("昵称不能为空，请重新命名！", UCommonMessageBoxTypeA.eMessageType.Message_OK);
            return false;
        }
       

        // Length counts UTF-16 code units, and each character in the allowed ideograph range is
        // one unit, so "ab" or two ideographs is the minimum.
        if (NickName.Length > 8 || NickName.Length < 2)
        {
            UCommonMessageBoxTypeA.Get.SendMsg("昵称长度不正确，请重新命名！", UCommonMessageBoxTypeA.eMessageType.Message_OK);
            return false;
        }

        // 匹配正则判断文本字符规则
        if (!Regex.IsMatch(NickName, "^[a-zA-Z0-9\u4e00-\u9fa5]*$"))
        {
            // Reached when the name holds anything besides ASCII letters, digits and ideographs
            // from U+4E00 to U+9FA5, such as a space or punctuation, so "ab c" fails here.
            UCommonMessageBoxTypeA.Get.SendMsg("昵称含有不识别的字符，请重新命名！", UCommonMessageBoxTypeA.eMessageType.Message_OK);
            return false;
        }

        // Forbidden words are gathered from the DBC_Forbidden_List table on every call and matched
        // as substrings, so a table entry "ab" rejects "xaby" as well as "ab".
        System.Collections.Generic.List<string> forbidnames = new System.Collections.Generic.List<string>();
        var forbiddens = DBC_Forbidden_List.Select();
        foreach (var forbidden in forbiddens)
        {
            forbidnames.Add(forbidden.FoName);
        }

        foreach (var item in forbidnames)
        {
            // Skipping empty entries matters because string.Contains("") is true, so one blank row
            // would reject every name.
            if (string.IsNullOrEmpty(item))
            {
                continue;
            }
            if (NickName.Contains(item))
            {
                UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.UI_TEXT_27), UCommonMessageBoxTypeA.eMessageType.Message_OK);
                return false;
            }
        }

        return true;
    }
}
