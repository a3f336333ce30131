/*
 * Binds the SQLite table "Ranking_Reward" to objects with primary key ID and reads it through
 * DesignTableLoader.Instance. GetById memoizes rows by integer ID in a static dictionary; First,
 * Select and RawCount bypass that dictionary.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using SQLite;
using DesignTable.Loader;


[Table("Ranking_Reward")]
public class DBC_Ranking_Reward
{
    /// <summary>
    /// Entries are added only by GetById and never removed in this class, so a cached ID keeps
    /// returning the row as first fetched.
    /// </summary>
    private static Dictionary<int, DBC_Ranking_Reward> DBCTable = new Dictionary<int, DBC_Ranking_Reward>();
	[PrimaryKey]
	public int ID { get; set;}
	public int Rank_Min { get; set;}
	public int Rank_Max { get; set;}
	public string reward { get; set;}
	public int RankingGroup { get; set;}
	public int RewardCount { get; set;}
	public int Rank_Reward { get; set;}
	public static DBC_Ranking_Reward GetById(object id)
	{
        DBC_Ranking_Reward value = null;
        int keyValue = Convert.ToInt32(id);
        if (DBCTable.TryGetValue(keyValue, out value))
        {
            return value;
        }

        value = DesignTableLoader.Instance.GetById<DBC_Ranking_Reward>(id);
        DBCTable.Add(keyValue, value);

        return value;
	}

	public static DBC_Ranking_Reward First(Expression<Func<DBC_Ranking_Reward, bool>> predicate)
	{
		return DesignTableLoader.Instance.First<DBC_Ranking_Reward>(predicate);
	}

	public static List<DBC_Ranking_Reward> Select()
	{
		return DesignTableLoader.Instance.Select<DBC_Ranking_Reward>();
	}

	/// <summary>
	/// The predicate is an expression tree rather than a compiled delegate, leaving the loader able
	/// to inspect it.
	/// </summary>
	public static List<DBC_Ranking_Reward> Select(Expression<Func<DBC_Ranking_Reward, bool>> predicate)
	{
		return DesignTableLoader.Instance.Select<DBC_Ranking_Reward>(predicate);
	}

	public static long RawCount()
	{
		return DesignTableLoader.Instance.Count<DBC_Ranking_Reward>();
	}

	public static long RawCount(Expression<Func<DBC_Ranking_Reward, bool>> predicate)
	{
		return DesignTableLoader.Instance.Count<DBC_Ranking_Reward>(predicate);
	}
}
