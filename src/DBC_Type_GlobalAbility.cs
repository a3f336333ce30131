/*
 * Row class for Type_GlobalAbility with byte ID, Name and Name_Ref, plus static helpers that read
 * through DesignTableLoader.Instance. GetById memoises each fetched row under an int key. The
 * predicate overloads of First, Select and RawCount hand their expression trees to the loader
 * unchanged.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_GlobalAbility")]
public class DBC_Type_GlobalAbility {
	static Dictionary<int, DBC_Type_GlobalAbility> DBCTable = new Dictionary<int, DBC_Type_GlobalAbility>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	public static DBC_Type_GlobalAbility GetById(object id)
	{
		DBC_Type_GlobalAbility data = null;
		// The cache uses the converted key, while the loader call below still receives the id
		// object exactly as passed in.
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_GlobalAbility>(id);
		// Whatever the loader returned is stored, so the next call with the same key returns it
		// without a query.
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_GlobalAbility First(
		Expression<Func<DBC_Type_GlobalAbility, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_GlobalAbility>(predicate);
	}
	
	public static List<DBC_Type_GlobalAbility> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_GlobalAbility>();
	}
	
	public static List<DBC_Type_GlobalAbility> Select(
		Expression<Func<DBC_Type_GlobalAbility, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_GlobalAbility>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_GlobalAbility>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_GlobalAbility, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_GlobalAbility>(predicate);
	}
}
