namespace Protocol {
	/// <summary>A notice the server posts: its id and text.</summary>
	public class NoticeInfo {
		public int ID { get; set; }
		public string Message { get; set; }
	}
}
