/*
 * Gives the tests one shared MySQL database: Reset empties each listed table and runs optional
 * inserts, Exec runs statements, and Rows reads a query back as strings. Every call opens and
 * closes its own connection, and test parallelization is off for the assembly, so tests sharing
 * these tables never interleave.
 */
using System.Collections.Generic;
using System.Configuration;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The test database, reached with the connection setting that the procedures read.
static class Db
{
	static readonly string connectionString = ConfigurationManager.ConnectionStrings["Default"].ConnectionString;
	static readonly string[] tables = {"Evaluaci", "EvResult", "EvObjRes", "EvResulC", "EvResCnd", "EvComNec", "EvSegReu", "NotifAG", "Funcionario", "Parametros", "Cargo"};

	public static void Reset( string inserts = "" )
	{
		// Deletes and inserts go in one batch, so {"A","B"} with inserts "X;" runs "DELETE FROM
		// A;DELETE FROM B;X;". With no inserts the tables are only emptied.
		Exec(string.Join("", System.Array.ConvertAll(tables, t => "DELETE FROM "+t+";"))+inserts);
	}

	public static void Exec( string sql )
	{
		using ( MySqlConnection c = Open() )
			new MySqlCommand(sql, c).ExecuteNonQuery();
	}

	// The rows of a query, each as its columns joined by '|'.
	public static List<string> Rows( string sql )
	{
		List<string> rows = new List<string>();
		using ( MySqlConnection c = Open() )
		using ( MySqlDataReader r = new MySqlCommand(sql, c).ExecuteReader() )
			while ( r.Read() )
			{
				object[] v = new object[r.FieldCount];
				r.GetValues(v);
				// A NULL column comes back as DBNull, whose text is empty, so it shows as nothing
				// between two bars.
				rows.Add(string.Join("|", v));
			}
		return rows;
	}

	static MySqlConnection Open( )
	{
		MySqlConnection c = new MySqlConnection(connectionString);
		// The caller owns the open connection and disposes it with using.
		c.Open();
		return c;
	}
}
