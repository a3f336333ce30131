using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Daily_Present")]
public class DBC_Daily_Present {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Daily_Present> DBCTable = new Dictionary<int, DBC_Daily_Present>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public int Daily_Count { get; set; }
	public int CardType { get; set; }
	public int ItemID01 { get; set; }
	public int Count01 { get; set; }
	public int ItemID02 { get; set; }
	public int Count02 { get; set; }
	public string Script { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Daily_Present GetById(object id) {
		DBC_Daily_Present _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Daily_Present>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Daily_Present First(Expression<System.Func<DBC_Daily_Present, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Daily_Present>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Daily_Present> Select(){
		return DesignTableLoader.Instance.Select<DBC_Daily_Present>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Daily_Present> Select(Expression<System.Func<DBC_Daily_Present, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Daily_Present>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Daily_Present>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Daily_Present, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Daily_Present>(predicate);
	}
}
