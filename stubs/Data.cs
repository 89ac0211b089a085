// Stand-in for the GeneXus .NET runtime: data stores and cursors, run on MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier;
using MySqlConnector;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		SmartCacheProvider SmartCacheProvider { get; }
	}

	public class SmartCacheProvider
	{
		// The stand-in keeps no query cache, so an update has nothing to invalidate.
		public void SetUpdated( string table )
		{
		}
	}

	public class GxDataStore : IGxDataStore
	{
		readonly string connectionString;
		MySqlConnection connection;
		MySqlTransaction transaction;

		public GxDataStore( string connectionString )
		{
			this.connectionString = connectionString;
		}

		public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();

		internal MySqlCommand Command( string sql )
		{
			if ( connection == null )
			{
				connection = new MySqlConnection(connectionString);
				connection.Open();
			}
			if ( transaction == null )
				transaction = connection.BeginTransaction();
			return new MySqlCommand(sql, connection, transaction);
		}

		internal void Commit( )
		{
			transaction?.Commit();
			transaction = null;
		}

		internal void Close( )
		{
			transaction?.Dispose();
			transaction = null;
			connection?.Dispose();
			connection = null;
		}
	}

	public enum GXType { Int16, Int32, Decimal, Boolean, Char, LongVarChar, Date, DateTime }

	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1, GX_MASKLOOPNOMASK = 2 }

	public enum GxCacheFrequency { OFF }

	public interface IFieldGetter
	{
		int getInt( int id );
		short getShort( int id );
		bool getBool( int id );
		decimal getDecimal( int id );
		DateTime getGXDate( int id );
		DateTime getGXDateTime( int id );
		string getLongVarchar( int id );
		string getString( int id, int size );
		bool wasNull( int id );
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// The data stores the generated objects name, with their connection strings from the host's configuration,
		// read once: under Mono, once a web request has run, the configuration is the web's.
		static readonly Dictionary<string, string> settings = new[] {"Default", "Master", "TELLAVIO_MASTER"}
			.ToDictionary(name => name, name => ConfigurationManager.ConnectionStrings[name]?.ConnectionString);

		public static void LoadDataStores( IGxContext context )
		{
			foreach ( KeyValuePair<string, string> setting in settings )
				((GxContext)context).AddDataStore(setting.Key, new GxDataStore(setting.Value));
		}
	}

	public class ParDef
	{
		public readonly string Name;

		/// <summary>
		/// This stub keeps only the parameter's name and ignores its type, length and decimals. The
		/// GeneXus ParDef keeps all of them to type the database parameter.
		/// </summary>
		public ParDef( string name, GXType type, int length, int decimals )
		{
			Name = name;
		}

		public bool Nullable { get; set; }
	}

	public class CursorDef
	{
		internal readonly string Stmt;
		internal readonly Object[] Parms;

		/// <summary>
		/// This stub drops every argument except the statement and the parameters. The GeneXus
		/// CursorDef keeps them, among them the block size, the cache frequency and the for-update
		/// flag.
		/// </summary>
		public CursorDef( string name, string stmt, bool hasNested, GxErrorMask mask, bool hold, IDataStoreHelper helper, Object[] parms, int blockSize, GxCacheFrequency cache, bool isForUpdate, bool fetchOne ) : this(name, stmt, mask, parms)
		{
		}

		public CursorDef( string name, string stmt, bool hasNested, GxErrorMask mask, IDataStoreHelper helper, bool isForUpdate, bool fetchOne, bool hold ) : this(name, stmt, mask, null)
		{
		}

		public CursorDef( string name, string stmt, GxErrorMask mask ) : this(name, stmt, mask, null)
		{
		}

		public CursorDef( string name, string stmt, GxErrorMask mask, Object[] parms )
		{
			Stmt = stmt;
			Parms = parms;
		}
	}

	public interface ICursor
	{
	}

	public abstract class Cursor : ICursor
	{
		readonly CursorDef def;
		string dynStmt;
		short[] dynOmitted;
		internal int Status = 101;

		protected Cursor( CursorDef def )
		{
			this.def = def;
		}

		internal void SetDynamic( string stmt, short[] omitted )
		{
			dynStmt = stmt;
			dynOmitted = omitted;
		}

		// SQL Server forms that MariaDB lacks, and the OF table of FOR UPDATE, are rewritten; the rest runs as written.
		internal static string ToMariaDb( string sql )
		{
			bool updlock = sql.Contains("WITH (UPDLOCK)");
			sql = Regex.Replace(sql, @"\[(\w+)\]", "`$1`");
			sql = Regex.Replace(sql, @" WITH \((NOLOCK|UPDLOCK)\)| TOP\(100\) PERCENT", "");
			sql = Regex.Replace(sql, @"FOR UPDATE OF `\w+`", "FOR UPDATE");
			return updlock ? sql + " FOR UPDATE" : sql;
		}

		internal MySqlCommand Command( GxDataStore ds, Object[] parms )
		{
			MySqlCommand cmd = ds.Command(ToMariaDb(dynStmt ?? def.Stmt));
			for ( int i = 0; i < parms.Length; i++ )
			{
				if ( dynOmitted != null && dynOmitted[i] == 1 )
					continue;
				MySqlParameter p = new MySqlParameter { Value = parms[i] ?? DBNull.Value };
				if ( def.Parms != null )
					p.ParameterName = ((ParDef)def.Parms[i]).Name;
				cmd.Parameters.Add(p);
			}
			return cmd;
		}

		internal abstract void Execute( GxDataStore ds, Object[] parms );
		internal virtual bool Next( ) => false;
		internal virtual IFieldGetter Row => null;
	}

	public class ForEachCursor : Cursor
	{
		readonly List<Object[]> rows = new List<Object[]>();
		int pos;

		public ForEachCursor( CursorDef def ) : base(def)
		{
		}

		// Reads every row on execute, so that the loop body may run other statements on the same connection.
		internal override void Execute( GxDataStore ds, Object[] parms )
		{
			rows.Clear();
			using ( MySqlCommand cmd = Command(ds, parms) )
			using ( MySqlDataReader rdr = cmd.ExecuteReader() )
			{
				while ( rdr.Read() )
				{
					Object[] row = new Object[rdr.FieldCount];
					rdr.GetValues(row);
					rows.Add(row);
				}
			}
			pos = 0;
			Status = rows.Count > 0 ? 0 : 101;
		}

		internal override bool Next( )
		{
			pos++;
			Status = pos < rows.Count ? 0 : 101;
			return Status == 0;
		}

		internal override IFieldGetter Row => new FieldGetter(rows[pos]);
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base(def)
		{
		}

		internal override void Execute( GxDataStore ds, Object[] parms )
		{
			using ( MySqlCommand cmd = Command(ds, parms) )
				cmd.ExecuteNonQuery();
			Status = 0;
		}
	}

	class FieldGetter : IFieldGetter
	{
		readonly Object[] row;

		internal FieldGetter( Object[] row )
		{
			this.row = row;
		}

		public bool wasNull( int id ) => row[id-1] is DBNull;
		public int getInt( int id ) => wasNull(id) ? 0 : Convert.ToInt32(row[id-1]);
		public short getShort( int id ) => wasNull(id) ? (short)0 : Convert.ToInt16(row[id-1]);
		public bool getBool( int id ) => !wasNull(id) && Convert.ToBoolean(row[id-1]);
		public decimal getDecimal( int id ) => wasNull(id) ? 0 : Convert.ToDecimal(row[id-1]);
		public DateTime getGXDateTime( int id ) => wasNull(id) ? DateTime.MinValue : Convert.ToDateTime(row[id-1]);
		public DateTime getGXDate( int id ) => getGXDateTime(id).Date;
		public string getLongVarchar( int id ) => wasNull(id) ? "" : Convert.ToString(row[id-1]);
		public string getString( int id, int size ) => getLongVarchar(id).PadRight(size);
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		string getDataStoreName( );
		Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
	}

	public abstract class DataStoreHelperBase
	{
		public virtual string getDataStoreName( )
		{
			return "Default";
		}

		public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
		{
			return null;
		}

		protected void AddWhere( StringBuilder sWhereString, string condition )
		{
			sWhereString.Append(sWhereString.Length == 0 ? " WHERE " : " and ").Append(condition);
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, Object[] parms );
		void dynParam( int cursor, Object[] parms );
		short getStatus( int cursor );
		void readNext( int cursor );
		void close( int cursor );
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Object[][] buffers;
		readonly ICursor[] cursors;
		internal readonly GxDataStore ds;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			ds = (GxDataStore)context.GetDataStore(helper.getDataStoreName());
		}

		Cursor cursor( int i ) => (Cursor)cursors[i];

		public void execute( int i, Object[] parms )
		{
			cursor(i).Execute(ds, parms);
			fill(i);
		}

		public void dynParam( int i, Object[] parms )
		{
			Object[] stmt = helper.getDynamicStatement(i, context, (Object[])parms[0]);
			if ( stmt != null )
				cursor(i).SetDynamic((string)stmt[0], (short[])stmt[1]);
		}

		public short getStatus( int i ) => (short)cursor(i).Status;

		public void readNext( int i )
		{
			if ( cursor(i).Next() )
				fill(i);
		}

		/// <summary>
		/// Here close only sets the status to 101, since ForEachCursor already read every row on
		/// execute. The GeneXus provider closes the cursor and its reader.
		/// </summary>
		public void close( int i )
		{
			cursor(i).Status = 101;
		}

		void fill( int i )
		{
			if ( cursor(i).Status == 0 && cursor(i).Row != null )
				helper.getResults(i, cursor(i).Row, buffers[i]);
		}

		internal DateTime ServerNow( )
		{
			using ( MySqlCommand cmd = ds.Command("SELECT NOW()") )
				return Convert.ToDateTime(cmd.ExecuteScalar());
		}
	}
}
