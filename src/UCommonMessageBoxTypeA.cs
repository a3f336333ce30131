/*
 * Shared popup that shows a message in one of two boxes. One box has no buttons and hides itself
 * after MaxTime seconds; the other has OK and Cancel buttons and forwards the player's answer to a
 * one-shot callback. Callers reach the single scene instance through Get and call SendMsg, which
 * picks the box, sets MsgType (whose setter rebuilds which buttons show) and stores the callback.
 * A button click hides the object and calls Receive, which runs that callback and then clears it.
 * Update only runs the auto-hide timer while MsgType is Message_NON.
 */
using UnityEngine;

public class UCommonMessageBoxTypeA : MonoBehaviour {
	public enum eMessageType {
		Message_NON = 0,
		Message_OK = 1,
		Message_OK_NO = 2,
		Message_INPUT_OK_NO = 3,
		Message_OK_NO_SET = 4,
	}
	
	public delegate void OnDelegateEvenHandler(bool isOk);
	
	public float MaxTime = 2.0f;
	
	/// <summary>
	/// Set by SendMsg and consumed by Receive; a SendMsg call without a callback leaves any earlier
	/// one in place.
	/// </summary>
	OnDelegateEvenHandler DelegateFunc;
	
	eMessageType eMsgType = eMessageType.Message_NON;
	
	public eMessageType MsgType
	{
		get
		{
			return eMsgType;
		}
		set
		{
			eMsgType = value;
			ResetButtonPosition();
		}
	}
	
	public GameObject BackPanel;
	public GameObject MBOkButton;
	public GameObject MBCancelButton;
	public GameObject OkButton;
	public GameObject MBMessageBox;
	public GameObject EmptyMessageBox;
	
	public UILabel OKLabel;
	public UILabel MBOKLabel;
	
	float RunTime = 0;
	
	/// <summary>
	/// Looked up under the UICommonAnchor object and cached; while no anchor is found it returns
	/// null, so later calls search again.
	/// </summary>
	public static UCommonMessageBoxTypeA Get 
	{
		get
		{
			if(null == instance)
			{
				GameObject anchor = GameObject.Find("UICommonAnchor");
				if(null != anchor)
				{
					GameObject msgBox = Global.FindChild(anchor, "CommonMsgBoxTypeA");
					instance = msgBox.GetComponent<UCommonMessageBoxTypeA>();
				}
			}
			return instance;
		}
	}
	private static UCommonMessageBoxTypeA instance = null;

	void init(){
	}
    void Awake()
    {
			Init();
    }
	
	void Start()
	{	
	}	
	
	/// <summary>
	/// Runs from Awake: fills the fixed labels from the UI text table by child name and starts with
	/// the backdrop, both boxes and all buttons hidden.
	/// </summary>
	void Init()
	{
		UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>(true);
		foreach(UILabel label in labels)
		{
		switch(label.name)
			{
			case "EmptyMessageBoxTitle":
					label.text = Global.GetUITableString(Type_UIText.UI_TEXT_323);
				break;
			case "MBCancelButtonLabel":
					label.text = Global.GetUITableString(Type_UIText.UI_TEXT_15);
				break;
			case "MBOKButtonLabel":
					label.text = Global.GetUITableString(Type_UIText.UI_TEXT_25);
				break;
			case "MessageBoxTitle":
					label.text = Global.GetUITableString(Type_UIText.UI_TEXT_323);
				break;
			case "OKButtonLabel":
					label.text = Global.GetUITableString(Type_UIText.UI_TEXT_25);
				break;
			}
		}	
		
		NGUITools.SetActive(BackPanel,false);
		
		NGUITools.SetActive(MBMessageBox,false);
		NGUITools.SetActive(EmptyMessageBox,false);
		
		NGUITools.SetActive(MBOkButton,false);
		NGUITools.SetActive(MBCancelButton,false);
		NGUITools.SetActive(OkButton,false);		
	}
	
	
	
