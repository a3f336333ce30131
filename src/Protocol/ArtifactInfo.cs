using System.Collections.Generic;

namespace Protocol {
	/// <summary>The player's symbols (artifacts) and the slots they are equipped in.</summary>
	public class ArtifactInfo {
		public List<ArtifactData> ArtifactDataList { get; set; }
		public List<ArtifactSlotData> ArtifactSlotDataList { get; set; }
	}
}
