/*
 * Row class for Type_MessageCreatorText, which adds Text and Description strings to the usual
 * short ID and name columns, with static readers over DesignTableLoader.Instance. GetById memoises
 * whole rows, so a cached row keeps the text columns read at its first load. First, Select and
 * RawCount query the loader each time.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_MessageCreatorText")]
public class DBC_Type_MessageCreatorText {
	/// <summary>
	/// One map per class; the cached rows are shared, mutable objects.
	/// </summary>
	static Dictionary<int, DBC_Type_MessageCreatorText> DBCTable = new Dictionary<int, DBC_Type_MessageCreatorText>();
	[PrimaryKey]                   
	public short ID                                { get; set;}                     
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__
	public string Text                                 { get; set;} // 文　 　 　章
	public string Description               { get; set;} // 説　 　 　　明

	public static DBC_Type_MessageCreatorText GetById(object id)
	{
		DBC_Type_MessageCreatorText data = null;
		// Any numeric or numeric-string id is normalised here; for example, "250" and (short)250
		// both map to key 250.
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_MessageCreatorText>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_MessageCreatorText First(
		Expression<Func<DBC_Type_MessageCreatorText, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_MessageCreatorText>(predicate);
	}
	
	public static List<DBC_Type_MessageCreatorText> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_MessageCreatorText>();
	}
	
	/// <summary>
	/// A filter on Text or Description goes to the loader as an expression tree and bypasses
	/// DBCTable.
	/// </summary>
	public static List<DBC_Type_MessageCreatorText> Select(
		Expression<Func<DBC_Type_MessageCreatorText, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_MessageCreatorText>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_MessageCreatorText>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_MessageCreatorText, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_MessageCreatorText>(predicate);
	}
}
