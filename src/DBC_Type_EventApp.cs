/*
 * Row type for the Type_EventApp table, with a byte primary key and two name columns; the static
 * methods read it through DesignTableLoader.Instance. Lookups by ID are memoised in DBCTable after
 * the first load, whereas predicate queries and counts go straight to the loader each time.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_EventApp")]
public class DBC_Type_EventApp {
	static Dictionary<int, DBC_Type_EventApp> DBCTable = new Dictionary<int, DBC_Type_EventApp>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	/// <summary>
	/// A cache hit returns the same object the first caller got, so setting its properties changes
	/// what later callers of GetById see.
	/// </summary>
	public static DBC_Type_EventApp GetById(object id)
	{
		DBC_Type_EventApp data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_EventApp>(id);
		// Add runs only after TryGetValue has failed, so the key is new at this point.
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_EventApp First(
		Expression<Func<DBC_Type_EventApp, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_EventApp>(predicate);
	}
	
	public static List<DBC_Type_EventApp> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_EventApp>();
	}
	
	public static List<DBC_Type_EventApp> Select(
		Expression<Func<DBC_Type_EventApp, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_EventApp>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_EventApp>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_EventApp, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_EventApp>(predicate);
	}
}
