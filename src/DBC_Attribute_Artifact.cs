using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;
using DesignTable.Loader;

[Table("Attribute_Artifact")]
public class DBC_Attribute_Artifact {
	
	/// <summary>
	/// Rows already fetched by GetById, kept for the life of the process.
	/// </summary>
	private static Dictionary<int, DBC_Attribute_Artifact> DBCTable = new Dictionary<int, DBC_Attribute_Artifact>();
	
	[PrimaryKey]
	public int ID { get; set; }
	public string Name { get; set; }
	public string Icon { get; set; }
	public int Entity { get; set; }			// Type_Entity it applies to
	public int Skill_Factor { get; set; }		// Type_Artifact_SkillFactor
	public float Skill_Value { get; set; }		// percent of the base value
	public int Grade { get; set; }			// Type_ArtifactGrade
	public int Enchant_Chance { get; set; }	// percent a molder of it succeeds
	public int Oops_Point { get; set; }		// oops points a failed molder gives
	
	/// <summary>
	/// Returns the row with this id (cached), or null.
	/// </summary>
	/// <returns>The row.</returns>
	/// <param name="id">Identifier.</param>
	public static DBC_Attribute_Artifact GetById(object id) {
		DBC_Attribute_Artifact _data = null;
		int _iDID = System.Convert.ToInt32( id );
		
		if( DBCTable.TryGetValue( _iDID, out _data ) == true ) {
			return _data;
		}
		
		_data = DesignTableLoader.Instance.GetById<DBC_Attribute_Artifact>( id );
		// A missing id is cached as null too.
		DBCTable.Add( _iDID, _data );

		return _data;
	}
	
	/// <summary>
	/// Returns the first row that matches, or null.
	/// </summary>
	/// <returns>The row, null = none.</returns>
	/// <param name="predicate">Predicate.</param>
	public static DBC_Attribute_Artifact First(Expression<System.Func<DBC_Attribute_Artifact, bool>> predicate) {
		return DesignTableLoader.Instance.First<DBC_Attribute_Artifact>(predicate);
	}
	
	/// <summary>
	/// Returns all rows.
	/// </summary>
	/// <returns>The rows.</returns>
	public static List<DBC_Attribute_Artifact> Select(){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Artifact>();
	}
	
	/// <summary>
	/// Returns the rows that match.
	/// </summary>
	/// <returns>The rows.</returns>
	/// <param name="predicate">Predicate.</param>
	public static List<DBC_Attribute_Artifact> Select(Expression<System.Func<DBC_Attribute_Artifact, bool>> predicate){
		return DesignTableLoader.Instance.Select<DBC_Attribute_Artifact>(predicate);
	}
	
	/// <summary>
	/// Number of rows in the table.
	/// </summary>
	/// <returns>The count.</returns>
	public static long RawCount() {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Artifact>();
	}
	
	/// <summary>
	/// Number of rows that match.
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="predicate">Predicate.</param>
	public static long RawCount(Expression<System.Func<DBC_Attribute_Artifact, bool>> predicate) {
		return DesignTableLoader.Instance.Count<DBC_Attribute_Artifact>(predicate);
	}
}
