using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Type_Atksytle")]
public class DBC_Type_Atksytle {
	
	/// <summary>
	/// Per-type cache of rows already fetched by GetById, shared for the life of the process.
	/// Nothing in this class removes entries, so later database edits are not seen.
	/// </summary>
	private static Dictionary<int, DBC_Type_Atksytle> DBCTable = new Dictionary<int, DBC_Type_Atksytle>();
	
	[PrimaryKey]
	public byte ID { get; set; }
	public string Name { get; set; }
	public string Name_Ref { get; set; }
	
	/// <summary>
	/// id로 DBC_member을 반환한다.
	/// </summary>
	/// <returns>The identifier.</returns>
	/// <param name="id">Identifier.</param>
    public static DBC_Type_Atksytle GetById(object id) {
		DBC_Type_Atksytle _data = null;
		// Any id is converted to an int to serve as the cache key, so 5, (byte)5 and "5" share one
		// entry. A null id converts to 0, and a value beyond the int range throws
		// OverflowException.
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		// The loader still gets the original id object, not the converted key.
		_data = DesignTableLoader.Instance.GetById<DBC_Type_Atksytle>( id );
		// A null result is cached as well, so a missing id is never queried again.
		DBCTable.Add( _iDID, _data );

		return _data;
    }
	
	/// <summary>
	/// 해당 조건의 첫 번째 DBC_member을 반환한다.
	/// </summary>
	/// <returns>DBC_member, Null = 없음.</returns>
	/// <param name="predicate">Predicate.</param>
    public static DBC_Type_Atksytle First(Expression<System.Func<DBC_Type_Atksytle, bool>> predicate) {
        // First, Select and RawCount skip the cache and query the database on every call.
        return DesignTableLoader.Instance.First<DBC_Type_Atksytle>(predicate);
    }
	
	/// <summary>
	/// 모든 데이타 반환
	/// </summary>
	/// <returns>The select.</returns>
    public static List<DBC_Type_Atksytle> Select(){
        return DesignTableLoader.Instance.Select<DBC_Type_Atksytle>();
    }
	
	/// <summary>
	/// 조건에 맞는 데이타 반환
	/// </summary>
	/// <returns>The select.</returns>
	/// <param name="predicate">Predicate.</param>
    public static List<DBC_Type_Atksytle> Select(Expression<System.Func<DBC_Type_Atksytle, bool>> predicate){
        return DesignTableLoader.Instance.Select<DBC_Type_Atksytle>(predicate);
    }
	
	/// <summary>
	/// DB의 데이타 카운트
	/// </summary>
	/// <returns>The count.</returns>
    public static long RawCount() {
        return DesignTableLoader.Instance.Count<DBC_Type_Atksytle>();
    }
	
	/// <summary>
	/// 조건에 맞는 데이타 카운트
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
    public static long RawCount(Expression<System.Func<DBC_Type_Atksytle, bool>> predicate) {
        return DesignTableLoader.Instance.Count<DBC_Type_Atksytle>(predicate);
    }
}
