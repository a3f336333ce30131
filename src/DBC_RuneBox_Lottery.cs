/*
 * Maps the SQLite table "RuneBox_Lottery" to objects keyed by the ID primary key and read through
 * DesignTableLoader.Instance. GetById adds a per-ID static cache over the loader; the other static
 * methods call the loader directly.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("RuneBox_Lottery")]
public class DBC_RuneBox_Lottery
{
    private static Dictionary<int, DBC_RuneBox_Lottery> DBCTable = new Dictionary<int, DBC_RuneBox_Lottery>();
	[PrimaryKey]
	public int ID { get; set;}
	public int RuneType { get; set;}
	public int ItemCount_Min { get; set;}
	public int ItemCount_Max { get; set;}
	public int Item_Chance { get; set;}
	public static DBC_RuneBox_Lottery GetById(object id)
	{
        DBC_RuneBox_Lottery value = null;
        // An ID outside the int range, such as a long of 3000000000, throws OverflowException
        // here, before the cache or loader is reached.
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_RuneBox_Lottery>(id);
        // Stores the loader's result even when it is null, so that ID is answered from the cache
        // afterward.
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_RuneBox_Lottery First(Expression<Func<DBC_RuneBox_Lottery, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_RuneBox_Lottery>(predicate);
	}

	public static List<DBC_RuneBox_Lottery> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_RuneBox_Lottery>();
	}

	public static List<DBC_RuneBox_Lottery> Select(Expression<Func<DBC_RuneBox_Lottery, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_RuneBox_Lottery>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_RuneBox_Lottery>();
	}

	public static long RawCount(Expression<Func<DBC_RuneBox_Lottery, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_RuneBox_Lottery>(predicate);
	}
}
