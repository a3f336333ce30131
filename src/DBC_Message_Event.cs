using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Message_Event")]
public class DBC_Message_Event {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Message_Event> DBCTable = new Dictionary<int, DBC_Message_Event>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public int EventType { get; set; }
	public string GameStartScript { get; set; }
	public string CrystalShopScript { get; set; }
	public string IconName { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Message_Event GetById(object id) {
		DBC_Message_Event _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Message_Event>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Message_Event First(Expression<System.Func<DBC_Message_Event, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Message_Event>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Message_Event> Select(){
		return DesignTableLoader.Instance.Select<DBC_Message_Event>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Message_Event> Select(Expression<System.Func<DBC_Message_Event, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Message_Event>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Message_Event>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Message_Event, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Message_Event>(predicate);
	}
}
