namespace Protocol {
	public class REQ_StageSummon {
		/// <summary>
		/// Posted as {"StageID": n}; the property name is the key.
		/// </summary>
		public int StageID { get; set; }
	}
}
