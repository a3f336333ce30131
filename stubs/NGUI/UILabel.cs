// Stand-in for NGUI's UILabel: a widget showing a text.
public class UILabel : UIWidget {
	private string mText = "";

	/// <summary>Never null; null sets the empty text.</summary>
	public string text {
		get { return mText; }
		set { mText = value ?? ""; }
	}
}
