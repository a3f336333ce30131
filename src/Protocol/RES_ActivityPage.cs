using System.Collections.Generic;

namespace Protocol {
	/// <summary>The activity milestones of the task view and whether each was taken.</summary>
	public class RES_ActivityPage {
		public List<ActivitySumData> ActivitiesSum { get; set; }
	}
}
