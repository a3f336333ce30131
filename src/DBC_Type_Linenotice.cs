/*
 * Row type for the Type_Linenotice table with a byte ID and two name strings, plus static helpers
 * that read through DesignTableLoader.Instance. GetById serves repeat IDs from the static
 * DBCTable; First, Select and both RawCount overloads always reach the loader.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_Linenotice")]
public class DBC_Type_Linenotice {
	/// <summary>
	/// Holds one entry for each distinct converted id ever requested through GetById.
	/// </summary>
	static Dictionary<int, DBC_Type_Linenotice> DBCTable = new Dictionary<int, DBC_Type_Linenotice>();
	[PrimaryKey]                    
	public byte ID                                 { get; set;}
	public string Name                      { get; set;}
	public string Name_Ref                  { get; set;}

	public static DBC_Type_Linenotice GetById(object id)
	{
		DBC_Type_Linenotice data = null;
		int key = System.Convert.ToInt32(id);
				
		// A cached entry ends the method early, so GetById does not re-query the table for an id
		// it has already loaded.
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_Linenotice>(id);
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_Linenotice First(
		Expression<Func<DBC_Type_Linenotice, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_Linenotice>(predicate);
	}
	
	public static List<DBC_Type_Linenotice> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Linenotice>();
	}
	
	public static List<DBC_Type_Linenotice> Select(
		Expression<Func<DBC_Type_Linenotice, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_Linenotice>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Linenotice>();
	}
	
	/// <summary>
	/// Counts the rows matching the expression and returns the loader's count as a long.
	/// </summary>
	public static long RawCount(
		Expression<Func<DBC_Type_Linenotice, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_Linenotice>(predicate);
	}
}
