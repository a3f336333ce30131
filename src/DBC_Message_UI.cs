/*
 * Maps the SQLite table "Message_UI" to objects with ID as primary key, fetched through
 * DesignTableLoader.Instance. Only GetById goes through the static per-ID cache; the First, Select
 * and RawCount overloads forward to the loader on every call.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Message_UI")]
public class DBC_Message_UI
{
    private static Dictionary<int, DBC_Message_UI> DBCTable = new Dictionary<int, DBC_Message_UI>();
	[PrimaryKey]
	public int ID { get; set;}
	public int UIType { get; set;}
	public string Context { get; set;}
	public string Select01 { get; set;}
	public string Select02 { get; set;}
	public string Select03 { get; set;}
	public string Description { get; set;}
	public string Title { get; set;}
	public static DBC_Message_UI GetById(object id)
	{
        DBC_Message_UI value = null;
        // A double ID is rounded to the nearest integer with ties to even, so 2.5 becomes 2 and
        // 3.5 becomes 4.
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Message_UI>(id);
        // Whatever the loader returns is stored, including null, so a missing ID is not queried
        // again by later calls.
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Message_UI First(Expression<Func<DBC_Message_UI, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Message_UI>(predicate);
	}

	public static List<DBC_Message_UI> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Message_UI>();
	}

	public static List<DBC_Message_UI> Select(Expression<Func<DBC_Message_UI, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Message_UI>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_Message_UI>();
	}

	public static long RawCount(Expression<Func<DBC_Message_UI, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Message_UI>(predicate);
	}
}