	void Update()
	{
		if(MsgType != eMessageType.Message_NON)
		{
			return;
		}
		
		// A MaxTime of 0 keeps a Message_NON box up until something else hides it.
		if(MaxTime == 0)
			return;
	
		// RunTime is set in OnEnable and SendMsg, so the timer starts when the box shows a
		// message; with MaxTime 2 it hides about 2 seconds after that.
		if(Time.time - RunTime > MaxTime)
		{
			NGUITools.SetActive(gameObject,false);
		}
	}
	
	public void SendMsg(string msg, eMessageType msgType = eMessageType.Message_NON, System.Action<bool> ReceiveFun = null)
	{
		// Activation triggers OnEnable, which resets RunTime before the type and buttons are set
		// below; a box already showing gets no OnEnable, so RunTime is reset here too.
		NGUITools.SetActive(BackPanel,true);
		NGUITools.SetActive(gameObject, true);
		RunTime = Time.time;
		
		GameObject MsgBox = null;
		GameObject EmptyBox = null;
		
		switch(msgType)
		{
		case eMessageType.Message_NON:
			MsgBox = EmptyMessageBox;
			EmptyBox = MBMessageBox;
			break;		
		case eMessageType.Message_OK:
		case eMessageType.Message_OK_NO:
		case eMessageType.Message_INPUT_OK_NO:
		case eMessageType.Message_OK_NO_SET:
			MsgBox = MBMessageBox;
			EmptyBox = EmptyMessageBox;
			break;
		}	
		
		// Message_OK_NO_SET shows as Message_OK_NO with a different OK caption, so the stored type
		// never holds the SET value.
		if(msgType == eMessageType.Message_OK_NO_SET)
		{
			MsgType = eMessageType.Message_OK_NO;
			
			MBOKLabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_328);
			OKLabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_328);
		}
		else
		{
			MsgType = msgType;
			
			MBOKLabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_25);
			OKLabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_25);
		}
		
		NGUITools.SetActive(MsgBox, true);
		NGUITools.SetActive(EmptyBox, false);
		
		UILabel label = MsgBox.transform.FindChild("Message").GetComponent<UILabel>();
		Global.UISetLabelText(label,msg);
		
		if(ReceiveFun != null)
		{
			DelegateFunc = delegate(bool isOk) {ReceiveFun(isOk);};
		}
	}
	
	public void Receive(bool isOk)
	{
		// Comparing with the saved delegate means a callback that calls SendMsg with a new
		// callback keeps that new one instead of clearing it.
		OnDelegateEvenHandler tmp = DelegateFunc;
		if(DelegateFunc != null)
		{
			DelegateFunc(isOk);
		}
		if(tmp == DelegateFunc)
		{
			DelegateFunc = null;
		}
	}
	
	/// <summary>
	/// Message_OK shows only the single OK button, while Message_OK_NO and Message_INPUT_OK_NO show
	/// OK and Cancel. Any other non-NON value hides all three, and Message_NON returns early and
	/// leaves the buttons as they were.
	/// </summary>
	void ResetButtonPosition()
	{
		if(MsgType == eMessageType.Message_NON)
			return;
				
        bool isMB = false;
        bool isOkSet = false;
		
		switch (eMsgType)
        {
			case eMessageType.Message_OK:
				isOkSet = true;			
				break;
			case eMessageType.Message_OK_NO:
			case eMessageType.Message_INPUT_OK_NO:
				isMB = true;
				break;
			default:
				break;
        }
		
		if (MBOkButton != null)	{ NGUITools.SetActive(MBOkButton, isMB); }
        if (MBCancelButton!=null){ NGUITools.SetActive(MBCancelButton, isMB); }
		if (OkButton != null)   { NGUITools.SetActive(OkButton, isOkSet); }		
	}
		
	void OnEnable()
	{
		RunTime = Time.time;
		ResetButtonPosition();
	}
	
}
