// Stand-in for the UniWebView plug-in (a web view over the game): it reads the page the url
// names (an app asset, "file:///android_asset/NAME", is the file data/web/NAME) and reports the
// load as the plug-in does; a message from the page ("uniwebview://PATH") is raised by
// ReceiveMessage, which stands for the page's link being followed. Nothing is drawn: Show writes the
// page's text to the log, and Hide that it went.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public class UniWebView : MonoBehaviour {
	const string AssetRoot = "file:///android_asset/";

	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
	public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);

	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedMessageDelegate OnReceivedMessage;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;
	public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;

	public string url { get; set; }
	public UniWebViewEdgeInsets insets { get; set; }
	/// <summary>The page loaded, and whether the view is shown.</summary>
	public string Page { get; private set; }
	public bool Visible { get; private set; }

	public void Load() {
		string path = url.StartsWith(AssetRoot) ? Path.Combine(AppContext.BaseDirectory, "data", "web", url.Substring(AssetRoot.Length)) : url;
		bool found = File.Exists(path);
		Page = found ? File.ReadAllText(path) : null;
		if (OnLoadComplete != null)
			OnLoadComplete(this, found, found ? null : "not found: " + url);
	}

	public void SetSpinnerLabelText(string text) {
	}

	public void Show() {
		Visible = true;
		Debug.Log("Web view " + url + ": " + Regex.Replace(Regex.Replace(Page ?? "", "<[^>]*>", " "), "\\s+", " ").Trim());
	}

	public void Hide() {
		Visible = false;
		Debug.Log("Web view " + url + " hidden");
	}

	/// <summary>No script engine: the script is written to the log and no result is reported.</summary>
	public void EvaluatingJavaScript(string javaScript) {
		Debug.Log("UniWebView script not run: " + javaScript);
	}

	/// <summary>The page followed a "uniwebview://" link.</summary>
	public void ReceiveMessage(string rawMessage) {
		if (OnReceivedMessage != null)
			OnReceivedMessage(this, new UniWebViewMessage(rawMessage));
	}
}

public struct UniWebViewEdgeInsets {
	public int top, left, bottom, right;

	public UniWebViewEdgeInsets(int top, int left, int bottom, int right) {
		this.top = top;
		this.left = left;
		this.bottom = bottom;
		this.right = right;
	}
}

/// <summary>A message from the page: "uniwebview://PATH?ARGS".</summary>
public struct UniWebViewMessage {
	public string rawMessage;
	public string path;

	public UniWebViewMessage(string rawMessage) {
		this.rawMessage = rawMessage;
		string body = rawMessage.Substring(rawMessage.IndexOf("://") + 3);
		path = body.Split('?')[0];
	}
}
