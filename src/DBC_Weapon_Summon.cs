/*
 * Binds the SQLite table "Weapon_Summon" to objects keyed by ID with a Type column and eight int
 * chance columns, read via DesignTableLoader.Instance. GetById fronts the loader with a static
 * per-ID cache; First, Select and RawCount forward each call to the loader.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Weapon_Summon")]
public class DBC_Weapon_Summon
{
    /// <summary>
    /// Filled only by GetById and never cleared in this class.
    /// </summary>
    private static Dictionary<int, DBC_Weapon_Summon> DBCTable = new Dictionary<int, DBC_Weapon_Summon>();
	[PrimaryKey]
	public int ID { get; set;}
	public int Type { get; set;}
	public int Count1_Chance { get; set;}
	public int Count2_Chance { get; set;}
	public int Count3_Chance { get; set;}
	public int Count4_Chance { get; set;}
	public int Legend_Chance { get; set;}
	public int Unique_Chance { get; set;}
	public int Extra_Chance { get; set;}
	public int Normal_Chance { get; set;}
	public static DBC_Weapon_Summon GetById(object id)
	{
        DBC_Weapon_Summon value = null;
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        // If this call throws, the Add below is skipped, so the ID stays uncached and the next
        // call tries the loader again.
        value = DesignTableLoader.Instance.GetById<DBC_Weapon_Summon>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Weapon_Summon First(Expression<Func<DBC_Weapon_Summon, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Weapon_Summon>(predicate);
	}

	public static List<DBC_Weapon_Summon> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Weapon_Summon>();
	}

	/// <summary>
	/// Filtering is left to the loader from the expression; the cache is not searched.
	/// </summary>
	public static List<DBC_Weapon_Summon> Select(Expression<Func<DBC_Weapon_Summon, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Weapon_Summon>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_Weapon_Summon>();
	}

	public static long RawCount(Expression<Func<DBC_Weapon_Summon, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Weapon_Summon>(predicate);
	}
}
