/*
 * Maps rows of the SQLite table Type_DailyEvent, each with a byte ID, two name strings and a
 * Script string, and offers static lookups that all go through DesignTableLoader.Instance. GetById
 * keeps a per-class memo of the rows it has fetched, while First, Select and RawCount query the
 * loader on every call.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_DailyEvent")]
public class DBC_Type_DailyEvent {
	/// <summary>
	/// Memo keyed by the converted id and shared by all callers. Only GetById fills it, and nothing
	/// here removes entries.
	/// </summary>
	static Dictionary<int, DBC_Type_DailyEvent> DBCTable = new Dictionary<int, DBC_Type_DailyEvent>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__
	public string Script                               { get; set;} // スクリプト

	public static DBC_Type_DailyEvent GetById(object id)
	{
		DBC_Type_DailyEvent data = null;
		// Convert.ToInt32 turns byte 3, int 3 and the string "3" into key 3, so all three share
		// one cache entry.
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_DailyEvent>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_DailyEvent First(
		Expression<Func<DBC_Type_DailyEvent, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_DailyEvent>(predicate);
	}
	
	public static List<DBC_Type_DailyEvent> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_DailyEvent>();
	}
	
	public static List<DBC_Type_DailyEvent> Select(
		Expression<Func<DBC_Type_DailyEvent, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_DailyEvent>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_DailyEvent>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_DailyEvent, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_DailyEvent>(predicate);
	}
}
