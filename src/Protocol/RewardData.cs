using System.Collections.Generic;

namespace Protocol {
	/// <summary>A daily event's reward: which event and the items it gives.</summary>
	public class RewardData {
		public Type_DailyEvent EventType { get; set; }
		public List<RewardItem> Items { get; set; }
	}
}
