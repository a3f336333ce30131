/*
 * Binds the SQLite table "StoreEvent_List" to objects keyed by ID, with numbered ItemID and Count
 * column pairs, price fields and int StartDate and EndDate columns, all read through
 * DesignTableLoader.Instance. GetById caches rows by integer ID in a static dictionary filled on
 * first request. First, Select and RawCount forward to the loader on each call and ignore the
 * cache.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("StoreEvent_List")]
public class DBC_StoreEvent_List
{
    private static Dictionary<int, DBC_StoreEvent_List> DBCTable = new Dictionary<int, DBC_StoreEvent_List>();
	[PrimaryKey]
	public int ID { get; set;}
	public int StoreID { get; set;}
	public int ItemID01 { get; set;}
	public int Count01 { get; set;}
	public int ItemID02 { get; set;}
	public int Count02 { get; set;}
	public int ItemID03 { get; set;}
	public int Count03 { get; set;}
	public int ItemID04 { get; set;}
	public int Count04 { get; set;}
	public int Price_ItemID { get; set;}
	public int Price { get; set;}
	public bool Event { get; set;}
	public int StartDate { get; set;}
	public int EndDate { get; set;}
	public bool Always { get; set;}
	public int WeekDay { get; set;}
	public static DBC_StoreEvent_List GetById(object id)
	{
        DBC_StoreEvent_List value = null;
        int keyValue = Convert.ToInt32(id);
        // On a hit the cached reference is returned, so no query runs and the row reflects the
        // table as it was first fetched.
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_StoreEvent_List>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	/// <summary>
	/// Unlike GetById, this result is not stored in DBCTable.
	/// </summary>
	public static DBC_StoreEvent_List First(Expression<Func<DBC_StoreEvent_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_StoreEvent_List>(predicate);
	}

	public static List<DBC_StoreEvent_List> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_StoreEvent_List>();
	}

	public static List<DBC_StoreEvent_List> Select(Expression<Func<DBC_StoreEvent_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_StoreEvent_List>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_StoreEvent_List>();
	}

	public static long RawCount(Expression<Func<DBC_StoreEvent_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_StoreEvent_List>(predicate);
	}
}
