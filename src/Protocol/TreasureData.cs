namespace Protocol
{
	//符石数据结构 
	public class TreasureData
	{
		/// <summary>
		/// Nothing is set here, so TreasureID starts at 0 and ReceiveId at null.
		/// </summary>
		public TreasureData()
		{
		}
		/// <summary>
		///ID 
		/// </summary>
		public int TreasureID{get;set;}
		public string ReceiveId{get;set;}
	}
}
