// Stand-in for SQL Server Compact (System.Data.SqlServerCe, not served), written from this
// project's calls. The SqlCe connection, command, parameter, reader, adapter, transaction and
// engine types hand every statement on to SQLite (Microsoft.Data.Sqlite): the database file named
// by "Data Source" is a SQLite file. The few SQL Server CE dialect forms the project uses are
// rewritten (TOP(n), GETDATE(), positional '?' parameters, un-padded date literals) and values
// come back typed as SQL Server CE gives them (declared int/datetime/bit... columns, int counts).
// The Password of the connection string is not used: SQLite here has no encryption.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public class SqlCeException : DbException
	{
		public SqlCeException(string message) : base(message) { }
		public SqlCeException(string message, Exception inner) : base(message, inner) { }
	}

	public class SqlCeInfoMessageEventArgs : EventArgs
	{
		public SqlCeInfoMessageEventArgs(string message) { Message = message; }
		public string Message { get; private set; }
	}

	public delegate void SqlCeInfoMessageEventHandler(object sender, SqlCeInfoMessageEventArgs e);

	/// <summary>Creates the database file named by a connection string.</summary>
	public class SqlCeEngine : IDisposable
	{
		public SqlCeEngine() { }
		public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }
		public string LocalConnectionString { get; set; }

		public void CreateDatabase()
		{
			var path = SqlCeConnection.DataSourceOf(LocalConnectionString);
			if (File.Exists(path)) throw new SqlCeException("The database file already exists: " + path);
			using (var connection = new SqliteConnection(SqlCeConnection.ToSqlite(LocalConnectionString)))
			{
				connection.Open();
				// SQLite writes the file on its first page; this makes an empty database real.
				using (var command = connection.CreateCommand())
				{
					command.CommandText = "PRAGMA user_version = 1";
					command.ExecuteNonQuery();
				}
			}
		}

		public void Dispose() { }
	}

	public class SqlCeConnection : DbConnection
	{
		private string connectionString;
		private SqliteConnection inner;

		public SqlCeConnection() { }
		public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

		/// <summary>
		/// Nothing in this stub raises this event: OnInfoMessage is its only trigger, and no code
		/// here calls it.
		/// </summary>
		public event SqlCeInfoMessageEventHandler InfoMessage;

		internal SqliteConnection Inner { get { return inner; } }
		internal SqlCeTransaction CurrentTransaction { get; set; }

		internal static string DataSourceOf(string connectionString)
		{
			var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
			object source;
			if (!builder.TryGetValue("Data Source", out source)) builder.TryGetValue("DataSource", out source);
			if (source == null) throw new ArgumentException("The connection string has no Data Source.");
			return Convert.ToString(source, CultureInfo.InvariantCulture);
		}

		internal static string ToSqlite(string connectionString)
		{
			// Only the data source is carried over, so keys such as Mode, Max Database Size or
			// Encrypt, which SQL Server CE honors, have no effect here.
			return new SqliteConnectionStringBuilder { DataSource = DataSourceOf(connectionString), Pooling = false }.ToString();
		}

		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				if (inner != null && inner.State != ConnectionState.Closed) throw new InvalidOperationException("The connection is open.");
				connectionString = value;
				if (inner != null) inner.Dispose();
				inner = value == null ? null : new SqliteConnection(ToSqlite(value));
			}
		}

		public override string Database { get { return ""; } }
		public override string DataSource { get { return connectionString == null ? "" : DataSourceOf(connectionString); } }
		/// <summary>
		/// Gives the version of the SQLite library beneath, not a SQL Server CE version.
		/// </summary>
		public override string ServerVersion { get { return inner.ServerVersion; } }
		public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : inner.State; } }

		public override void Open()
		{
			if (inner == null) throw new InvalidOperationException("The ConnectionString property has not been initialized.");
			inner.Open();
			using (var command = inner.CreateCommand())
			{
				command.CommandText = "PRAGMA busy_timeout = 30000";
				command.ExecuteNonQuery();
			}
		}

		public override void Close()
		{
			if (inner != null) inner.Close();
			CurrentTransaction = null;
		}

		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

		public new SqlCeTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }
		public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) { return (SqlCeTransaction)BeginDbTransaction(isolationLevel); }

		/// <summary>
		/// SQL Server CE allows nested transactions on one connection; the SQLite connection
		/// beneath throws when a second one begins before the first has ended.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			// SQLite transactions are serializable; the level asked for is kept for callers to read.
			var transaction = new SqlCeTransaction(this, inner.BeginTransaction(), isolationLevel);
			CurrentTransaction = transaction;
			return transaction;
		}

		public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
		protected override DbCommand CreateDbCommand() { return CreateCommand(); }

		protected void OnInfoMessage(SqlCeInfoMessageEventArgs e)
		{
			if (InfoMessage != null) InfoMessage(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && inner != null)
			{
				inner.Dispose();
				inner = null;
				CurrentTransaction = null;
			}
			base.Dispose(disposing);
		}
	}

	public class SqlCeTransaction : DbTransaction
	{
		private readonly SqlCeConnection connection;
		private readonly IsolationLevel isolationLevel;

		internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
		{
			this.connection = connection;
			Inner = inner;
			this.isolationLevel = isolationLevel;
		}

		internal SqliteTransaction Inner { get; private set; }
		public override IsolationLevel IsolationLevel { get { return isolationLevel; } }
		protected override DbConnection DbConnection { get { return connection; } }

		public override void Commit()
		{
			Inner.Commit();
			End();
		}

		public override void Rollback()
		{
			Inner.Rollback();
			End();
		}

		private void End()
		{
			if (connection.CurrentTransaction == this) connection.CurrentTransaction = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Inner.Dispose();
				End();
			}
			base.Dispose(disposing);
		}
	}

	public class SqlCeParameter : DbParameter
	{
		private SqlDbType sqlDbType = SqlDbType.NVarChar;
		private string parameterName = "";
		private string sourceColumn = "";

		public SqlCeParameter() { }
		public SqlCeParameter(string name, object value) { ParameterName = name; Value = value; }
		public SqlCeParameter(string name, SqlDbType dataType) { ParameterName = name; SqlDbType = dataType; }
		public SqlCeParameter(string name, SqlDbType dataType, int size) : this(name, dataType) { Size = size; }
		public SqlCeParameter(string name, SqlDbType dataType, int size, string sourceColumn) : this(name, dataType, size) { SourceColumn = sourceColumn; }

		public SqlDbType SqlDbType
		{
			get { return sqlDbType; }
			set { sqlDbType = value; }
		}

		public override DbType DbType
		{
			get
			{
				switch (sqlDbType)
				{
					case SqlDbType.Int: return DbType.Int32;
					case SqlDbType.BigInt: return DbType.Int64;
					case SqlDbType.SmallInt: return DbType.Int16;
					case SqlDbType.TinyInt: return DbType.Byte;
					case SqlDbType.Bit: return DbType.Boolean;
					case SqlDbType.DateTime: return DbType.DateTime;
					case SqlDbType.Float: return DbType.Double;
					case SqlDbType.Real: return DbType.Single;
					case SqlDbType.Decimal: case SqlDbType.Money: return DbType.Decimal;
					case SqlDbType.UniqueIdentifier: return DbType.Guid;
					case SqlDbType.Binary: case SqlDbType.VarBinary: case SqlDbType.Image: return DbType.Binary;
					default: return DbType.String;
				}
			}
			set
			{
				switch (value)
				{
					case DbType.Int32: sqlDbType = SqlDbType.Int; break;
					case DbType.Int64: sqlDbType = SqlDbType.BigInt; break;
					case DbType.Int16: sqlDbType = SqlDbType.SmallInt; break;
					case DbType.Byte: sqlDbType = SqlDbType.TinyInt; break;
					case DbType.Boolean: sqlDbType = SqlDbType.Bit; break;
					case DbType.DateTime: case DbType.Date: sqlDbType = SqlDbType.DateTime; break;
					case DbType.Double: sqlDbType = SqlDbType.Float; break;
					case DbType.Single: sqlDbType = SqlDbType.Real; break;
					case DbType.Decimal: case DbType.Currency: sqlDbType = SqlDbType.Decimal; break;
					case DbType.Guid: sqlDbType = SqlDbType.UniqueIdentifier; break;
					case DbType.Binary: sqlDbType = SqlDbType.VarBinary; break;
					default: sqlDbType = SqlDbType.NVarChar; break;
				}
			}
		}

		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get { return parameterName; } set { parameterName = value ?? ""; } }
		public override int Size { get; set; }
		public override string SourceColumn { get { return sourceColumn; } set { sourceColumn = value ?? ""; } }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public override void ResetDbType() { sqlDbType = SqlDbType.NVarChar; }

		/// <summary>The value as SQLite stores it.</summary>
		internal object SqliteValue()
		{
			// SqlDbType, Size and DbType are not applied when binding. The value goes to SQLite as
			// its own CLR type, with only Guid turned to text and bool to 0 or 1, where SQL Server
			// CE converts it to the declared type.
			var value = Value;
			if (value == null || value is DBNull) return DBNull.Value;
			if (value is Guid) return value.ToString();
			if (value is bool) return (bool)value ? 1L : 0L;
			return value;
		}
	}

	public class SqlCeParameterCollection : DbParameterCollection
	{
		private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

		public SqlCeParameter Add(SqlCeParameter value) { items.Add(value); return value; }
		public SqlCeParameter Add(string name, SqlDbType type) { return Add(new SqlCeParameter(name, type)); }
		public SqlCeParameter Add(string name, SqlDbType type, int size) { return Add(new SqlCeParameter(name, type, size)); }
		public SqlCeParameter Add(string name, SqlDbType type, int size, string sourceColumn) { return Add(new SqlCeParameter(name, type, size, sourceColumn)); }
		public SqlCeParameter AddWithValue(string name, object value) { return Add(new SqlCeParameter(name, value)); }

		public new SqlCeParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
		public new SqlCeParameter this[string name]
		{
			get
			{
				int index = IndexOf(name);
				if (index < 0) throw new IndexOutOfRangeException("No parameter named " + name + ".");
				return items[index];
			}
			set { items[IndexOf(name)] = value; }
		}

		internal static string Bare(string name) { return (name ?? "").TrimStart('@', ':', '$'); }

		public override int Add(object value) { items.Add((SqlCeParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (var value in values) Add(value); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains(value as SqlCeParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override int Count { get { return items.Count; } }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf(value as SqlCeParameter); }
		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(p => string.Equals(Bare(p.ParameterName), Bare(parameterName), StringComparison.OrdinalIgnoreCase));
		}
		public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }
		public override void Remove(object value) { items.Remove(value as SqlCeParameter); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlCeParameter)value; }
		public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
	}

	public class SqlCeCommand : DbCommand
	{
		private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
		private string commandText = "";

		public SqlCeCommand() { }
		public SqlCeCommand(string commandText) { CommandText = commandText; }
		public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText) { Connection = connection; }
		public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

		public override string CommandText { get { return commandText; } set { commandText = value ?? ""; } }
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;
		public new SqlCeConnection Connection { get; set; }
		public new SqlCeTransaction Transaction { get; set; }
		public new SqlCeParameterCollection Parameters { get { return parameters; } }
		protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlCeConnection)value; } }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }

		public new SqlCeParameter CreateParameter() { return new SqlCeParameter(); }
		protected override DbParameter CreateDbParameter() { return CreateParameter(); }

		public override void Cancel() { }
		/// <summary>
		/// Only checks for a connection: unlike SQL Server CE, nothing is compiled ahead, and each
		/// execute builds a new SQLite command from the text.
		/// </summary>
		public override void Prepare()
		{
			if (Connection == null) throw new InvalidOperationException("The command has no connection.");
		}

		public override int ExecuteNonQuery()
		{
			using (var command = Build()) return command.ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			using (var reader = ExecuteReader())
				return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
		}

		public new SqlCeDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
		public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) { return (SqlCeDataReader)ExecuteDbDataReader(behavior); }

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			var command = Build();
			// Only the CloseConnection flag is passed to SQLite. SingleRow, SchemaOnly, KeyInfo
			// and the other behaviors are dropped, so the statement is run and its full result
			// read.
			return new SqlCeDataReader(command, command.ExecuteReader(behavior & CommandBehavior.CloseConnection));
		}

		/// <summary>The SQLite command: the text rewritten, the parameters bound, the open transaction joined.</summary>
		private SqliteCommand Build()
		{
			if (Connection == null || Connection.Inner == null) throw new InvalidOperationException("The command has no connection.");
			if (Connection.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open connection. The current state is closed.");
			// SQL Server CE can open a table directly with TableDirect; this stub throws instead,
			// while a StoredProcedure command is read as the whole table named by its text.
			if (CommandType == CommandType.TableDirect) throw new NotSupportedException("TableDirect");
			var positional = new List<string>();
			var command = Connection.Inner.CreateCommand();
			command.CommandText = SqlCeDialect.ToSqlite(CommandType == CommandType.StoredProcedure ? "SELECT * FROM [" + commandText + "]" : commandText, positional);
			command.CommandTimeout = CommandTimeout;
			var transaction = Transaction ?? Connection.CurrentTransaction;
			if (transaction != null) command.Transaction = transaction.Inner;
			for (int i = 0; i < parameters.Count; i++)
			{
				var name = i < positional.Count ? positional[i] : "@" + SqlCeParameterCollection.Bare(parameters[i].ParameterName);
				if (i >= positional.Count && positional.Count > 0) continue;
				command.Parameters.Add(new SqliteParameter(name, parameters[i].SqliteValue()));
			}
			return command;
		}

		protected override void Dispose(bool disposing) { base.Dispose(disposing); }
	}

	/// <summary>Rewrites the SQL Server CE forms the project uses into SQLite.</summary>
	internal static class SqlCeDialect
	{
		private static readonly Regex top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(\(\s*[^)]+\)|\d+)\s*", RegexOptions.IgnoreCase);
		private static readonly Regex getDate = new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex dateLiteral = new Regex(@"^'(\d{4})-(\d{1,2})-(\d{1,2})'$");

		public static string ToSqlite(string sql, List<string> positional)
		{
			// Outside string literals: '?' becomes a named parameter, GETDATE() the local time.
			var text = new StringBuilder();
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				if (c == '\'')
				{
					int end = i + 1;
					while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
						end += sql[end] == '\'' ? 2 : 1;
					var literal = sql.Substring(i, Math.Min(end + 1, sql.Length) - i);
					// SQL Server reads '2024-3-5' as a date; SQLite compares text, so pad it.
					var date = dateLiteral.Match(literal);
					if (date.Success)
						literal = string.Format("'{0}-{1:00}-{2:00}'", date.Groups[1].Value, int.Parse(date.Groups[2].Value), int.Parse(date.Groups[3].Value));
					text.Append(literal);
					i = end + 1;
				}
				else if (c == '?')
				{
					var name = "@__p" + positional.Count;
					positional.Add(name);
					text.Append(name);
					i++;
				}
				else
				{
					text.Append(c);
					i++;
				}
			}
			// GETDATE() becomes the local time as text in the form YYYY-MM-DD HH:MM:SS.SSS, so it
			// meets stored dates only as text, unlike the datetime value SQL Server CE gives.
			var result = getDate.Replace(text.ToString(), "strftime('%Y-%m-%d %H:%M:%f','now','localtime')");
			// Only a TOP right after the leading SELECT or SELECT DISTINCT is rewritten, and its
			// LIMIT goes at the very end: "SELECT TOP(5) a FROM t ORDER BY a;" matches "SELECT
			// TOP(5) ", the rest loses its trailing semicolon, and the result is "SELECT a FROM t
			// ORDER BY a LIMIT 5". A TOP anywhere else is passed on unchanged, and SQLite has no
			// TOP.
			var m = top.Match(result);
			if (m.Success)
			{
				var count = m.Groups[2].Value.Trim().TrimStart('(').TrimEnd(')');
				result = m.Groups[1].Value + result.Substring(m.Length).TrimEnd().TrimEnd(';') + " LIMIT " + count;
			}
			return result;
		}
	}

	/// <summary>Rows from SQLite, typed as SQL Server CE types its columns.</summary>
	public class SqlCeDataReader : DbDataReader
	{
		private readonly SqliteCommand command;
		private readonly SqliteDataReader inner;
		private readonly Type[] types;

		internal SqlCeDataReader(SqliteCommand command, SqliteDataReader inner)
		{
			this.command = command;
			this.inner = inner;
			types = Enumerable.Range(0, inner.FieldCount).Select(ColumnType).ToArray();
		}

		/// <summary>
		/// Types come from substrings of the declared column type, tested in this order, rather
		/// than from a real SQL Server CE schema: "bigint" is matched before "int", and any
		/// declared name containing "int" reads as int.
		/// </summary>
		private Type ColumnType(int ordinal)
		{
			var declared = (inner.GetDataTypeName(ordinal) ?? "").ToLowerInvariant();
			if (declared.Contains("bigint")) return typeof(long);
			if (declared.Contains("smallint")) return typeof(short);
			if (declared.Contains("tinyint")) return typeof(byte);
			if (declared.Contains("int")) return typeof(int);
			if (declared.Contains("date") || declared.Contains("time")) return typeof(DateTime);
			if (declared.Contains("char") || declared.Contains("text") || declared.Contains("clob")) return typeof(string);
			if (declared == "bit") return typeof(bool);
			if (declared.Contains("real") || declared.Contains("float") || declared.Contains("double")) return typeof(double);
			if (declared.Contains("numeric") || declared.Contains("decimal") || declared.Contains("money")) return typeof(decimal);
			if (declared.Contains("uniqueidentifier")) return typeof(Guid);
			if (declared.Contains("binary") || declared.Contains("image") || declared.Contains("blob")) return typeof(byte[]);
			var stored = inner.GetFieldType(ordinal);
			// Counts and other integer expressions: SQL Server CE gives int.
			return stored == typeof(long) ? typeof(int) : stored;
		}

		public override object GetValue(int ordinal)
		{
			var value = inner.GetValue(ordinal);
			if (value is DBNull) return value;
			var type = types[ordinal];
			if (type == typeof(DateTime) && value is string)
				return DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
			if (type == typeof(Guid)) return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
			if (type == typeof(bool)) return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
			if (type == typeof(string) || type == typeof(byte[])) return value is string || value is byte[] ? value : Convert.ToString(value, CultureInfo.InvariantCulture);
			if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			return value;
		}

		public override Type GetFieldType(int ordinal) { return types[ordinal]; }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }
		public override int Depth { get { return 0; } }
		public override bool Read() { return inner.Read(); }
		public override bool NextResult() { return inner.NextResult(); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < count; i++) values[i] = GetValue(i);
			return count;
		}

		public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
		public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

		public override DataTable GetSchemaTable()
		{
			var schema = inner.GetSchemaTable();
			if (schema != null && schema.Columns.Contains("DataType"))
				foreach (DataRow row in schema.Rows) row["DataType"] = types[(int)row["ColumnOrdinal"]];
			return schema;
		}

		public override void Close()
		{
			inner.Close();
			command.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}
	}

	public class SqlCeDataAdapter : DbDataAdapter
	{
		public SqlCeDataAdapter() { }
		public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }
		public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection) : this(new SqlCeCommand(selectCommandText, connection)) { }
		public SqlCeDataAdapter(string selectCommandText, string connectionString) : this(selectCommandText, new SqlCeConnection(connectionString)) { }

		public new SqlCeCommand SelectCommand { get { return (SqlCeCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
		public new SqlCeCommand InsertCommand { get { return (SqlCeCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
		public new SqlCeCommand UpdateCommand { get { return (SqlCeCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
		public new SqlCeCommand DeleteCommand { get { return (SqlCeCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }
	}
}
