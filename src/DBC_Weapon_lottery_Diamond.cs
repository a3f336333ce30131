/*
 * Maps the SQLite table "Weapon_lottery_Diamond" (ID primary key, Weapon_id and Chance) to objects
 * read through DesignTableLoader.Instance. GetById caches rows by integer ID in a static
 * dictionary; First, Select and RawCount always go to the loader.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Weapon_lottery_Diamond")]
public class DBC_Weapon_lottery_Diamond
{
    private static Dictionary<int, DBC_Weapon_lottery_Diamond> DBCTable = new Dictionary<int, DBC_Weapon_lottery_Diamond>();
	[PrimaryKey]
	public int ID { get; set;}
	public int Weapon_id { get; set;}
	public int Chance { get; set;}
	public static DBC_Weapon_lottery_Diamond GetById(object id)
	{
        DBC_Weapon_lottery_Diamond value = null;
        // GetById(4.5) converts to 4, ties rounding to even, so it shares the cache entry for 4,
        // though on a miss the loader still receives 4.5.
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Weapon_lottery_Diamond>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Weapon_lottery_Diamond First(Expression<Func<DBC_Weapon_lottery_Diamond, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Weapon_lottery_Diamond>(predicate);
	}

	public static List<DBC_Weapon_lottery_Diamond> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Weapon_lottery_Diamond>();
	}

	public static List<DBC_Weapon_lottery_Diamond> Select(Expression<Func<DBC_Weapon_lottery_Diamond, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Weapon_lottery_Diamond>(predicate);
	}

	public static long RawCount()
	{
		// Counts table rows through the loader, independent of what DBCTable holds.
		return DesignTableLoader.Instance.Count<DBC_Weapon_lottery_Diamond>();
	}

	public static long RawCount(Expression<Func<DBC_Weapon_lottery_Diamond, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Weapon_lottery_Diamond>(predicate);
	}
}
