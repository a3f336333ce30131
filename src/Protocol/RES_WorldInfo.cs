using System.Collections.Generic;

namespace Protocol {
	/// <summary>The highest stage of the player and each friend in one act, by user id.</summary>
	public class RES_WorldInfo {
		public List<KeyValuePair<string, int>> WorldInfo { get; set; }
	}
}
