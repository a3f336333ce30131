namespace Protocol {
	/// <summary>A purchase paid with real money: the goods, its kind (SceneLobby.buytype), the platform's order ids and, for a gem gift, the friend.</summary>
	public class REQ_CashBuy {
		public int goods { get; set; }
		public int GoodsType { get; set; }
		public Type_OS OS { get; set; }
		public string ssid { get; set; }
		public string pbid { get; set; }
		public string FriendID { get; set; }
	}
}
