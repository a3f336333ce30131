using System;
using System.IO;
using System.Reflection;
using SQLite;
using DesignTable.Loader;

/// <summary>
/// The game's shared state and helpers, as the scripts call them.
/// </summary>
public static class Global {
	/// <summary>
	/// Setting that names another rows file for the design database; unset, the rows in data/ are read.
	/// </summary>
	public const string DesignRowsSetting = "DESIGN_TABLE_ROWS";
	private static string loadedDesignRows = null;

	/// <summary>The player's data, filled by the log-in reply and kept up to date by later replies.</summary>
	public static PlayerInfo PlayerInfo = new PlayerInfo();

	/// <summary>
	/// Builds the design database: a table for each [Table] class, then the rows file's inserts.
	/// Loading the same rows again does nothing.
	/// </summary>
	public static void InitLocalDesignTable() {
		string rows = Environment.GetEnvironmentVariable(DesignRowsSetting);
		if (string.IsNullOrEmpty(rows))
			rows = Path.Combine(AppContext.BaseDirectory, "data", "design.sql");
		if (rows == loadedDesignRows)
			return;

		SQLiteConnection db = new SQLiteConnection(":memory:");
		foreach (Type type in typeof(Global).Assembly.GetTypes()) {
			if (type.GetCustomAttribute<TableAttribute>() != null)
				db.CreateTable(type);
		}
		SQLitePCL.raw.sqlite3_exec(db.Handle, File.ReadAllText(rows), out string error);
		if (error != null)
			throw SQLiteException.New(SQLite3.Result.Error, error);

		if (DesignTableLoader.Instance.Connection != null)
			DesignTableLoader.Instance.Connection.Close();
		DesignTableLoader.Instance.Connection = db;
		loadedDesignRows = rows;
	}
}
