/*
 * Declares the shape of the Type_Item table (a byte primary key and two name strings) and static
 * reads over it via DesignTableLoader.Instance. Single-row lookups by ID are cached in the static
 * DBCTable; list, first-match and count queries go to the loader on each call.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_Item")]
public class DBC_Type_Item {
	/// <summary>
	/// Static, so one map is shared by every caller of DBC_Type_Item.GetById.
	/// </summary>
	static Dictionary<int, DBC_Type_Item> DBCTable = new Dictionary<int, DBC_Type_Item>();
	[PrimaryKey]                   
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	public static DBC_Type_Item GetById(object id)
	{
		DBC_Type_Item data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_Item>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	/// <summary>
	/// Not cached: each call is a separate loader query, even when the same predicate has been used
	/// before.
	/// </summary>
	public static DBC_Type_Item First(
		Expression<Func<DBC_Type_Item, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_Item>(predicate);
	}
	
	/// <summary>
	/// Passes no filter to the loader.
	/// </summary>
	public static List<DBC_Type_Item> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Item>();
	}
	
	public static List<DBC_Type_Item> Select(
		Expression<Func<DBC_Type_Item, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Item>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Item>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_Item, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Item>(predicate);
	}
}
