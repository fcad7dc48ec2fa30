// Stand-in for the Jet OLE DB provider (Access .mdb files), which Mono lacks. A DbProviderFactory
// that each program's App.config registers under the invariant name "Jet": it serves the file
// named in "Data Source" as an SQLite database through Mono.Data.Sqlite, and turns the
// Access-only forms that the given SQL uses (DELETE * FROM, LEN() into SQLite's.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
	public sealed class JetFactory : DbProviderFactory
	{
		public static readonly JetFactory Instance = new JetFactory();

		public override DbConnection CreateConnection() => new JetConnection();
		public override DbCommand CreateCommand() => new JetCommand(new SqliteCommand());
		public override DbParameter CreateParameter() => new SqliteParameter();
		public override DbDataAdapter CreateDataAdapter() => new JetDataAdapter();
	}

	public sealed class JetDataAdapter : DbDataAdapter { }

	public sealed class JetConnection : DbConnection
	{
		internal readonly SqliteConnection Interna = new SqliteConnection();
		private string cadena = "";

		/// <summary>Keeps the Jet string; only its Data Source (a Windows path too) is used.</summary>
		public override string ConnectionString
		{
			get => cadena;
			set
			{
				cadena = value ?? "";
				var builder = new DbConnectionStringBuilder { ConnectionString = cadena };
				string archivo = builder.ContainsKey("Data Source") ? builder["Data Source"].ToString().Replace('\\', '/') : "";
				Interna.ConnectionString = "Data Source=" + archivo + ";Version=3;FailIfMissing=True";
			}
		}

		public override string Database => Interna.Database;
		public override string DataSource => Interna.DataSource;
		public override string ServerVersion => Interna.ServerVersion;
		public override ConnectionState State => Interna.State;
		public override void ChangeDatabase(string databaseName) => Interna.ChangeDatabase(databaseName);
		public override void Open() => Interna.Open();
		public override void Close() => Interna.Close();
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Interna.BeginTransaction(isolationLevel);
		protected override DbCommand CreateDbCommand() => new JetCommand(Interna.CreateCommand()) { Connection = this };
		protected override void Dispose(bool disposing)
		{
			if (disposing) Interna.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class JetCommand : DbCommand
	{
		private readonly SqliteCommand interno;
		private JetConnection conexion;

		internal JetCommand(SqliteCommand interno) { this.interno = interno; }

		/// <summary>Access SQL in, SQLite SQL out: DELETE * FROM and LEN( have other forms there.</summary>
		public static string Traduce(string sql)
		{
			sql = Regex.Replace(sql ?? "", @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
			return Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
		}

		public override string CommandText { get => interno.CommandText; set => interno.CommandText = Traduce(value); }
		public override int CommandTimeout { get => interno.CommandTimeout; set => interno.CommandTimeout = value; }
		public override CommandType CommandType { get => interno.CommandType; set => interno.CommandType = value; }
		public override bool DesignTimeVisible { get => interno.DesignTimeVisible; set => interno.DesignTimeVisible = value; }
		public override UpdateRowSource UpdatedRowSource { get => interno.UpdatedRowSource; set => interno.UpdatedRowSource = value; }
		protected override DbParameterCollection DbParameterCollection => interno.Parameters;
		protected override DbTransaction DbTransaction { get => interno.Transaction; set => interno.Transaction = (SqliteTransaction)value; }

		protected override DbConnection DbConnection
		{
			get => conexion;
			set
			{
				conexion = (JetConnection)value;
				interno.Connection = conexion?.Interna;
			}
		}

		public override void Cancel() => interno.Cancel();
		public override void Prepare() => interno.Prepare();
		protected override DbParameter CreateDbParameter() => interno.CreateParameter();
		private DbDataReader ultimo;

		/// <summary>As with Jet, a reader left open by this command ends when the command runs again.</summary>
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			if (ultimo != null && !ultimo.IsClosed) ultimo.Close();
			return ultimo = interno.ExecuteReader(behavior);
		}
		public override int ExecuteNonQuery() => interno.ExecuteNonQuery();
		public override object ExecuteScalar() => interno.ExecuteScalar();
	}
}
