using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_Weapon")]
public class DBC_Attribute_Weapon {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_Weapon> DBCTable = new Dictionary<int, DBC_Attribute_Weapon>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public string NameKOR { get; set; }
	public string Icon_Name { get; set; }
	public string IconBG_Name { get; set; }
	public int Grade { get; set; }
	public int RankType { get; set; }
	public int UsageClass { get; set; }
	public int WeaponSort { get; set; }
	public int WeaponType { get; set; }
	public int Fighting { get; set; }
	public int Damage { get; set; }
	public int Bullet_Count { get; set; }
	public int Reload_Time { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_Weapon GetById(object id) {
		DBC_Attribute_Weapon _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_Weapon>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_Weapon First(Expression<System.Func<DBC_Attribute_Weapon, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_Weapon>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_Weapon> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Weapon>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_Weapon> Select(Expression<System.Func<DBC_Attribute_Weapon, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Weapon>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Weapon>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_Weapon, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Weapon>(predicate);
	}
}
