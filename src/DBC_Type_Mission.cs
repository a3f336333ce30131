/*
 * Row type for the Type_Mission table with a byte ID and two name strings; its static methods read
 * through DesignTableLoader.Instance. GetById remembers each loaded row in DBCTable, while First,
 * Select and RawCount go to the loader every time.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_Mission")]
public class DBC_Type_Mission {
	/// <summary>
	/// Keyed by Convert.ToInt32 of the requested id.
	/// </summary>
	static Dictionary<int, DBC_Type_Mission> DBCTable = new Dictionary<int, DBC_Type_Mission>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	/// <summary>
	/// Example: GetById(7) with an empty cache calls the loader once and stores the row at key 7. A
	/// second GetById(7) returns it from DBCTable.
	/// </summary>
	public static DBC_Type_Mission GetById(object id)
	{
		DBC_Type_Mission data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_Mission>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_Mission First(
		Expression<Func<DBC_Type_Mission, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_Mission>(predicate);
	}
	
	public static List<DBC_Type_Mission> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Mission>();
	}
	
	public static List<DBC_Type_Mission> Select(
		Expression<Func<DBC_Type_Mission, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Mission>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Mission>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_Mission, bool>> predicate)
	{
		// Counts matching rows through the loader, not in the cache.
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Mission>(predicate);
	}
}
