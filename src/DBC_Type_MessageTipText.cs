/*
 * Describes the Type_MessageTipText table: a short ID, two name strings, and Title, Text and
 * Description strings, with static readers that delegate to DesignTableLoader.Instance. A row
 * fetched by GetById is kept in DBCTable and returned for any later request with the same
 * converted id. The other readers neither use nor fill that cache.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_MessageTipText")]
public class DBC_Type_MessageTipText {
	/// <summary>
	/// Never cleared in this class, so it keeps every row GetById has returned.
	/// </summary>
	static Dictionary<int, DBC_Type_MessageTipText> DBCTable = new Dictionary<int, DBC_Type_MessageTipText>();
	[PrimaryKey]                   
	public short ID                                { get; set;}                     
	public string Name                      { get; set;} // ゲーム固有名
	public string Name_Ref                  { get; set;} // __ID__
	public string Title                                { get; set;} // タイトル
	public string Text                                 { get; set;} // 文　 　 　章
	public string Description               { get; set;} // 説　 　 　　明

	public static DBC_Type_MessageTipText GetById(object id)
	{
		DBC_Type_MessageTipText data = null;
		int key = System.Convert.ToInt32(id);
				
		// On a hit there is no loader call, and the same instance as before is returned.
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_MessageTipText>(id);
		// Reached only after a miss, so Add does not meet an existing key within this call.
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_MessageTipText First(
		Expression<Func<DBC_Type_MessageTipText, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_MessageTipText>(predicate);
	}
	
	/// <summary>
	/// Rows returned here are not added to DBCTable.
	/// </summary>
	public static List<DBC_Type_MessageTipText> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_MessageTipText>();
	}
	
	public static List<DBC_Type_MessageTipText> Select(
		Expression<Func<DBC_Type_MessageTipText, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_MessageTipText>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_MessageTipText>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_MessageTipText, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_MessageTipText>(predicate);
	}
}
