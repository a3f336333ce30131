/*
 * Declares the shape of the Type_Lottery table and static readers that wrap
 * DesignTableLoader.Instance. Rows fetched by ID are memoised in DBCTable, so a repeat request
 * skips the loader; first-match, list and count queries are never cached.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_Lottery")]
public class DBC_Type_Lottery {
	/// <summary>
	/// Int keys leave headroom over the byte ID. The map only grows.
	/// </summary>
	static Dictionary<int, DBC_Type_Lottery> DBCTable = new Dictionary<int, DBC_Type_Lottery>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	/// <summary>
	/// Key conversion happens before the cache check, so a non-numeric string id throws
	/// FormatException without reaching the loader.
	/// </summary>
	public static DBC_Type_Lottery GetById(object id)
	{
		DBC_Type_Lottery data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_Lottery>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_Lottery First(
		Expression<Func<DBC_Type_Lottery, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_Lottery>(predicate);
	}
	
	public static List<DBC_Type_Lottery> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Lottery>();
	}
	
	/// <summary>
	/// Returns a List, so callers get a materialised result rather than a deferred query.
	/// </summary>
	public static List<DBC_Type_Lottery> Select(
		Expression<Func<DBC_Type_Lottery, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Lottery>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Lottery>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_Lottery, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Lottery>(predicate);
	}
}
