/*
 * Switches the reward screen between a centred confirm button alone and a confirm-and-equip pair.
 * Both captions come from the UI text table in Awake.
 */
using UnityEngine;

public class URewardBtnMng : MonoBehaviour {

	public GameObject Confirm_Btn;
	public GameObject Equip_Btn;

	private Vector3 Confirm_Btn_Orgin_Pos;

	void Awake(){
		// The prefab position is saved before anything moves the button, so OnTwoBtnEnable can
		// restore it after OnOnlyConfirmBtn centres it.
		Confirm_Btn_Orgin_Pos = Confirm_Btn.transform.localPosition;
		
		//2015-11-12 확인버튼 글 넣기
		UILabel ConfirmLabel = Confirm_Btn.GetComponentInChildren<UILabel>();
		if(null != ConfirmLabel)
		{
			ConfirmLabel.text = Global.GetUITableString(Type_UIText.INGAME_BUTTON_01);
		}

		//2015-11-17 장비 장착버튼 Text 변경
		UILabel EquipLabel = Equip_Btn.GetComponentInChildren<UILabel>();
		if(null != EquipLabel)
		{
			EquipLabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_300);
		}
	}

	public void OnOnlyConfirmBtn()
	{
		NGUITools.SetActive(Confirm_Btn, true);
		Vector3 pos = Confirm_Btn_Orgin_Pos;
		// Only x is set to zero; y and z stay. For example, (-120, -200, 0) becomes (0, -200, 0).
		pos.x = 0;
		Confirm_Btn.transform.localPosition = pos;

		NGUITools.SetActive(Equip_Btn, false);
	}

	public void OnTwoBtnEnable()
	{
		NGUITools.SetActive(Confirm_Btn, true);
		Confirm_Btn.transform.localPosition = Confirm_Btn_Orgin_Pos;
		NGUITools.SetActive(Equip_Btn, true);
	}
}
