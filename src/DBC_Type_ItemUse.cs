/*
 * Data class for the Type_ItemUse table, holding a byte ID and names, with static readers that
 * delegate to DesignTableLoader.Instance. GetById checks DBCTable before loading and records each
 * row it loads; the other readers never touch that map.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_ItemUse")]
public class DBC_Type_ItemUse {
	static Dictionary<int, DBC_Type_ItemUse> DBCTable = new Dictionary<int, DBC_Type_ItemUse>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	/// <summary>
	/// Example: GetById(4) on an empty cache loads the row and stores it at key 4. A later
	/// GetById((byte)4) returns that same instance.
	/// </summary>
	public static DBC_Type_ItemUse GetById(object id)
	{
		DBC_Type_ItemUse data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_ItemUse>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_ItemUse First(
		Expression<Func<DBC_Type_ItemUse, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_ItemUse>(predicate);
	}
	
	/// <summary>
	/// Passes no filter to the loader.
	/// </summary>
	public static List<DBC_Type_ItemUse> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_ItemUse>();
	}
	
	/// <summary>
	/// Filtered variant; the expression is forwarded unchanged.
	/// </summary>
	public static List<DBC_Type_ItemUse> Select(
		Expression<Func<DBC_Type_ItemUse, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_ItemUse>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_ItemUse>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_ItemUse, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_ItemUse>(predicate);
	}
}
