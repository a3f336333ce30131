using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_Char")]
public class DBC_Attribute_Char {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_Char> DBCTable = new Dictionary<int, DBC_Attribute_Char>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public string Name { get; set; }
	public int Class { get; set; }
	public int Level { get; set; }
	public string Icon { get; set; }
	public string Icon_Name { get; set; }
	public string Icon_Name2 { get; set; }
	public int MaxHP { get; set; }
	public int Damage { get; set; }
	public int Fighting { get; set; }
	public string Weapon_Script { get; set; }
	public int Client_BasicWeapon { get; set; }
	public int Special_Skill { get; set; }
	public int Price { get; set; }
	public int PriceType { get; set; }
	public int Buy_Char { get; set; }
	public string Buy_Benefit { get; set; }
	public string Fire_Sound { get; set; }
	public string Gethit_Sound { get; set; }
	public string Reload_Sound { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_Char GetById(object id) {
		DBC_Attribute_Char _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_Char>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_Char First(Expression<System.Func<DBC_Attribute_Char, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_Char>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_Char> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Char>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_Char> Select(Expression<System.Func<DBC_Attribute_Char, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Char>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Char>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_Char, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Char>(predicate);
	}
}
