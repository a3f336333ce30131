/*
 * Maps the Type_KakaoMessage table, whose ID is a short rather than a byte, and provides static
 * reads through DesignTableLoader.Instance. GetById memoises rows in DBCTable; First, Select and
 * RawCount query the loader afresh on every call.
 */
using SQLite;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using DesignTable;
using DesignTable.Loader;

using UnityEngine;

[Table("Type_KakaoMessage")]
public class DBC_Type_KakaoMessage {
	static Dictionary<int, DBC_Type_KakaoMessage> DBCTable = new Dictionary<int, DBC_Type_KakaoMessage>();
	/// <summary>
	/// A short ranges from -32768 to 32767, and every value in that range fits in the int key used
	/// by DBCTable.
	/// </summary>
	[PrimaryKey]                    
	public short ID                                { get; set;}
	public string Name                      { get; set;} // 「ゲーム固有名」
	public string Name_Ref                  { get; set;} // __ID__

	public static DBC_Type_KakaoMessage GetById(object id)
	{
		DBC_Type_KakaoMessage data = null;
		// Convert.ToInt32 accepts any IConvertible id, so short 12 and int 12 both land on key 12.
		int key = System.Convert.ToInt32(id);
				
		if(DBCTable.TryGetValue(key, out data)) return data;
		
		data = 
			DesignTableLoader
			.Instance
			.GetById<DBC_Type_KakaoMessage>(id);
		// The row is stored after the loader call returns; if that call throws, nothing is cached.
		DBCTable.Add(key, data);
		
		return data;
	}
	
	public static DBC_Type_KakaoMessage First(
		Expression<Func<DBC_Type_KakaoMessage, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.First<DBC_Type_KakaoMessage>(predicate);
	}
	
	public static List<DBC_Type_KakaoMessage> Select()
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_KakaoMessage>();
	}
	
	public static List<DBC_Type_KakaoMessage> Select(
		Expression<Func<DBC_Type_KakaoMessage, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Select<DBC_Type_KakaoMessage>(predicate);
	}
	
	public static long RawCount()
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_KakaoMessage>();
	}
	
	public static long RawCount(
		Expression<Func<DBC_Type_KakaoMessage, bool>> predicate)
	{
		return 
			DesignTableLoader
			.Instance
			.Count<DBC_Type_KakaoMessage>(predicate);
	}
}
