/*
 * Maps the Type_GameMode table to a class with a byte key and name columns, and wraps
 * DesignTableLoader.Instance for reads. Once GetById has loaded a row, repeat lookups by that ID
 * are answered from the static DBCTable; selects and counts are fresh loader queries.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_GameMode")]
public class DBC_Type_GameMode {
	static Dictionary<int, DBC_Type_GameMode> DBCTable = new Dictionary<int, DBC_Type_GameMode>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	public static DBC_Type_GameMode GetById(object id)
	{
		DBC_Type_GameMode data = null;
		int key = System.Convert.ToInt32(id);
				
		// TryGetValue runs first so the loader is reached only on a miss; for example, two calls
		// with id 2 load the row once.
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_GameMode>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_GameMode First(
		Expression<Func<DBC_Type_GameMode, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_GameMode>(predicate);
	}
	
	public static List<DBC_Type_GameMode> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_GameMode>();
	}
	
	public static List<DBC_Type_GameMode> Select(
		Expression<Func<DBC_Type_GameMode, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_GameMode>(predicate);
	}
	
	/// <summary>
	/// Returns a long and reads the loader directly, so the result does not depend on what GetById
	/// has cached.
	/// </summary>
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_GameMode>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_GameMode, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_GameMode>(predicate);
	}
}
