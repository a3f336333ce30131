using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Lottery_Price")]
public class DBC_Lottery_Price {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Lottery_Price> DBCTable = new Dictionary<int, DBC_Lottery_Price>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public int Price { get; set; }
	public int PriceType { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Lottery_Price GetById(object id) {
		DBC_Lottery_Price _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Lottery_Price>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Lottery_Price First(Expression<System.Func<DBC_Lottery_Price, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Lottery_Price>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Lottery_Price> Select(){
		return DesignTableLoader.Instance.Select<DBC_Lottery_Price>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Lottery_Price> Select(Expression<System.Func<DBC_Lottery_Price, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Lottery_Price>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Lottery_Price>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Lottery_Price, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Lottery_Price>(predicate);
	}
}
