/*
 * Binds the SQLite table "Weapon_lottery_Gold" (ID primary key, Weapon_id and Chance) to objects
 * fetched through DesignTableLoader.Instance. GetById keeps a static ID-to-row cache; the First,
 * Select and RawCount overloads pass each request straight to the loader.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Weapon_lottery_Gold")]
public class DBC_Weapon_lottery_Gold
{
    /// <summary>
    /// Separate from the other table classes' caches; each class keeps its own static dictionary.
    /// </summary>
    private static Dictionary<int, DBC_Weapon_lottery_Gold> DBCTable = new Dictionary<int, DBC_Weapon_lottery_Gold>();
	[PrimaryKey]
	public int ID { get; set;}
	public int Weapon_id { get; set;}
	public int Chance { get; set;}
	public static DBC_Weapon_lottery_Gold GetById(object id)
	{
        DBC_Weapon_lottery_Gold value = null;
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            // A cache hit returns without touching DesignTableLoader, even if the stored value is
            // null.
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Weapon_lottery_Gold>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	/// <summary>
	/// Reads through the loader on each call and stores nothing.
	/// </summary>
	public static DBC_Weapon_lottery_Gold First(Expression<Func<DBC_Weapon_lottery_Gold, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Weapon_lottery_Gold>(predicate);
	}

	public static List<DBC_Weapon_lottery_Gold> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Weapon_lottery_Gold>();
	}

	public static List<DBC_Weapon_lottery_Gold> Select(Expression<Func<DBC_Weapon_lottery_Gold, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Weapon_lottery_Gold>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_Weapon_lottery_Gold>();
	}

	public static long RawCount(Expression<Func<DBC_Weapon_lottery_Gold, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Weapon_lottery_Gold>(predicate);
	}
}
