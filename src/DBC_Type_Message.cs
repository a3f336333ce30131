/*
 * Maps the Type_Message table, keyed by a short ID, and exposes static access through
 * DesignTableLoader.Instance. GetById fills and reads a static memo, while the predicate-based
 * First, Select and RawCount pass expression trees straight to the loader.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_Message")]
public class DBC_Type_Message {
	/// <summary>
	/// Shared by all GetById callers for this type, and separate from the maps of the other
	/// DBC_Type classes.
	/// </summary>
	static Dictionary<int, DBC_Type_Message> DBCTable = new Dictionary<int, DBC_Type_Message>();
	[PrimaryKey]                   
	public short ID                                { get; set;}
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__

	/// <summary>
	/// On a miss, the loader result is added under the int key and returned; on a hit, the stored
	/// object is returned as is. For example, id 100 is loaded once and then reused.
	/// </summary>
	public static DBC_Type_Message GetById(object id)
	{
		DBC_Type_Message data = null;
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_Message>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_Message First(
		Expression<Func<DBC_Type_Message, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_Message>(predicate);
	}
	
	public static List<DBC_Type_Message> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Message>();
	}
	
	public static List<DBC_Type_Message> Select(
		Expression<Func<DBC_Type_Message, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Message>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Message>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_Message, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Message>(predicate);
	}
}
