/*
 * Binds the SQLite table "NewTask_Groups" (primary key ID, plus Type, Context and Description) and
 * reads it via DesignTableLoader.Instance. GetById caches each fetched row by integer ID in a
 * static dictionary; the other static methods bypass that cache.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("NewTask_Groups")]
public class DBC_NewTask_Groups
{
    private static Dictionary<int, DBC_NewTask_Groups> DBCTable = new Dictionary<int, DBC_NewTask_Groups>();
	[PrimaryKey]
	public int ID { get; set;}
	public int Type { get; set;}
	public string Context { get; set;}
	public string Description { get; set;}
	public static DBC_NewTask_Groups GetById(object id)
	{
        DBC_NewTask_Groups value = null;
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        // The loader gets the caller's original id object rather than keyValue, so GetById("12")
        // queries with "12" but caches under 12.
        value = DesignTableLoader.Instance.GetById<DBC_NewTask_Groups>(id);
        // Reached only after TryGetValue missed keyValue in this same call.
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_NewTask_Groups First(Expression<Func<DBC_NewTask_Groups, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_NewTask_Groups>(predicate);
	}

	public static List<DBC_NewTask_Groups> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_NewTask_Groups>();
	}

	public static List<DBC_NewTask_Groups> Select(Expression<Func<DBC_NewTask_Groups, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_NewTask_Groups>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_NewTask_Groups>();
	}

	public static long RawCount(Expression<Func<DBC_NewTask_Groups, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_NewTask_Groups>(predicate);
	}
}
