/*
 * Maps one SQL Server Compact table to a record cursor over a DataTable held in the shared
 * GlobalsDb.mydataset, using the shared connection GlobalsDb.conn. ClassDbField objects define the
 * columns, and ClassDbDataset uses them to create the table when it is missing and to build its
 * select, insert, update and delete commands. A caller sets TableName and Fields, loads rows with
 * Reset or ExecSql, moves with MoveFirst, MoveNext and Eof, copies the current row into the fields
 * with Read, and writes back with SaveDs, DeleteDs or InsertDs. Each table gets an extra
 * identity_id column, which is the key for updates and deletes and the default sort order. Most
 * errors go to a message box and the log instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using System.Xml;
using System.Windows.Forms;

namespace Sense
{
    /// <summary>
    /// Cursor over one table. Column i of each DataRow is read and written as Fields[i]. That
    /// mapping relies on the table's column order matching the Fields array, with identity_id after
    /// them, as TestTable creates it.
    /// </summary>
    public class ClassDbDataset
    {
        private string		        tablename;          // the name of this table
        private int			        fieldcount;         // count of fields
        private ClassDbField[]      fields;        
        /// <summary>
        /// Position of the current row in the DataTable's Rows. It is -1 after loading an empty
        /// result, and RecordCount means one past the last row, where SaveDsNoUpdate appends a new
        /// row.
        /// </summary>
        private int			        index;
        /// <summary>
        /// Caches for Eof and Bof, refreshed only when those getters run. SaveDs reads eof
        /// directly, so it sees the result of the last Eof evaluation.
        /// </summary>
        private bool		        eof;
        private bool		        bof;
        private int		            recordcount;
        /// <summary>
        /// Cache filled by the Identity getter. Callers should read the getter, not this field.
        /// </summary>
        private long?                 identity;

        /// <summary>
        /// Null until Reset or ExecSql runs. FillTable, Update, DeleteDs and InsertDs use it
        /// without a null check. Reset, ExecSql and InsertDs replace it after Release has disposed
        /// the old one.
        /// </summary>
        private SqlCeDataAdapter adapter = null;
        private SqlCeCommandBuilder builder = null;

        public ClassDbDataset()
        {
        }

        public string TableName
        {
            get
            {
                return tablename;
            }

            set
            {
                tablename = value;
            }
        }

        public ClassDbField[] Fields
        {
            get
            {
                return fields;
            }

            set
            {
                fields = value;
                // The loops in this class run to fieldcount, so it must be refreshed whenever the
                // array is replaced. Assigning null throws here.
                fieldcount = fields.Length;
            }
        }

        /// <summary>
        /// Accepts 0 through RecordCount inclusive and silently ignores anything else. With 3 rows,
        /// values 0 to 3 are stored, and 3 puts the cursor at Eof so the next save appends. A value
        /// of 4 or -1 leaves the index unchanged.
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                if (value >= 0 && value <= RecordCount)
                {
                    index = value;
                }
            }
        }

        /// <summary>
        /// Clears the named DataTable first, so that Fill leaves only this query's rows instead of
        /// adding them to rows from an earlier fill. Fill errors are shown here and not rethrown,
        /// so callers go on and set the index from whatever rows are present.
        /// </summary>
        private void FillTable()
        {
            if (GlobalsDb.mydataset.Tables[TableName] != null)
            {
                GlobalsDb.mydataset.Tables[TableName].Clear();
            }
            try
            {
                adapter.Fill(GlobalsDb.mydataset, TableName);
            }
            catch (Exception ex)
            {
                MessageBoxAttention.Show("FillTable: Table " + TableName + " error!\n" + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Opens the shared connection only if it is closed. It waits 0.5 s after Open, and another
        /// 3 s if the connection still reports closed. If opening throws, it logs the error and
        /// tries once more, waiting 10 s. A second failure is shown and logged. Nothing propagates
        /// to the caller, so later commands may still run on a closed connection.
        /// </summary>
        private void TryOpen()
        {
            try
            {
                if (GlobalsDb.conn.State == System.Data.ConnectionState.Closed)
                {
                    GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! Warte auf Datenbankzugriff...");

                        GlobalsDb.conn.Open();
                    //  maximal 0,5s warten
                    System.Threading.Thread.Sleep(500);
                    if (GlobalsDb.conn.State == System.Data.ConnectionState.Closed)
                    {
                        System.Threading.Thread.Sleep(3000);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! " + ex.Message);
                //  Ist der DB sperrt, so weiterprobieren, bis der frei wird
                try
                {
                    if (GlobalsDb.conn.State == System.Data.ConnectionState.Closed)
                    {

                        GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! Warte auf Datenbankzugriff...");

                            GlobalsDb.conn.Open();
                        System.Threading.Thread.Sleep(10000);
                        if (GlobalsDb.conn.State == System.Data.ConnectionState.Closed)
                        {
                            System.Threading.Thread.Sleep(3000);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    MessageBoxAttention.Show("TryOpen: Table " + TableName + " error!\n" + ex1.Message, "Error");
                    GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! " + ex1.Message);
                }
            }
        }

        public  bool TableExists()
        {
            bool b = false;
            try
            {
                TryOpen();
                using(SqlCeCommand myupdatecommand = GlobalsDb.conn.CreateCommand())
                {
                    myupdatecommand.CommandType = System.Data.CommandType.Text;
                    // The table name is passed as a parameter. A null TableName becomes DBNull,
                    // which matches no row, so the count is 0 and the method reports that the
                    // table is missing.
                    myupdatecommand.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tablename";
                    myupdatecommand.Parameters.AddWithValue("@tablename", (object)TableName ?? DBNull.Value);

                    // Any error is shown and logged, and b stays false. TestTable therefore treats
                    // a failed check as a missing table and tries CREATE TABLE.
                    if (Convert.ToInt32(myupdatecommand.ExecuteScalar()) == 0) //Does Not exist(0)                 
                        b = false;
                    else
                        b = true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxAttention.Show("TableExists: Table " + TableName + " error!\n" + ex.Message, "Error");
                GlobalsDb.theApp.WriteLog("TableExists: Table " + TableName + " error! " + ex.Message);
            }
            return b;
        }
        /// <summary>
        /// Returns false only when the existence check or the CREATE fails with an exception, and
        /// true when the table already exists or was just created. Reset and ExecSql stop early on
        /// false.
        /// </summary>
        private bool TestTable()
        {
            try
            {
                if (!TableExists())       // if the table doesn't exist, we create it
                {
                    // ==================================================

                    // we generate our creating command and execute it
                    string myupdatecommand = "CREATE TABLE " + TableName + " (";
                    for (int i = 0; i < fieldcount; i++)
                    {
                        if (i > 0) myupdatecommand = myupdatecommand + ", ";

                        myupdatecommand = myupdatecommand + Fields[i].Name;

                        if (Fields[i].Type == ValidationType.Text)
                        {
                            myupdatecommand = myupdatecommand + " NVARCHAR(" + Fields[i].Length.ToString() + ")";
                        }
                        if (Fields[i].Type == ValidationType.Numeric)
                        {
                            // Numeric values are stored as whole numbers, with After implied
                            // decimal digits (see GetFormatedValue). For example, Before 5 and
                            // After 2 gives 7, so the column is INT. Before 6 and After 2 gives 8,
                            // so the column is BIGINT. SetCommands applies the same rule to its
                            // parameters.
                            if (Fields[i].Before + Fields[i].After < 8)
                                myupdatecommand = myupdatecommand + " INT";
                            else
                                myupdatecommand = myupdatecommand + " BIGINT";
                        }
                        if (Fields[i].Type == ValidationType.DateTime)
                        {
                            myupdatecommand = myupdatecommand + " DATETIME";
                        }
                    }

                    // identity_id goes last, so positions 0 to fieldcount-1 in each DataRow line
                    // up with Fields. It is the key that the update and delete commands filter on.
                    myupdatecommand = myupdatecommand + ", identity_id BIGINT IDENTITY(1, 1) PRIMARY KEY)";

                    using(SqlCeCommand na = GlobalsDb.conn.CreateCommand())
                    {
                        na.CommandText = myupdatecommand;
                        na.ExecuteNonQuery();
                    }

                    // ==================================================
                }
            }
            catch (Exception ex)
            {
                MessageBoxAttention.Show("Test: Table " + TableName + " error!\n" + ex.Message, "Error");
                GlobalsDb.theApp.WriteLog("Test: Table " + TableName + " error! " + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// The condition is spliced into the SQL text as is, so it must be valid WHERE syntax for
        /// this table. Fields with Flags bit 1 set become ORDER BY keys in array order. For
        /// example, with A (flag 1), B (0) and C (1), the query is "SELECT * FROM T ORDER BY A, C".
        /// With no such field, rows are ordered by identity_id.
        /// </summary>
        public void Reset(string condition = null)
        {

            if (!TestTable()) return;

            // we build the SQL query
            string myselectcommand = "SELECT * FROM " + TableName;
            if (condition != null)
                myselectcommand = myselectcommand + " WHERE " + condition;

            // if Flags Sorted is set, we set order
            bool previous = false;
            for (int i = 0; i < fieldcount; i++)
            {
                if (((Fields[i].Flags & 1) > 0))
                {
                    if (previous) myselectcommand = myselectcommand + ", "; else myselectcommand = myselectcommand + " ORDER BY ";

                    myselectcommand = myselectcommand + Fields[i].Name;
                    previous = true;
                }
            }
          
            if (!previous)
                myselectcommand = myselectcommand + " ORDER BY identity_id";

            // Disposes the previous adapter and builder and empties the DataTable before the new
            // adapter is created.
            Release();

            // we generate the SqlDataAdapter command
            adapter = new SqlCeDataAdapter(myselectcommand, GlobalsDb.conn);
            // SetCommands assigns to the adapter's command properties, so it must run after the
            // adapter is created. The builder is created afterwards.
            SetCommands();
            builder = new SqlCeCommandBuilder(adapter);

              
            // we fill the dataset with our query result
            try
            {
                FillTable();
            }
            catch (Exception ex)
            {
                MessageBoxAttention.Show("Reset: Table " + TableName + " error!\n" + ex.Message, "Error");
                GlobalsDb.theApp.WriteLog("Reset: Table " + TableName + " error! " + ex.Message);
                return;
            }

            // update RecordNumber
            if (RecordCount == 0)
                index = -1;
            else
                index = 0;
        }
        private void SetCommands()
        {
            SqlCeCommand iSqlCommand = new SqlCeCommand();
            SqlCeCommand uSqlCommand = new SqlCeCommand();
            SqlCeCommand dSqlCommand = new SqlCeCommand();

            // we build the insert/update strings
            string s1 = "";
            string s2 = "";
            string s3 = "";

            bool sep = false;

            // Each parameter gets the field name as its source column, so adapter.Update takes the
            // value from the matching DataRow column for each changed row.
            for (int i = 0; i < fieldcount; i++)
            {
                if (sep)
                {
                    s1 = s1 + ", ";
                    s2 = s2 + ", ";
                    s3 = s3 + ", ";
                }
                s1 = s1 + Fields[i].Name;
                s2 = s2 + "@" + Fields[i].Name;
                s3 = s3 + Fields[i].Name + " = @" + Fields[i].Name;
            
                sep = true;


                // we add the parameters to our sqlcommands
                SqlDbType d;
                int l;
                if (Fields[i].Type == ValidationType.Text)
                {
                    d = SqlDbType.NVarChar;
                    l = Fields[i].Length;
                }
                else if (Fields[i].Type == ValidationType.DateTime)
                {
                    d = SqlDbType.DateTime;
                    l = 8;
                }
                else
                {
                    // Numeric fields are bound as Int or BigInt, matching the column type chosen
                    // in TestTable.
                    if (Fields[i].Before + Fields[i].After < 8)
                    {
                        d = SqlDbType.Int;
                        l = 4;
                    }
                    else
                    {
                        d = SqlDbType.BigInt;
                        l = 8;
                    }
                }
                iSqlCommand.Parameters.Add("@" + Fields[i].Name, d, l, Fields[i].Name);
                uSqlCommand.Parameters.Add("@" + Fields[i].Name, d, l, Fields[i].Name);
            }


            // we fill the SqlDataAdapter insert command
            iSqlCommand.CommandText = "INSERT INTO " + TableName + " (" + s1 + ") VALUES (" + s2 + ")";
            adapter.InsertCommand = iSqlCommand;

            // The update's key parameter, named @identity_id, is read from the row's identity_id
            // column. Size 0 is ignored for a fixed-size BIGINT.
            uSqlCommand.Parameters.Add(
                            "@identity_id",
                            SqlDbType.BigInt,
                            0,
                            "identity_id"
                            );

            // we fill the SqlDataAdapter update command
            uSqlCommand.CommandText = "UPDATE " + TableName + " SET " + s3 +
                " WHERE identity_id = @identity_id";
            adapter.UpdateCommand = uSqlCommand;

            dSqlCommand.Parameters.Add(
                            "@identity_id",
                            SqlDbType.BigInt,
                            0,
                            "identity_id"
                            );

            // we fill the SqlDataAdapter delete command
            dSqlCommand.CommandText = "DELETE FROM " + TableName +
                " WHERE identity_id = @identity_id";
            adapter.DeleteCommand = dSqlCommand;

        }

        /// <summary>
        /// Works like Reset but runs the caller's own SELECT text and skips SetCommands, so any
        /// insert, update or delete commands come from the command builder. The result still fills
        /// the DataTable named TableName, and Read, SaveDs and Load then expect its columns in
        /// Fields order.
        /// </summary>
        public void ExecSql(string command)
        {
            if (!TestTable()) return;

            Release();

            // we generate the SqlDataAdapter command;
            adapter = new SqlCeDataAdapter(command, GlobalsDb.conn);
            // create a builder to reflect the changes
            builder = new SqlCeCommandBuilder(adapter);

            // we fill the dataset with our query result
            try
            {
                FillTable();
            }
            catch (Exception ex)
            {
                MessageBoxAttention.Show("ExecSql: Table " + TableName + " error!\n" + ex.Message, "Error");
                GlobalsDb.theApp.WriteLog("ExecSql: Table " + TableName + " error! " + ex.Message);
                return;
            }

            // update RecordNumber
            if (RecordCount == 0)
                index = -1;
            else
                index = 0;

        }
        /// <summary>
        /// Deletes rows in the database, matching the condition if one is given. Errors are
        /// ignored. The loaded DataTable is not cleared: RecordCount still counts the old rows
        /// while index -1 makes Eof true, until the next Reset.
        /// </summary>
        public void ClearTable(string condition)
        {
            // we build the SQL query
            string mydeletecommand = "DELETE FROM " + TableName;
            if (condition != null)
                mydeletecommand = mydeletecommand + " WHERE " + condition;

            using(var na = GlobalsDb.conn.CreateCommand())
            {
                na.CommandText = mydeletecommand;

                try
                {
                na.ExecuteNonQuery();
                }
                catch
                {
                }
            }

            index = -1;
        }

        /// <summary>
        /// The DataTable is removed from the dataset only when DROP TABLE succeeds. Errors from
        /// either step are swallowed.
        /// </summary>
        public void DeleteTable()
        {
            string query = "DROP TABLE " + TableName;

            using(var command = GlobalsDb.conn.CreateCommand())
            {
                command.CommandText = query;
                try
                {
                    command.ExecuteNonQuery();
                    GlobalsDb.mydataset.Tables.Remove(TableName);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Commits pending DataTable changes and reloads the table, so rows generated by the
        /// database, with their identity_id values, become visible.
        /// </summary>
        public void Update()
        {
            Update(false);      // not the last one
        }
        /// <summary>
        /// Behaves exactly like Update(). New rows must already have been added to the DataTable,
        /// for example through SaveDsNoUpdate.
        /// </summary>
        public void Insert()
        {
            Update(false);      // not the last one
        }

        /// <summary>
        /// Sends added, changed and deleted rows through the adapter's commands. With last false,
        /// it then refills the table from the database. With last true, used by SaveDs after
        /// appending a row, it skips the refill and copies the generated key into the current row
        /// instead.
        /// </summary>
        public void Update(bool last)
        // last is true if DS.Update is called when inserting, else false
        {

            // we commit our changes
            try
            {
                int n = adapter.Update(GlobalsDb.mydataset, TableName);
                // Example: with 3 rows and the cursor at Eof, index is 3. SaveDsNoUpdate appended
                // the new row at Rows[3], so Rows[index] is that row, and its identity_id is still
                // null until it is set from the connection.
                if (last)
                {
                    // Id bug, was mit PKs aus mehreren Spalten geht:
                    // bei ersten Einfuegen wird nur das eingefuegt, aber dabei der identity max nicht aktualisiert,
                    // erst beim 2. mal:
                    if (GlobalsDb.mydataset.Tables[TableName].Rows[index]["identity_id"] == DBNull.Value)
                    {
                        // @@IDENTITY returns the last identity value generated on this connection,
                        // which here belongs to the row just inserted. Storing it lets Identity
                        // and later updates of this row work without a reload.
                        SqlCeCommand idCommand = new SqlCeCommand(
                                                 "SELECT @@IDENTITY AS TEMPVALUE", GlobalsDb.conn);
                        idCommand.CommandType = System.Data.CommandType.Text;
                        int temp = Convert.ToInt32(idCommand.ExecuteScalar());

                        GlobalsDb.mydataset.Tables[TableName].Rows[index]["identity_id"] = temp;
                    }
                }
                else
                    FillTable();    // inefficient, faster: adapter.Fill(Dscontrat, "Client");
            }
            catch (Exception ex)
            {
                MessageBoxAttention.Show("Update: Table " + TableName + " error!\n" + ex.Message, "Error");
                GlobalsDb.theApp.WriteLog("Update: Table " + TableName + " error! " + ex.Message);
            }
        }

        /// <summary>
        /// Example: with 3 rows, index 3 gives true and index 2 gives false. Index -1 gives true
        /// even if rows are loaded.
        /// </summary>
        public bool Eof
        {
            get
            {
                if (index == -1) eof = true;
                else eof = index > RecordCount - 1;
                return eof;
            }
        }

        /// <summary>
        /// True at index 0 and at -1, so MovePrev stops at the first row.
        /// </summary>
        public bool Bof
        {
            get
            {
                bof = index < 1;
                return bof;
            }
        }

        /// <summary>
        /// Writes the field values into the current row, or into a new row when at Eof, without
        /// touching the database. Text is stored trimmed through GetNoSpacesValue, so leading and
        /// trailing spaces are lost. Null values become DBNull. Exceptions are only logged, with no
        /// message box.
        /// </summary>
        public void SaveDsNoUpdate()
        {
            TryOpen();

            try
            {
                // we create a new row or edit the actual one
                DataRow r;
                if (Eof)
                    r = GlobalsDb.mydataset.Tables[TableName].NewRow();
                else
                    r = GlobalsDb.mydataset.Tables[TableName].Rows[index];

                // we fill the values
                for (int i = 0; i < fieldcount; i++)
                {

                    if (Fields[i].Type == ValidationType.Text)
                        if (Fields[i].strVal == null) r[i] = DBNull.Value; else r[i] = Fields[i].GetNoSpacesValue();

                    if (Fields[i].Type == ValidationType.Numeric)
                        if (Fields[i].lVal == null) r[i] = DBNull.Value; else r[i] = Fields[i].lVal;

                    if (Fields[i].Type == ValidationType.DateTime)
                        if (Fields[i].dtVal == null) r[i] = DBNull.Value; else r[i] = Fields[i].dtVal;

                }

                // At Eof, index is -1 for an empty table or RecordCount otherwise. Rows.Add
                // appends at position RecordCount, so once -1 is moved to 0, index points at the
                // new row, which Update(true) relies on.
                if (Eof)
                {
                    if (RecordCount == 0)
                        index = 0;
                    GlobalsDb.mydataset.Tables[TableName].Rows.Add(r);       // we add our new row to dataset
                }

            }
            catch (Exception ex)
            {
                GlobalsDb.theApp.WriteLog("SaveDsNoUpdate: Table " + TableName + " error! " + ex.Message);
            }
        }

        /// <summary>
        /// At Eof, this just appends the record through SaveDs. Otherwise it rebuilds the table to
        /// open an identity gap at the current row. It renames the table, lets Reset create it
        /// again empty, copies the old rows back with shifted identities, drops the copy, moves the
        /// identity seed, and reloads with the original select. The field values themselves are not
        /// written here.
        /// </summary>
        public void InsertDs()
        // Einfuegen eines Datensatzes an Stelle index und Verschieben des Rests (inkl. identity_id !)  
        {
            if (Eof)
            {
                SaveDs();
            }
            else
            {
                // alle Variablen sichern, die von der Datenbank abhängen:
                string selectComm = adapter.SelectCommand.CommandText;
                // The adapter, index and identity are replaced by the steps below, so the
                // originals are kept to restore the cursor afterwards.
                int ind = index;
                long? indentity_id = Identity;

                // Umbenennen der Tabelle:
                ExecuteNonQuery("sp_rename '" + TableName + "', 'TempInsert'");

                // TestTable now finds no table under TableName and creates it from Fields, so the
                // copy below fills a fresh table.
                Reset(null);

                // alle Datensätze jetzt identity tiefer einlesen, damit der neue Datensatz an der Stelle index Platz hat:
                ExecuteNonQuery("SET IDENTITY_INSERT " + TableName + " ON");
                // copyfieldnames becomes, for example, "A, B, (identity_id + 1) AS identity_id".
                string copyfieldnames = "";
                for (int i = 0; i < fieldcount; i++)
                {
                    if (i > 0) copyfieldnames = copyfieldnames + ", ";
                    copyfieldnames = copyfieldnames + Fields[i].Name;
                }
                // alle Felder außer identity_id
                copyfieldnames = copyfieldnames + ", (identity_id + 1) AS identity_id";
                // The row at the current identity is copied twice. With identities 1, 2, 3 and the
                // current row at 2, the first insert copies 1 and 2, and the second copies 2 as 3
                // and 3 as 4. Identities 2 and 3 then hold the same data. The second copy runs
                // only if the first succeeded, and TempInsert is dropped only when both did.
                bool copied = ExecuteNonQuery("INSERT INTO " + TableName + " SELECT * FROM TempInsert WHERE identity_id <= " + indentity_id)
                    && ExecuteNonQuery("INSERT INTO " + TableName + " SELECT " + copyfieldnames + " FROM TempInsert WHERE identity_id >= " + indentity_id);
                ExecuteNonQuery("SET IDENTITY_INSERT " + TableName + " OFF");

                // TempInsert löschen
                if (copied)
                    ExecuteNonQuery("DROP TABLE TempInsert");

                // Ordering by identity_id puts the highest identity last, so after MoveLast,
                // Identity + 1 becomes the new seed. In the example the highest identity is 4, so
                // the seed is 5.
                ExecSql("SELECT * FROM " + TableName + " ORDER BY identity_id");
                MoveLast();

                // Identity Counter anpassen
                ExecuteNonQuery("ALTER TABLE " + TableName + " ALTER COLUMN identity_id IDENTITY (" + (Identity + 1) + ", 1)");

                // alte Einstellungen wieder setzen:
                Release();

                // The restored adapter gets its commands from the command builder and does not
                // call SetCommands again. The old index is put back after the refill.
                adapter = new SqlCeDataAdapter(selectComm, GlobalsDb.conn);
                // create a builder to reflect the changes
                builder = new SqlCeCommandBuilder(adapter);

                // we fill the dataset with our query result
                FillTable();
                index = ind;
            }
        }

        public void SaveDs()
        {
            // Read before SaveDsNoUpdate changes the index, so that Update knows whether this save
            // appended a new row. It uses the cached eof field, so it reflects the last Eof
            // evaluation.
            bool first = eof;

            SaveDsNoUpdate();

            Update(first);          // update to database
        }

        /// <summary>
        /// Refills the table from the database first, then deletes Rows[index] of the fresh data
        /// through the delete command keyed by identity_id, and reloads. Index is unchanged
        /// afterwards: with 3 rows and index 2, deleting leaves 2 rows, and Eof becomes true.
        /// </summary>
        public void DeleteDs()
        {
            if (!Eof)
            {
                FillTable();        // very inefficient
                GlobalsDb.mydataset.Tables[TableName].Rows[index].Delete();       // we delete the row from dataset
                Update(false);          // update to database
            }
            else
            {
                MessageBoxAttention.Show("Delete on Eof!!!", "Error");
            }
        }

        /// <summary>
        /// Copies the current row into Fields by column position through the field setters, so each
        /// field's previous value moves into its old value. Numbers and dates are parsed from the
        /// column's string form in the current culture. Any exception is swallowed, so the fields
        /// may be only partly updated.
        /// </summary>
        public void Read()
        {
            // we fill our fields with the actual data
            try
            {
                if (!Eof)
                {
                    DataRow r = GlobalsDb.mydataset.Tables[TableName].Rows[index];

                    for (int i = 0; i < fieldcount; i++)
                    {

                        if (Fields[i].Type == ValidationType.Text)
                            if (r[i] == DBNull.Value) Fields[i].strVal = null; else Fields[i].strVal = r[i].ToString();

                        if (Fields[i].Type == ValidationType.Numeric)
                            if (r[i] == DBNull.Value) Fields[i].lVal = null; else Fields[i].lVal = long.Parse(r[i].ToString());

                        if (Fields[i].Type == ValidationType.DateTime)
                            if (r[i] == DBNull.Value) Fields[i].dtVal = null; else Fields[i].dtVal = DateTime.Parse(r[i].ToString());

                    }
                }
                else
                {
                    MessageBoxAttention.Show("Read on Eof!!!", "Error");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets values through the setters, so the previous values are kept as the old values.
        /// </summary>
        public void ClearFields()
        {
            // we clear all our fields
            for (int i = 0; i < fieldcount; i++)
            {
                if (Fields[i].Type == ValidationType.Text)
                    Fields[i].strVal = null;
                if (Fields[i].Type == ValidationType.Numeric)
                    Fields[i].lVal = null;
                if (Fields[i].Type == ValidationType.DateTime)
                    Fields[i].dtVal = null;

            }
        }

        /// <summary>
        /// Exact, case-sensitive search that returns the first match. An unknown name shows a
        /// message and returns null.
        /// </summary>
        public ClassDbField Field(string name)
        {
            for (int i = 0; i < fieldcount; i++)
                if (Fields[i].Name == name) return Fields[i];

            MessageBoxAttention.Show("Invalid FieldName!", "Error");
            return null;
        }


        /// <summary>
        /// Returns a new field built from the current row's column, leaving Fields untouched. The
        /// constructor is chosen by type, so a numeric copy recomputes Length from Before and
        /// After, and a date copy gets length 50.
        /// </summary>
        public ClassDbField Load(string name)
        // return copy of value for name in a new ClassDbField from select-dataset
        {
            if (!Eof)
            {
                DataRow r = GlobalsDb.mydataset.Tables[TableName].Rows[index];
                ClassDbField f;

                for (int i = 0; i < fieldcount; i++)
                    if (Fields[i].Name == name)
                    {
                        if (Fields[i].Type == ValidationType.Text)
                        {
                            f = new ClassDbField(Fields[i].Name, Fields[i].Type, Fields[i].Length, Fields[i].Flags);
                            if (r[i] == DBNull.Value) f.strVal = null; else f.strVal = r[i].ToString();
                            return f;
                        }

                        if (Fields[i].Type == ValidationType.Numeric)
                        {
                            f = new ClassDbField(Fields[i].Name, Fields[i].Type, Fields[i].Before,
                                Fields[i].After, Fields[i].Flags);
                            if (r[i] == DBNull.Value) f.lVal = null; else f.lVal = long.Parse(r[i].ToString());
                            return f;
                        }

                        if (Fields[i].Type == ValidationType.DateTime)
                        {
                            f = new ClassDbField(Fields[i].Name, Fields[i].Type, Fields[i].Flags);
                            if (r[i] == DBNull.Value) f.dtVal = null; else f.dtVal = DateTime.Parse(r[i].ToString());
                            return f;
                        }
                    }

                MessageBoxAttention.Show("Invalid FieldName!", "Error");
                return null;
            }
            else
            {
                MessageBoxAttention.Show("Load on Eof!!!", "Error");
                return null;
            }


        }

        /// <summary>
        /// Counts the rows of the named DataTable, or 0 if no table has been loaded under that name
        /// yet.
        /// </summary>
        public int RecordCount
        {
            get
            {
                if (GlobalsDb.mydataset.Tables[TableName] != null)
                    recordcount = GlobalsDb.mydataset.Tables[TableName].Rows.Count;
                else
                    recordcount = 0;
                return recordcount;
            }
        }

        /// <summary>
        /// Stops one past the last row, where Eof turns true.
        /// </summary>
        public void MoveNext()
        {
            if (!Eof) index++;
        }

        /// <summary>
        /// Gives -1 on an empty table, the same state Reset leaves.
        /// </summary>
        public void MoveLast()
        {
            index = RecordCount - 1;
        }

        public void MovePrev()
        {
            if (!Bof) index--;
        }

        /// <summary>
        /// Sets 0 even when the table is empty. Eof is still true then, because 0 &gt; RecordCount
        /// - 1, which is -1.
        /// </summary>
        public void MoveFirst()
        {
            index = 0;
        }
        /// <summary>
        /// Parses the current row's identity_id. An out-of-range index, a missing table or a null
        /// column value makes parsing fail, and null is returned.
        /// </summary>
        public long? Identity
        {
            get
            {
                try
                {
                    identity = long.Parse(GlobalsDb.mydataset.Tables[TableName].Rows[index]["identity_id"].ToString());
                    return identity;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Writes the loaded rows with their schema inline, encoded as UTF-8. Rows that were never
        /// loaded are not included.
        /// </summary>
        public void WriteXml(string strFile)
        // Write in XML file
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(strFile, settings))
            {
                // in XML Datei schreiben
                GlobalsDb.mydataset.Tables[TableName].WriteXml(writer, true);

                writer.Close();


            }
        }
        /// <summary>
        /// Disposes the builder and adapter and empties the loaded rows, but keeps the DataTable
        /// and its columns in the dataset. The adapter and builder fields still point at the
        /// disposed objects until the caller assigns new ones.
        /// </summary>
        public void Release()
        {
            if (builder != null)
                builder.Dispose();
            if (adapter != null)
                adapter.Dispose();


            if (GlobalsDb.mydataset.Tables[TableName] != null)
            {
                GlobalsDb.mydataset.Tables[TableName].Clear();
            }

        }
        /// <summary>
        /// Runs raw SQL on the shared connection. It returns false after showing the error, which
        /// lets InsertDs chain its steps with &amp;&amp;.
        /// </summary>
        public bool ExecuteNonQuery(string sqlCommand)
        {
            using(SqlCeCommand command = GlobalsDb.conn.CreateCommand())
            {
                command.CommandText = sqlCommand;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch(Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// One column definition together with its current and previous value. Only the value matching
    /// Type is used. The accessors for the other types show a message and return or store null.
    /// </summary>
    public class ClassDbField
    {
        private string			name;               // field name
        private ValidationType	type;               // field type
        /// <summary>
        /// Used both as the display width in GetFormatedValue and as the NVARCHAR size in
        /// TestTable.
        /// </summary>
        private int 			length;             // field length (for string and number)
        /// <summary>
        /// Before and After describe a number kept as a whole value with After implied decimal
        /// digits.
        /// </summary>
        private int 			before;             // max digits before comma
        private int 			after;              // max digits after comma
        /// <summary>
        /// Bit 1 makes the field a sort key in Reset. Bit 2 pads the integer part with zeros, bit 4
        /// shows zero values, and bit 8 trims the formatted text.
        /// </summary>
        private int			    flags;              // parameters


        /// <summary>
        /// Each setter copies the current value here before storing the new one, including when the
        /// type does not match.
        /// </summary>
        private long? longvalueold = null;
        private string strvalueold  = null;
        private DateTime? dtvalueold = null;

        private long? longvalue = null;
        private string strvalue = null;
        private DateTime? dtvalue = null;

        public ClassDbField(string fieldname, ValidationType fieldtype, int fieldlength, int fieldflags)
        {
            name = fieldname;
            type = fieldtype;
            length = fieldlength;
            flags = fieldflags;
        }


        public ClassDbField(string fieldname, ValidationType fieldtype, int before_comma, int after_comma, int fieldflags)
        {
            name = fieldname;
            type = fieldtype;
            before = before_comma;
            after = after_comma;
            // Adds one character for the decimal point. For example, Before 5 and After 2 gives
            // Length 8, while Before 6 and After 0 gives 6.
            if (after_comma > 0)
                length = before_comma + 1 + after_comma;
            else
                length = before_comma;
            
            flags = fieldflags;
        }

        // constructor for DateTime
        public ClassDbField(string fieldname, ValidationType fieldtype, int fieldflags)
        {
            // Dates leave Before and After at 0, and 50 is only the display width.
            name = fieldname;
            type = fieldtype;
            length = 50;
            flags = fieldflags;
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public ValidationType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public int Length
        {
            get
            {
                return length;
            }

            set
            {
                length = value;
            }
        }
        public int Before
        {
            get
            {
                return before;
            }

            set
            {
                before = value;
            }
        }
        public int After
        {
            get
            {
                return after;
            }

            set
            {
                after = value;
            }
        }
        public int Flags
        {
            get
            {
                return flags;
            }

            set
            {
                flags = value;
            }
        }

        public long? lValOld
        {
            get
            {
                return longvalueold;
            }
        }

        public string strValOld
        {
            get
            {
                return strvalueold;
            }

            set
            {
                strvalueold = value;
            }
        }

        public DateTime? dtValOld
        {
            get
            {
                return dtvalueold;
            }
        }

        /// <summary>
        /// Returns the number only when Type is Numeric. Any other type shows a message and returns
        /// null.
        /// </summary>
        public long? lVal
        {
            get
            {
                if (type == ValidationType.Numeric)
                    return longvalue;
                else
                {
                    MessageBoxAttention.Show("Invalid type (get long)!", "Error");
                    return null;
                }
            }
            set
            {
                longvalueold = longvalue;
                if (type == ValidationType.Numeric)
                {
                    longvalue = value;
                    // Formatted text that is empty means zero was hidden. For example, with Flags
                    // 0, setting 0 formats as Length spaces, which trim to nothing, so null is
                    // stored. With bit 4 set, 0 formats as "0" or "0.00" and is kept.
                    if (GetNoSpacesValue() == "")
                        longvalue = null;
                }
                else
                {
                    MessageBoxAttention.Show("Invalid type (set long)!", "Error");
                    longvalue = null;
                }
            }
        }

        /// <summary>
        /// Write-only variant of lVal. Here an empty formatted value stores 0 instead of null, so
        /// both 0 and null end up as 0 even without bit 4.
        /// </summary>
        public long? lValEx
        {
            set
            {
                longvalueold = longvalue;
                if (type == ValidationType.Numeric)
                {
                    longvalue = value;
                    if (GetNoSpacesValue() == "")
                        longvalue = 0;
                }
                else
                {
                    MessageBoxAttention.Show("Invalid type (set long)!", "Error");
                    longvalue = null;
                }
            }
        }

        public string strVal
        {
            get
            {
                if (type == ValidationType.Text)
                    return strvalue;
                else
                {
                    MessageBoxAttention.Show("Invalid type (get string)!", "Error");
                    return null;
                }
            }
            set
            {

                strvalueold = strvalue;
                if (type == ValidationType.Text)
                {
                    strvalue = value;
                    // Text that is empty or only whitespace becomes null. For example, "   " trims
                    // to nothing and is stored as null.
                    if (GetNoSpacesValue() == "")
                        strvalue = null;
                }else{
                
                MessageBoxAttention.Show("Invalid type (set string)!", "Error");
                strvalue = null;
                }
            }
        }

        public DateTime? dtVal
        {
            get
            {
                if (type == ValidationType.DateTime)
                    return dtvalue;
                else
                {
                    MessageBoxAttention.Show("Invalid type (get datetime)!", "Error");
                    return null;
                }
            }
            // Unlike the other setters, there is no emptiness check: any date, or null, is stored
            // as given.
            set
            {
                dtvalueold = dtvalue;
                if (type == ValidationType.DateTime)
                    dtvalue = value;
                else
                {
                    MessageBoxAttention.Show("Invalid type (set datetime)!", "Error");
                    dtvalue = null;
                }
            }
        }

        /// <summary>
        /// Numeric values count as empty when null or when they format to nothing, which means zero
        /// without bit 4. Text counts as empty when null or only whitespace, dates only when null,
        /// and any other type is always empty.
        /// </summary>
        public Boolean IsEmpty
        {
            get
            {
                switch(type)
                {
                        case ValidationType.Numeric:
                            if (longvalue == null || GetNoSpacesValue() == "") return true;
                            return false;
                        case ValidationType.Text:
                            if (strvalue == null || GetNoSpacesValue() == "") return true;
                            return false;
                        case ValidationType.DateTime:
                            if(dtvalue == null)return true;
                            return false;
                        default:
                            return true;
                }
            }

        }

        /// <summary>
        /// Turns the value into fixed-width display text. Setters, IsEmpty and SaveDsNoUpdate all
        /// go through this method (via GetNoSpacesValue), so changing it changes what counts as
        /// empty and what text is stored.
        /// </summary>
        public string GetFormatedValue()
        {
            string form = null;
            

            if (type == ValidationType.Numeric){
                
                // A null number becomes Length spaces, or nothing at all when bit 8 is set.
                if(lVal == null)
                {
                    if ((Flags & 8) > 0)
                        return "";
                    else
                        return string.Format("{0," + Length.ToString() + "}", " ");
                }

                // Zero is formatted only when bit 4 is set. Otherwise it goes to the blank branch
                // below.
                if ((Flags & 4) > 0 || lVal != 0)
                {
                    form = "{0," + Length.ToString();
                    form = form + ":";

                    double v = (double)lVal;

                    if(lVal == null)
                        v =0;
                    
                    // Moves the stored whole number into its decimal form. For example, 12345 with
                    // After 2 becomes 123.45.
                    for (int j = 1; j <= After; j++) v = v / 10;


                    // Only the last integer digit is forced to "0" unless bit 2 adds a zero for
                    // each of the Before digits. With Before 5, After 2 and Length 8, the format
                    // is "{0,8:0.00}", giving "  123.45", or with bit 2, "{0,8:00000.00}", giving
                    // "00123.45".
                    for (int i = 1; i <= Before; i++)
                    {
                        if (i == Before) form = form + "0"; else
                        {
                            if ((Flags & 2) > 0)
                                form = form + "0";
                        }
                    }
                    
                    if (After > 0)
                    {
                        form = form + ".";
                        for (int j = 1; j <= After; j++) form = form + "0";
                    }

                    form = form + "}";

                    form = string.Format(form, v);
                    // Cultures that use a comma as the decimal separator would produce "123,45".
                    // This turns it into "123.45", which GetNoSpacesValueCulture can convert back.
                    form = form.Replace(',', '.');



                    if ((Flags & 8) > 0)
                        form = form.Trim();
                }
                else
                {
                    // A zero without bit 4 becomes Length spaces, which the setters then treat as
                    // empty.
                    string value = "";
                    string fo = "{0,-" + Length.ToString();
                    fo = fo + "}";

                    form = string.Format(fo, value);

                    if ((Flags & 8) > 0)
                        form = form.Trim();
                }
                    
            }

            if (type == ValidationType.Text)
            {

                string v = strVal;
                if (strVal == null) v = ""; 

                // Left-aligns the text and pads it to Length, so "ab" with Length 5 gives "ab   ".
                // Longer text is not cut, and null formats as spaces only.
                form = "{0,-" + Length.ToString();
                form = form + "}";

                form = string.Format(form, strVal);

                if ((Flags & 8) > 0)
                    form = form.Trim();
            }

            // Uses the current culture's default date format. A null date gives an empty string.
            if (type == ValidationType.DateTime)
            {
                form = dtVal.ToString();
            }


            return form;
        }

        /// <summary>
        /// Trimmed form of GetFormatedValue. An empty result is what the setters and IsEmpty take
        /// as "no value".
        /// </summary>
        public string GetNoSpacesValue()
        // Get any value as NoSpaces-String
        {
            string form = GetFormatedValue();
            form = form.Trim();
            return form;
        }

        /// <summary>
        /// Converts the "." decimal point back to the current culture's separator for numbers, so
        /// "123.45" becomes "123,45" in a comma culture. Text and dates are returned unchanged.
        /// </summary>
        public string GetNoSpacesValueCulture()
        {
            string form = GetNoSpacesValue();
            if (type == ValidationType.Numeric)
                form = form.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return form;
        }

    }

 
}
