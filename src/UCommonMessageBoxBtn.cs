/*
 * Click handler for a message-box button: it hides the parent box and reports IsOk to its
 * UCommonMessageBoxTypeA, but a background click only closes a box in the button-less Message_NON
 * mode.
 */
using UnityEngine;

public class UCommonMessageBoxBtn : MonoBehaviour
{
	public bool IsBackGround;
	public bool IsOk;
	public GameObject parentControl;
	
	void Start()
	{
		if(parentControl == null)
		{
			parentControl = gameObject.transform.parent.gameObject;
		}
	}
		
	void OnClick()
	{
		if(parentControl != null)
		{
			UCommonMessageBoxTypeA component = parentControl.GetComponent<UCommonMessageBoxTypeA>();
			if(IsBackGround == true && component.MsgType != UCommonMessageBoxTypeA.eMessageType.Message_NON)
				return;
			
			NGUITools.SetActive(parentControl,false);
			if(component != null)
			{			
				component.Receive(IsOk);
			}
		}		
	}
}
