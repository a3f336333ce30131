namespace Protocol {
	public class StageData {
		public int StageID { get; set; }
	}
}
