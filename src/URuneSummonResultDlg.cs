using UnityEngine;

/// <summary>
/// Rune box result: SetInfo asks the server to open a box at the given price, and
/// ResultRenuBoxOpen (through SceneLobby.ServerLotteryRune) shows the runes drawn.
/// </summary>
public class URuneSummonResultDlg : MonoBehaviour
{
	// Hidden until the server has answered.
	public GameObject ResultObject;

	public UILabel BlueRuneLabel;
	public UILabel RedRuneLabel;
	public UILabel GreenRuneLabel;
	public UILabel PurpleRuneLabel;
	public UILabel GreyRuneLabel;
	public UILabel GoldRuneLabel;

	public DBC_Lottery_Price CurrentPrice { get; protected set; }

	public void SetInfo(DBC_Lottery_Price price)
	{
		CurrentPrice = price;
		NGUITools.SetActive(ResultObject, false);
		if (CurrentPrice == null)
		{
			return;
		}

		GameNetSendWrapperManager.Get.Send(PacketType.REQ_LOTTERY_RUNE, new { LotteryID = CurrentPrice.ID });
	}

	public void ResultRenuBoxOpen(int blueRune, int redRune, int greenRune, int purpleRune, int greyRune, int goldRune)
	{
		NGUITools.SetActive(ResultObject, true);
		Global.UISetLabelText(BlueRuneLabel, "x" + blueRune);
		Global.UISetLabelText(RedRuneLabel, "x" + redRune);
		Global.UISetLabelText(GreenRuneLabel, "x" + greenRune);
		Global.UISetLabelText(PurpleRuneLabel, "x" + purpleRune);
		Global.UISetLabelText(GreyRuneLabel, "x" + greyRune);
		Global.UISetLabelText(GoldRuneLabel, "x" + goldRune);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
