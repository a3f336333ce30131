/*
 * Describes the Type_EventReward table (byte ID, Name, Name_Ref) and exposes static read helpers
 * backed by DesignTableLoader.Instance. Only GetById consults the static cache; the other helpers
 * reach the loader on each call and return whatever it yields.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_EventReward")]
public class DBC_Type_EventReward {
	static Dictionary<int, DBC_Type_EventReward> DBCTable = new Dictionary<int, DBC_Type_EventReward>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	/// <summary>
	/// Converts id to int and returns a cached row if there is one. Otherwise it asks the loader,
	/// using the original id, and stores the result under the converted key before returning it.
	/// </summary>
	public static DBC_Type_EventReward GetById(object id)
	{
		DBC_Type_EventReward data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_EventReward>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	/// <summary>
	/// The predicate is an expression tree rather than a delegate, so the loader receives the
	/// condition as data.
	/// </summary>
	public static DBC_Type_EventReward First(
		Expression<Func<DBC_Type_EventReward, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_EventReward>(predicate);
	}
	
	public static List<DBC_Type_EventReward> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_EventReward>();
	}
	
	public static List<DBC_Type_EventReward> Select(
		Expression<Func<DBC_Type_EventReward, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_EventReward>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_EventReward>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_EventReward, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_EventReward>(predicate);
	}
}
