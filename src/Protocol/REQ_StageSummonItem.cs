namespace Protocol {
	public class REQ_StageSummonItem {
		/// <summary>
		/// Posted as {"StageID": n}; the property name is the key.
		/// </summary>
		public int StageID { get; set; }
	}
}
