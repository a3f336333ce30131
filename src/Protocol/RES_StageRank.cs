using System.Collections.Generic;

namespace Protocol {
	/// <summary>The best scores of the player and the friends on one stage.</summary>
	public class RES_StageRank {
		public List<StageScore> Scores { get; set; }
	}
}
