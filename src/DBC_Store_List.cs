/*
 * Maps the SQLite table "Store_List" to objects with ID as primary key, holding numbered ItemID
 * and Count pairs, a double Price and several bool flag columns, and reads them through
 * DesignTableLoader.Instance. GetById memoizes each fetched row by integer ID; First, Select and
 * RawCount go to the loader every time without touching that memo.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Store_List")]
public class DBC_Store_List
{
    /// <summary>
    /// Shared static state: an object stored here is handed to every caller of GetById for that ID.
    /// </summary>
    private static Dictionary<int, DBC_Store_List> DBCTable = new Dictionary<int, DBC_Store_List>();
	[PrimaryKey]
	public int ID { get; set;}
	public string Name { get; set;}
	public int OS { get; set;}
	public int Tab { get; set;}
	public string ProductID { get; set;}
	public string RateDiscount { get; set;}
	public int ItemID01 { get; set;}
	public int Count01 { get; set;}
	public int ItemID02 { get; set;}
	public int Count02 { get; set;}
	public int ItemID03 { get; set;}
	public int Count03 { get; set;}
	public int Price_Type { get; set;}
	public double Price { get; set;}
	public string Icon { get; set;}
	public bool SurpriseFlag { get; set;}
	public bool OnlyoneFlag { get; set;}
	public bool Enable { get; set;}
	public static DBC_Store_List GetById(object id)
	{
        DBC_Store_List value = null;
        // Convert.ToInt32 maps a null id to 0, so GetById(null) queries the loader with null but
        // is cached under key 0.
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Store_List>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Store_List First(Expression<Func<DBC_Store_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Store_List>(predicate);
	}

	public static List<DBC_Store_List> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Store_List>();
	}

	public static List<DBC_Store_List> Select(Expression<Func<DBC_Store_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Store_List>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_Store_List>();
	}

	public static long RawCount(Expression<Func<DBC_Store_List, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Store_List>(predicate);
	}
}
