/*
 * Maps rows of the SQLite table "Message_Tutorial" onto objects keyed by the ID primary key and
 * reads them through the shared DesignTableLoader instance. GetById memoizes rows in a static
 * dictionary keyed by integer ID. First, Select and RawCount go straight to the loader and neither
 * read nor fill that cache.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Message_Tutorial")]
public class DBC_Message_Tutorial
{
    /// <summary>
    /// Shared by all callers; nothing in this class removes an entry, so a row stays as it was
    /// first fetched.
    /// </summary>
    private static Dictionary<int, DBC_Message_Tutorial> DBCTable = new Dictionary<int, DBC_Message_Tutorial>();
	[PrimaryKey]
	public int ID { get; set;}
	public int TutorialType { get; set;}
	public int MentOder { get; set;}
	public string Image { get; set;}
	public string Ment { get; set;}
	public static DBC_Message_Tutorial GetById(object id)
	{
        DBC_Message_Tutorial value = null;
        // Convert.ToInt32 maps "7" or 7L to 7 and null to 0; a non-numeric string throws before
        // any lookup.
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Message_Tutorial>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Message_Tutorial First(Expression<Func<DBC_Message_Tutorial, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Message_Tutorial>(predicate);
	}

	public static List<DBC_Message_Tutorial> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Message_Tutorial>();
	}

	public static List<DBC_Message_Tutorial> Select(Expression<Func<DBC_Message_Tutorial, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Message_Tutorial>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_Message_Tutorial>();
	}

	public static long RawCount(Expression<Func<DBC_Message_Tutorial, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Message_Tutorial>(predicate);
	}
}
