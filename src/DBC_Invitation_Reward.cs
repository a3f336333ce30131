using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Invitation_Reward")]
public class DBC_Invitation_Reward {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Invitation_Reward> DBCTable = new Dictionary<int, DBC_Invitation_Reward>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public int ItemID01 { get; set; }
	public int Item_Count01 { get; set; }
	public int ItemID02 { get; set; }
	public int Item_Count02 { get; set; }
	public int ItemID03 { get; set; }
	public int Item_Count03 { get; set; }
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Invitation_Reward GetById(object id) {
		DBC_Invitation_Reward _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Invitation_Reward>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Invitation_Reward First(Expression<System.Func<DBC_Invitation_Reward, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Invitation_Reward>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Invitation_Reward> Select(){
		return DesignTableLoader.Instance.Select<DBC_Invitation_Reward>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Invitation_Reward> Select(Expression<System.Func<DBC_Invitation_Reward, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Invitation_Reward>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Invitation_Reward>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Invitation_Reward, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Invitation_Reward>(predicate);
	}
}
