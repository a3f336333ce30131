using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("NPC_Spawn")]
public class DBC_NPC_Spawn {
	
	/// <summary>
	/// Per-type cache of rows already fetched by GetById, shared for the life of the process.
	/// Nothing in this class removes entries, so later database edits are not seen.
	/// </summary>
	private static Dictionary<int, DBC_NPC_Spawn> DBCTable = new Dictionary<int, DBC_NPC_Spawn>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public int StageID { get; set; }
	public int NPCAbility_ID { get; set; }
	public int NPCAI_ID { get; set; }
	public int Door_Num { get; set; }
	public int HalloweenChild { get; set; }
	public int BossID { get; set; }
	public int Tutorial_Type { get; set; }
	public int Stand_Ani { get; set; }
	public bool SpawnPause { get; set; }
	public int Spawn_Time { get; set; }
	public int Approach_Time { get; set; }
	public string Weithertips { get; set; }
	public string Tips { get; set; }
	
	/// <summary>
	/// id로 DBC_member을 반환한다.
	/// </summary>
	/// <returns>The identifier.</returns>
	/// <param name="id">Identifier.</param>
    public static DBC_NPC_Spawn GetById(object id) {
		DBC_NPC_Spawn _data = null;
		// Any id is converted to an int to serve as the cache key, so 5, (byte)5 and "5" share one
		// entry. A null id converts to 0, and a value beyond the int range throws
		// OverflowException.
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		// The loader still gets the original id object, not the converted key.
		_data = DesignTableLoader.Instance.GetById<DBC_NPC_Spawn>( id );
		// A null result is cached as well, so a missing id is never queried again.
		DBCTable.Add( _iDID, _data );

		return _data;
    }
	
	/// <summary>
	/// 해당 조건의 첫 번째 DBC_member을 반환한다.
	/// </summary>
	/// <returns>DBC_member, Null = 없음.</returns>
	/// <param name="predicate">Predicate.</param>
    public static DBC_NPC_Spawn First(Expression<System.Func<DBC_NPC_Spawn, bool>> predicate) {
        // First, Select and RawCount skip the cache and query the database on every call.
        return DesignTableLoader.Instance.First<DBC_NPC_Spawn>(predicate);
    }
	
	/// <summary>
	/// 모든 데이타 반환
	/// </summary>
	/// <returns>The select.</returns>
    public static List<DBC_NPC_Spawn> Select(){
        return DesignTableLoader.Instance.Select<DBC_NPC_Spawn>();
    }
	
	/// <summary>
	/// 조건에 맞는 데이타 반환
	/// </summary>
	/// <returns>The select.</returns>
	/// <param name="predicate">Predicate.</param>
    public static List<DBC_NPC_Spawn> Select(Expression<System.Func<DBC_NPC_Spawn, bool>> predicate){
        return DesignTableLoader.Instance.Select<DBC_NPC_Spawn>(predicate);
    }
	
	/// <summary>
	/// DB의 데이타 카운트
	/// </summary>
	/// <returns>The count.</returns>
    public static long RawCount() {
        return DesignTableLoader.Instance.Count<DBC_NPC_Spawn>();
    }
	
	/// <summary>
	/// 조건에 맞는 데이타 카운트
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
    public static long RawCount(Expression<System.Func<DBC_NPC_Spawn, bool>> predicate) {
        return DesignTableLoader.Instance.Count<DBC_NPC_Spawn>(predicate);
    }
}
