// Stands in for SQL Server Compact (System.Data.SqlServerCe): the classes Sense uses, handed on to SQLite via Mono.Data.Sqlite.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    // SQL Server Compact compares text case-insensitively and ignores trailing blanks ('L ' = 'l').
    [SqliteFunction(Name = "SQLCE", FuncType = FunctionType.Collation)]
    internal class SqlCeCollation : SqliteFunction
    {
        public override int Compare(string param1, string param2)
        {
            return string.Compare(param1.TrimEnd(' '), param2.TrimEnd(' '), CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
        }
    }

    public class SqlCeEngine : IDisposable
    {
        private string file;

        public SqlCeEngine(string connectionString)
        {
            file = SqlCeConnection.FileOf(connectionString);
        }

        public void CreateDatabase()
        {
            if (File.Exists(file))
                throw new IOException("The database file already exists: " + file);
            SqliteConnection.CreateFile(file);
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeConnection : DbConnection
    {
        internal SqliteConnection db;
        private string connectionString;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(SqlCeCollation));
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // "Data Source = <file>.sdf; Password = ..." -> the file (SQLite takes no '\'); the password is not used.
        internal static string FileOf(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            return b["Data Source"].ToString().Trim().Replace('\\', '/');
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
                b.DataSource = FileOf(value);
                b.FailIfMissing = true;
                db = new SqliteConnection(b.ToString());
            }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return db.DataSource; } }
        public override string ServerVersion { get { return db.ServerVersion; } }
        public override ConnectionState State { get { return db.State; } }

        public override void Open()
        {
            db.Open();
        }

        public override void Close()
        {
            db.Close();
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Returns a SqliteTransaction, not a SqlCeTransaction.
            return db.BeginTransaction(isolationLevel);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                db.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SqlCeCommand : DbCommand
    {
        internal SqliteCommand cmd = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeParameterCollection parameters;

        public SqlCeCommand()
        {
            parameters = new SqlCeParameterCollection(cmd.Parameters);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        /// <summary>
        /// The transaction is kept here but never handed to the SQLite command, unlike SQL Server
        /// Compact, where the transaction set on a command is the one it runs in.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; }
        }

        // Hands the command to SQLite, with the SQL Server Compact forms the program uses put in SQLite's words.
        private SqliteCommand Prepared()
        {
            // A command with no connection fails here with NullReferenceException, where SQL
            // Server Compact throws InvalidOperationException.
            cmd.Connection = connection.db;
            string s = CommandText;
            s = Regex.Replace(s, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
            // The table list comes from sqlite_master, with TABLE_NAME compared through the SQLCE
            // collation like the other text.
            s = Regex.Replace(s, @"\bINFORMATION_SCHEMA\.TABLES\b",
                "(SELECT name COLLATE SQLCE AS TABLE_NAME FROM sqlite_master WHERE type = 'table')", RegexOptions.IgnoreCase);
            // For example, "ID INT IDENTITY(1,1) PRIMARY KEY" becomes "ID INTEGER PRIMARY KEY
            // AUTOINCREMENT"; the seed and increment are dropped, and an IDENTITY column without
            // PRIMARY KEY is left as written.
            s = Regex.Replace(s, @"\b(BIG)?INT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s*PRIMARY\s+KEY\b",
                "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            // Only CREATE and ALTER TABLE statements get the collation, so "Name NVARCHAR(50)"
            // becomes "Name NVARCHAR(50) COLLATE SQLCE" and later comparisons on that column run
            // through SqlCeCollation.
            if (Regex.IsMatch(s, @"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase))
                s = Regex.Replace(s, @"\b(N?VARCHAR|N?CHAR|NTEXT)\b(\s*\(\s*\d+\s*\))?", "$0 COLLATE SQLCE", RegexOptions.IgnoreCase);
            // SQL Server Compact ends a number at the first letter ("= 2ORDER BY" is 2 and ORDER); SQLite needs a blank.
            // Quoted strings and names are passed over.
            s = Regex.Replace(s, @"'(?:[^']|'')*'|""(?:[^""]|"""")*""|\[[^\]]*\]|(?<![\w.@$#])\d+(?:\.\d+)?(?=[A-Za-z_])(?![eE][-+]?\d)",
                m => m.Value[0] == '\'' || m.Value[0] == '"' || m.Value[0] == '[' ? m.Value : m.Value + " ");
            if (cmd.CommandText != s)
                cmd.CommandText = s;
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        protected override DbParameter CreateDbParameter()
        {
            return cmd.CreateParameter();
        }

        public override void Cancel()
        {
            cmd.Cancel();
        }

        /// <summary>
        /// Does nothing here; the text is only translated and handed on when the command runs.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                cmd.Dispose();
            base.Dispose(disposing);
        }
    }

    // Holds the command's SQLite parameters; types come from the values, as SQLite stores any value in any column.
    public class SqlCeParameterCollection : DbParameterCollection
    {
        private SqliteParameterCollection p;

        internal SqlCeParameterCollection(SqliteParameterCollection p)
        {
            this.p = p;
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            return p.AddWithValue(parameterName, value);
        }

        public DbParameter Add(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            SqliteParameter q = new SqliteParameter(parameterName);
            q.Size = size;
            q.SourceColumn = sourceColumn;
            p.Add(q);
            return q;
        }

        public override int Count { get { return p.Count; } }
        public override object SyncRoot { get { return p.SyncRoot; } }
        public override int Add(object value) { return p.Add(value); }
        public override void AddRange(Array values) { p.AddRange(values); }
        public override void Clear() { p.Clear(); }
        public override bool Contains(object value) { return p.Contains(value); }
        public override bool Contains(string value) { return p.Contains(value); }
        public override void CopyTo(Array array, int index) { p.CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return p.GetEnumerator(); }
        public override int IndexOf(object value) { return p.IndexOf(value); }
        public override int IndexOf(string parameterName) { return p.IndexOf(parameterName); }
        public override void Insert(int index, object value) { p.Insert(index, value); }
        public override void Remove(object value) { p.Remove(value); }
        public override void RemoveAt(int index) { p.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { p.RemoveAt(parameterName); }
        protected override DbParameter GetParameter(int index) { return p[index]; }
        protected override DbParameter GetParameter(string parameterName) { return p[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { p[index] = (SqliteParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { p[parameterName] = (SqliteParameter)value; }
    }

    public class SqlCeDataAdapter : DbDataAdapter
    {
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCeCommand InsertCommand
        {
            get { return (SqlCeCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCeCommand UpdateCommand
        {
            get { return (SqlCeCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCeCommand DeleteCommand
        {
            get { return (SqlCeCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null)
                RowUpdating(this, value);
        }
    }

    public class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            DataAdapter = adapter;
        }

        private void Handler(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((SqlCeDataAdapter)adapter).RowUpdating -= Handler;
            else
                ((SqlCeDataAdapter)adapter).RowUpdating += Handler;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }
    }
}
