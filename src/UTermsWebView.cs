/*
 * Shows a page from the Android app assets in a native web view placed between two UI anchors.
 * ActivateWebView turns the anchors' screen positions into edge insets for CreateWebView, which
 * reuses or adds the UniWebView component and loads Url. DeactivateWebView, or a close message
 * from the page, hides and destroys the view and unhooks its handlers.
 */
using System;
using UnityEngine;

public class UTermsWebView : MonoBehaviour
{
	public string Url;
	public GameObject LeftTop;
	public GameObject RightBottom;
	
	private UniWebView WebView;
	private string ErrorMessage;
	
	void Awake(){

	}

	public void ActivateWebView ()
	{

		GameObject GUICameraObj = GameObject.FindWithTag("GUICamera");
		Camera GUIcam = null;
		if (GUICameraObj != null)
		{
			GUIcam = GUICameraObj.GetComponent<Camera >();
		}
		// Without the tagged camera or either anchor, nothing is created.
		if (GUIcam != null && LeftTop != null && RightBottom != null)
		{
			
			Vector3 posLeftTop = GUIcam.WorldToScreenPoint(LeftTop.transform.position);
			Vector3 posRightBottom = GUIcam.WorldToScreenPoint(RightBottom.transform.position); 
			float width = Screen.width;
			float height = Screen.height;
			
			Debug.Log (LeftTop.transform.position);
			Debug.Log (RightBottom.transform.position);
			
			// The local names do not match their values, and the call below reorders them.
			// CreateWebView receives top = height - LeftTop.y, left = LeftTop.x, bottom =
			// RightBottom.y and right = width - RightBottom.x. On a 1280x720 screen with LeftTop
			// at (100, 650) and RightBottom at (1180, 40), the insets are 70, 100, 40 and 100.
			int top = (int)posLeftTop.x;
			int left = (int)(height - posLeftTop.y);
			
			int bottom = (int)(width - posRightBottom.x);
			int right = (int)posRightBottom.y;
			
			CreateWebView (left,top,right,bottom);
		}

	}

	void CreateWebView(int top, int left, int bottom, int right)
	{
		WebView = GetComponent<UniWebView>();
		// Handlers are hooked only when the component is added here, so a component already on the
		// object gets none.
		if (WebView == null)
		{
			WebView=gameObject.AddComponent<UniWebView>();
			WebView.OnReceivedMessage += OnReceivedMessage;
			WebView.OnLoadComplete += OnLoadComplete;
			WebView.OnWebViewShouldClose += OnWebViewShouldClose;
			WebView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;
		}
		
		if (WebView != null) {
			WebView.insets = new UniWebViewEdgeInsets(top,left,bottom,right);
			WebView.url = "file:///android_asset/"+ Url;

			WebView.Load ();
			ErrorMessage = null;
			WebView.SetSpinnerLabelText ("Wait...");
			WebView.Show ();
		}
	}
	
	public void DeactivateWebView()
	{
		if (WebView != null)
		{
			WebView.Hide();
			// Destroy takes effect at the end of the frame, so the handlers can still be removed
			// from the object below.
			UnityEngine.Object.Destroy (WebView);
			WebView.OnReceivedMessage -= OnReceivedMessage;
			WebView.OnLoadComplete -= OnLoadComplete;
			WebView.OnWebViewShouldClose -= OnWebViewShouldClose;
			WebView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;
			WebView = null;
		}
		
	}
	
	void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
	{
		if (success)
		{
			if (webView != WebView)
			{
				WebView = webView;
			}
		} 
		else 
		{
			Debug.Log("Something wrong in webview loading: " + errorMessage);
			ErrorMessage = errorMessage;
		}
	}

	private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message) {
		if (string.Equals(message.path, "close")) {
			webView.Hide ();
			UnityEngine.Object.Destroy(webView);
			webView.OnReceivedMessage -= OnReceivedMessage;
			webView.OnLoadComplete -= OnLoadComplete;
			webView.OnWebViewShouldClose -= OnWebViewShouldClose;
			webView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;
			WebView = null;
		}
	}
	
	public void ShowAlertInWebview(float time, bool first)
	{

		if(first)
		{
			WebView.EvaluatingJavaScript("sample("+time+")");
		}

	}

	void OnEvalJavaScriptFinished(UniWebView webView, string result) {
		Debug.Log("js result: " + result);
	}
	
	/// <summary>
	/// Returning false declines the plugin's close request, which leaves closing to the close
	/// message or DeactivateWebView.
	/// </summary>
	private bool OnWebViewShouldClose(UniWebView webView) {

		return false;
	}
}
