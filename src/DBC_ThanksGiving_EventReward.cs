/*
 * Binds the SQLite table "ThanksGiving_EventReward" to objects keyed by ID and reads them through
 * DesignTableLoader.Instance. GetById checks a static per-ID dictionary before asking the loader
 * and records what it gets; the First, Select and RawCount overloads forward directly to the
 * loader.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("ThanksGiving_EventReward")]
public class DBC_ThanksGiving_EventReward
{
    private static Dictionary<int, DBC_ThanksGiving_EventReward> DBCTable = new Dictionary<int, DBC_ThanksGiving_EventReward>();
	[PrimaryKey]
	public int ID { get; set;}
	public int EventCake_Count { get; set;}
	public int Reward_Item { get; set;}
	public int Reward_Count { get; set;}
	public static DBC_ThanksGiving_EventReward GetById(object id)
	{
        DBC_ThanksGiving_EventReward value = null;
        // Conversion precedes the cache lookup, so IDs passed as int, long or numeric string share
        // one entry, for example 5, 5L and "5".
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_ThanksGiving_EventReward>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_ThanksGiving_EventReward First(Expression<Func<DBC_ThanksGiving_EventReward, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_ThanksGiving_EventReward>(predicate);
	}

	/// <summary>
	/// Returns the loader's full table read; no rows are added to DBCTable.
	/// </summary>
	public static List<DBC_ThanksGiving_EventReward> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_ThanksGiving_EventReward>();
	}

	public static List<DBC_ThanksGiving_EventReward> Select(Expression<Func<DBC_ThanksGiving_EventReward, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_ThanksGiving_EventReward>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_ThanksGiving_EventReward>();
	}

	public static long RawCount(Expression<Func<DBC_ThanksGiving_EventReward, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_ThanksGiving_EventReward>(predicate);
	}
}
