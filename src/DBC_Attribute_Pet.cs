using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_Pet")]
public class DBC_Attribute_Pet {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_Pet> DBCTable = new Dictionary<int, DBC_Attribute_Pet>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public string Name { get; set; }
	public int Class { get; set; }
	public int Level { get; set; }
	public int Quality { get; set; }
	public string Icon { get; set; }
	public string Prefab_Name { get; set; }
	public int Dmg { get; set; }
	public int Fighting { get; set; }
	public string Script { get; set; }
	public string Script_Shot { get; set; }
	public int GiveType { get; set; }
	public string Acq_Condition { get; set; }
	public int Price { get; set; }
	public int PriceType { get; set; }
	public int ChangePrice { get; set; }
	public int ChangePriceType { get; set; }
	public int PriceChange_ConditionType { get; set; }
	public string Message_Script1 { get; set; }
	public int Upgrade_Point { get; set; }
	public int Upgrade_Gold { get; set; }
	public int Upgrade_Diamond { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_Pet GetById(object id) {
		DBC_Attribute_Pet _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_Pet>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_Pet First(Expression<System.Func<DBC_Attribute_Pet, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_Pet>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_Pet> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Pet>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_Pet> Select(Expression<System.Func<DBC_Attribute_Pet, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Pet>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Pet>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_Pet, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Pet>(predicate);
	}
}
