/*
 * Holds a weapon data list, a weapon detail list and a conversion flag, with both lists starting
 * empty.
 */
using System.Collections.Generic;
namespace Protocol
{
	//武器信息 
	public class WeaponInfo
	{
		public WeaponInfo()
		{
			// Creating both lists here lets callers add entries at once, unless a setter later
			// replaces a list with null.
			this.WeaponDetailList=new List<Protocol.WeaponDetail>();
			this.WeaponDataList=new List<Protocol.WeaponData>();
		}
		/// <summary>
		///武器配置列表 
		/// </summary>
		public virtual List<Protocol.WeaponData> WeaponDataList{get;set;}
		/// <summary>
		///武器绑定列表 
		/// </summary>
		public virtual List<Protocol.WeaponDetail> WeaponDetailList{get;set;}
		/// <summary>
		///已转换为新版本 
		/// </summary>
		public virtual bool Converted{get;set;}
	}
}
