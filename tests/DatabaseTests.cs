/*
 * Round-trips rows through a ClassDbDataset subclass against a new SQL Server Compact file. The
 * global GlobalsDb.conn is swapped for a connection to a temporary database. Two rows are
 * appended, one is found by a query, one is updated and the other deleted. The remaining row's
 * fields and identity are then checked before the program's connection is restored and the file
 * removed.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using Sense;
using Xunit;

public class DatabaseTests
{
    class TestDataset : ClassDbDataset
    {
        public TestDataset()
        {
            TableName = "Testdaten";
            Fields = new ClassDbField[]{
                new ClassDbField("ID_FILE", ValidationType.Numeric, 4, 0, 0),
                new ClassDbField("Sorte", ValidationType.Text, 2, 0),
                new ClassDbField("Menge", ValidationType.Numeric, 9, 2, 0),
                new ClassDbField("Datum", ValidationType.DateTime, 0) };
        }

        public void Add(string sorte, long menge)
        {
            // Add needs the cursor past the last record, so that SaveDs appends a new row instead
            // of overwriting the current one.
            Assert.True(Eof);
            ClearFields();
            Field("ID_FILE").lVal = 1;
            Field("Sorte").strVal = sorte;
            Field("Menge").lVal = menge;
            Field("Datum").dtVal = new DateTime(2024, 5, 17, 10, 30, 0);
            SaveDs();
        }
    }

    [Fact]
    public void DatasetRoundTrip()
    {
        // A GUID name keeps each run on its own database; ".sdf" is appended here and again at the
        // delete.
        string dbfile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        string connection = @"Data Source = " + dbfile + ".sdf; Password = x";
        new SqlCeEngine(connection).CreateDatabase();
        // The program's connection is restored at the end, because other code reaches the database
        // through this shared field.
        SqlCeConnection program = GlobalsDb.conn; // the running program's, given back at the end
        GlobalsDb.conn = new SqlCeConnection(connection);
        GlobalsDb.conn.Open();
        TestDataset ds = new TestDataset();

        ds.Reset("ID_FILE = 1");
        ds.Add("L", 1234567890);
        Assert.Equal(1, ds.Identity);
        // Setting Index to RecordCount moves past the last row, which restores the Eof that the
        // second Add asserts.
        ds.Index = ds.RecordCount;
        ds.Add("NH", 700);
        Assert.Equal(2, ds.Identity);

        // The filter is lowercase with a trailing blank, yet one match is expected, so the
        // comparison must ignore case and trailing spaces.
        ds.ExecSql("SELECT * FROM Testdaten WHERE ID_FILE = 1 AND (Sorte = 'l ') ORDER BY Sorte");
        Assert.Equal(1, ds.RecordCount);
        ds.Read();
        Assert.Equal(1234567890, ds.Field("Menge").lVal);

        ds.Reset("ID_FILE = 1");
        ds.MoveLast();
        ds.Read();
        ds.Field("Menge").lVal = 800;
        // SaveDs on a row that has been read updates it in place: the "NH" row keeps identity 2,
        // as checked below.
        ds.SaveDs();
        ds.MoveFirst();
        ds.DeleteDs();

        ds.Reset(null);
        Assert.Equal(1, ds.RecordCount);
        ds.Read();
        Assert.Equal("NH", ds.Field("Sorte").strVal);
        Assert.Equal(800, ds.Field("Menge").lVal);
        Assert.Equal(new DateTime(2024, 5, 17, 10, 30, 0), ds.Field("Datum").dtVal);
        Assert.Equal(2, ds.Identity);
        GlobalsDb.conn.Close();
        GlobalsDb.conn = program;
        File.Delete(dbfile + ".sdf");
    }
}
