namespace Protocol {
	public class TodayLimit {
	}
}
