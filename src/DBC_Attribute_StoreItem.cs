using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_StoreItem")]
public class DBC_Attribute_StoreItem {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_StoreItem> DBCTable = new Dictionary<int, DBC_Attribute_StoreItem>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public string Name { get; set; }
	public string Icon { get; set; }
	public int ItemID { get; set; }
	public int Price { get; set; }
	public int Price_Type { get; set; }
	public string IOS_Script { get; set; }
	public int Contime { get; set; }
	public int Skill_ID { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_StoreItem GetById(object id) {
		DBC_Attribute_StoreItem _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_StoreItem>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_StoreItem First(Expression<System.Func<DBC_Attribute_StoreItem, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_StoreItem>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_StoreItem> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_StoreItem>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_StoreItem> Select(Expression<System.Func<DBC_Attribute_StoreItem, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_StoreItem>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_StoreItem>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_StoreItem, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_StoreItem>(predicate);
	}
}
