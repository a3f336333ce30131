using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_Stage")]
public class DBC_Attribute_Stage {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_Stage> DBCTable = new Dictionary<int, DBC_Attribute_Stage>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public int WorldID { get; set; }
	public int StageTableName { get; set; }
	public int Map_Level { get; set; }
	public int UI_Tutorial { get; set; }
	public int ClearCondition01 { get; set; }
	public int Door_Count { get; set; }
	public int Fury_Time { get; set; }
	public int MinLootingCount { get; set; }
	public int MaxLootingCount { get; set; }
	public int BossID { get; set; }
	public int BossID02 { get; set; }
	public int WithBossID { get; set; }
	public int WithBossID02 { get; set; }
	public bool Firewall { get; set; }
	public int Firewall_Count { get; set; }
	public int Firewall_Damage { get; set; }
	public int Firewall_Time { get; set; }
	public float Firewall_Radius { get; set; }
	public string Firewall_ReadyEffect { get; set; }
	public string Firewall_Effect { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_Stage GetById(object id) {
		DBC_Attribute_Stage _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_Stage>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_Stage First(Expression<System.Func<DBC_Attribute_Stage, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_Stage>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_Stage> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Stage>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_Stage> Select(Expression<System.Func<DBC_Attribute_Stage, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Stage>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Stage>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_Stage, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Stage>(predicate);
	}
}
