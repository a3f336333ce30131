/*
 * Maps the SQLite table "Present_List" to objects keyed by ID and wraps DesignTableLoader.Instance
 * for reads. GetById keeps a static ID-to-row cache filled lazily on first request; First, Select
 * and both RawCount overloads forward straight to the loader.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Present_List")]
public class DBC_Present_List
{
    private static Dictionary<int, DBC_Present_List> DBCTable = new Dictionary<int, DBC_Present_List>();
	[PrimaryKey]
	public int ID { get; set;}
	public string Name { get; set;}
	public int BonusCount { get; set;}
	public int Inapp_PaymentID { get; set;}
	public int Inapp_PaymentID_Apple { get; set;}
	public bool Event { get; set;}
	public string Icon { get; set;}
	/// <summary>
	/// Example: GetById("7") misses, converts to 7, asks the loader and stores the row under 7; a
	/// later GetById(7) returns that stored row without a query.
	/// </summary>
	public static DBC_Present_List GetById(object id)
	{
        DBC_Present_List value = null;
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Present_List>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Present_List First(Expression<Func<DBC_Present_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Present_List>(predicate);
	}

	public static List<DBC_Present_List> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Present_List>();
	}

	public static List<DBC_Present_List> Select(Expression<Func<DBC_Present_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Present_List>(predicate);
	}

	public static long RawCount()
	{
		// Counts rows in the table, not entries in DBCTable.
		return DesignTableLoader.Instance.Count<DBC_Present_List>();
	}

	public static long RawCount(Expression<Func<DBC_Present_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Present_List>(predicate);
	}
}
