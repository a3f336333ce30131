using System;
using System.IO;
using DesignTable.Loader;
using Xunit;

public class DesignTableTests {
	[Fact]
	public void RowsFileIsLoadedAndLookedUpThroughTheCache() {
		string rows = Path.GetTempFileName();
		File.WriteAllText(rows, "INSERT INTO Type_Card (ID, Name, Name_Ref) VALUES (5, 'Five', 'five');\n" +
			"INSERT INTO Type_Card (ID, Name, Name_Ref) VALUES (6, 'Six', 'six');\n");
		Environment.SetEnvironmentVariable(Global.DesignRowsSetting, rows);
		try {
			Global.InitLocalDesignTable();

			DBC_Type_Card five = DBC_Type_Card.GetById(5);
			Assert.Equal("Five", five.Name);
			Assert.Same(five, DBC_Type_Card.GetById((byte)5));
			Assert.Same(five, DBC_Type_Card.GetById("5"));

			Assert.Null(DBC_Type_Card.GetById(7));
			// A row written straight to the connection after loading is not seen by GetById, which
			// answers from the cache, yet Select and RawCount below count it: 2 + 1 = 3.
			DesignTableLoader.Instance.Connection.Execute("INSERT INTO Type_Card (ID, Name) VALUES (?, ?)", 7, "Seven");
			Assert.Null(DBC_Type_Card.GetById(7));

			Assert.Equal("Six", DBC_Type_Card.First(c => c.ID > 5).Name);
			Assert.Equal(3, DBC_Type_Card.Select().Count);
			Assert.Single(DBC_Type_Card.Select(c => c.Name == "Seven"));
			Assert.Equal(3, DBC_Type_Card.RawCount());
			Assert.Equal(2, DBC_Type_Card.RawCount(c => c.ID >= 6));
		} finally {
			// The setting is cleared so later tests do not load this file.
			Environment.SetEnvironmentVariable(Global.DesignRowsSetting, null);
			File.Delete(rows);
		}
	}
}
