namespace Protocol {
	/// <summary>A line notice the server posts: its kind (a Type_Linenotice row) and text.</summary>
	public class LineNotice {
		public int Type { get; set; }
		public string Message { get; set; }
	}
}
