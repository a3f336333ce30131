using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SQLite;

namespace DesignTable.Loader {
	/// <summary>
	/// Answers the DBC_* classes from the one design database that Global.InitLocalDesignTable builds.
	/// </summary>
	public class DesignTableLoader {
		/// <summary>
		/// The one shared loader. Connection must be set before any query, since every method here
		/// uses it without a check.
		/// </summary>
		private static DesignTableLoader _instance = new DesignTableLoader();
		public static DesignTableLoader Instance { get { return _instance; } }

		public SQLiteConnection Connection { get; set; }

		public T GetById<T>(object id) where T : new() {
			return Connection.Find<T>(id);
		}

		public T First<T>(Expression<Func<T, bool>> predicate) where T : new() {
			// FirstOrDefault: when no row matches, the result is null (the default of T).
			return Connection.Table<T>().Where(predicate).FirstOrDefault();
		}

		public List<T> Select<T>() where T : new() {
			return Connection.Table<T>().ToList();
		}

		public List<T> Select<T>(Expression<Func<T, bool>> predicate) where T : new() {
			return Connection.Table<T>().Where(predicate).ToList();
		}

		public long Count<T>() where T : new() {
			return Connection.Table<T>().Count();
		}

		public long Count<T>(Expression<Func<T, bool>> predicate) where T : new() {
			return Connection.Table<T>().Where(predicate).Count();
		}
	}
}
