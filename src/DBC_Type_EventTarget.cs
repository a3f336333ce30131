/*
 * Static access point for the Type_EventTarget table, whose rows carry a byte ID and two name
 * strings. GetById loads a row once through DesignTableLoader.Instance and memoises it in
 * DBCTable; First, Select and RawCount forward to the same loader without caching.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_EventTarget")]
public class DBC_Type_EventTarget {
	/// <summary>
	/// Int keys hold every byte ID (0 to 255). Entries persist across calls, since nothing here
	/// clears them.
	/// </summary>
	static Dictionary<int, DBC_Type_EventTarget> DBCTable = new Dictionary<int, DBC_Type_EventTarget>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	public static DBC_Type_EventTarget GetById(object id)
	{
		DBC_Type_EventTarget data = null;
		// An id outside the int range makes Convert.ToInt32 throw OverflowException before any
		// lookup happens.
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_EventTarget>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_EventTarget First(
		Expression<Func<DBC_Type_EventTarget, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_EventTarget>(predicate);
	}
	
	public static List<DBC_Type_EventTarget> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_EventTarget>();
	}
	
	public static List<DBC_Type_EventTarget> Select(
		Expression<Func<DBC_Type_EventTarget, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_EventTarget>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_EventTarget>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_EventTarget, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_EventTarget>(predicate);
	}
}
