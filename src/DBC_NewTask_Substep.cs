/*
 * Binds the SQLite table "NewTask_Substep" to objects keyed by ID and exposes static reads through
 * DesignTableLoader.Instance. Lookups by ID are memoized in DBCTable after the first loader query,
 * while First, Select and RawCount query the loader every time.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("NewTask_Substep")]
public class DBC_NewTask_Substep
{
    private static Dictionary<int, DBC_NewTask_Substep> DBCTable = new Dictionary<int, DBC_NewTask_Substep>();
	[PrimaryKey]
	public int ID { get; set;}
	public int Type { get; set;}
	public string Image { get; set;}
	public string Ment { get; set;}
	public static DBC_NewTask_Substep GetById(object id)
	{
        DBC_NewTask_Substep value = null;
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            // A hit returns the same instance each time, so callers share one object per ID and a
            // property set through one reference shows up in later GetById results.
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_NewTask_Substep>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	/// <summary>
	/// Does not consult or fill DBCTable.
	/// </summary>
	public static DBC_NewTask_Substep First(Expression<Func<DBC_NewTask_Substep, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_NewTask_Substep>(predicate);
	}

	public static List<DBC_NewTask_Substep> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_NewTask_Substep>();
	}

	public static List<DBC_NewTask_Substep> Select(Expression<Func<DBC_NewTask_Substep, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_NewTask_Substep>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_NewTask_Substep>();
	}

	public static long RawCount(Expression<Func<DBC_NewTask_Substep, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_NewTask_Substep>(predicate);
	}
}
