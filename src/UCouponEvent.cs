/*
 * Coupon entry popup: Awake fills its captions from the UI text table and keeps the input label.
 * OnOK sends the entered code to the server, or reports a wrong length in the shared message box.
 */
using Protocol;
using UnityEngine;

public class UCouponEvent : MonoBehaviour
{
    UILabel CouponInputLabel;

    void Awake()
    {
        Init();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Init()
    {
        UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>(true);
        foreach (UILabel label in labels)
        {
            switch (label.name)
            {
                case "CloseButtonLabel":
                    label.text = Global.GetUITableString(Type_UIText.NOTICE_EVNET_BUTTON_01);
                    break;
                case "OKButtonLabel":
                    label.text = Global.GetUITableString(Type_UIText.NOTICE_EVNET_BUTTON_02);
                    break;
                case "TitleLabel":
                    label.text = Global.GetUITableString(Type_UIText.NOTICE_EVNET_TEXT_01);
                    break;
                // The input label starts with the table's prompt text, so OnOK reads whatever the
                // label holds at click time.
                case "CouponInputLabel":
                    label.text = Global.GetUITableString(Type_UIText.EVNET_COUPON_TEXT_01);
                    CouponInputLabel = label;
                    break;
            }
        }
    }

    public void OnClose()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public void OnOK()
    {
        if (CouponInputLabel != null)
        {
            // Only a code of exactly 17 characters is sent; the text is uppercased first, and the
            // popup hides before the request goes out.
            if (CouponInputLabel.text.Length == 17)
            {
                string code = CouponInputLabel.text.ToUpper();
                NGUITools.SetActive(gameObject, false);
                GameNetSendWrapperManager.Get.SendCoupon(code);
            }
            else
            {
                UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.EVNET_COUPON_TEXT_02), UCommonMessageBoxTypeA.eMessageType.Message_OK);
            }
        }
    }
}
