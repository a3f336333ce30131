/*
 * Maps the SQLite table "TreasureBox_DropItems" (an ID primary key and two string columns) to
 * objects read through DesignTableLoader.Instance. GetById memoizes rows by integer ID in a static
 * dictionary; the other static methods query the loader without consulting it.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("TreasureBox_DropItems")]
public class DBC_TreasureBox_DropItems
{
    private static Dictionary<int, DBC_TreasureBox_DropItems> DBCTable = new Dictionary<int, DBC_TreasureBox_DropItems>();
	[PrimaryKey]
	public int ID { get; set;}
	public string Award_Stars { get; set;}
	public string Awards { get; set;}
	public static DBC_TreasureBox_DropItems GetById(object id)
	{
        DBC_TreasureBox_DropItems value = null;
        // A string like "abc" throws FormatException here, before the cache is checked.
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_TreasureBox_DropItems>(id);
        // Records the row, or null if the loader returned null; if the loader throws, nothing is
        // stored and the next call queries again.
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_TreasureBox_DropItems First(Expression<Func<DBC_TreasureBox_DropItems, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_TreasureBox_DropItems>(predicate);
	}

	public static List<DBC_TreasureBox_DropItems> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_TreasureBox_DropItems>();
	}

	public static List<DBC_TreasureBox_DropItems> Select(Expression<Func<DBC_TreasureBox_DropItems, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_TreasureBox_DropItems>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_TreasureBox_DropItems>();
	}

	public static long RawCount(Expression<Func<DBC_TreasureBox_DropItems, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_TreasureBox_DropItems>(predicate);
	}
}
