using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_NPCAbility")]
public class DBC_Attribute_NPCAbility {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_NPCAbility> DBCTable = new Dictionary<int, DBC_Attribute_NPCAbility>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public string prefab_Name { get; set; }
	public int Skill01 { get; set; }
	public string Death_Sound { get; set; }
	public string Hit_Sound { get; set; }
	public int HP { get; set; }
	public int Damage { get; set; }
	public int Drop_Item01 { get; set; }
	public int Drop_Item02 { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_NPCAbility GetById(object id) {
		DBC_Attribute_NPCAbility _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_NPCAbility>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_NPCAbility First(Expression<System.Func<DBC_Attribute_NPCAbility, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_NPCAbility>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_NPCAbility> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_NPCAbility>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_NPCAbility> Select(Expression<System.Func<DBC_Attribute_NPCAbility, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_NPCAbility>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_NPCAbility>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_NPCAbility, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_NPCAbility>(predicate);
	}
}
