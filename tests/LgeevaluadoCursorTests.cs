/*
 * Drives the cursors of lgeevaluado__default directly through a DataStoreProvider against seeded
 * rows. It checks what the reading cursors put into their buffers and what the writing cursors
 * leave in the tables after a commit. The constructor resets the tables, loads the data stores
 * into a fresh context and builds the provider, and Dispose closes that context's connections.
 * Read walks a cursor until status 101 and closes it, while Results sets cursor 1's dynamic
 * parameters before executing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

public class LgeevaluadoCursorTests : IDisposable
{
	readonly GxContext context = new GxContext();
	/// <summary>
	/// Cursor 0's buffers; its second one receives the second column of the Evaluaci row, 2 in the
	/// seed.
	/// </summary>
	readonly object[] method = {new int[1], new short[1]};
	/// <summary>
	/// Result builds 26 one-element arrays: five, then six strings, then fifteen more, so index 12
	/// is the decimal buffer and 16 a bool one. results and locked each get their own set, so
	/// cursors 1 and 2 never write into the same arrays.
	/// </summary>
	readonly object[] results = Result();
	readonly object[] locked = Result();
	readonly DataStoreProvider pr;

	// The buffers that lgeevaluado hands in for one EvResult row, in the order of its getResults.
	static object[] Result( ) => new object[] {new int[1], new short[1], new int[1], new int[1], new DateTime[1]}
		.Concat(Enumerable.Range(0, 6).Select(i => new string[1]))
		.Concat(new object[] {new short[1], new decimal[1], new short[1], new string[1], new short[1], new bool[1], new DateTime[1], new string[1], new int[1], new bool[1], new bool[1], new string[1], new bool[1], new short[1], new bool[1]}).ToArray();

	public LgeevaluadoCursorTests( )
	{
		// Three EvResult rows share EvId 1, and only key (1,10,3,20) has a row in each of the five
		// child tables.
		Db.Reset("INSERT INTO Evaluaci VALUES (1,2); INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId,EvCalifAEv,EEGId1) VALUES (1,10,3,20,7.5,NULL),(1,10,3,21,8,NULL),(1,10,4,20,9,NULL);"
			+"INSERT INTO EvObjRes VALUES (1,10,3,20); INSERT INTO EvResulC VALUES (1,10,3,20); INSERT INTO EvResCnd VALUES (1,10,3,20); INSERT INTO EvComNec VALUES (1,10,3,20); INSERT INTO EvSegReu VALUES (1,10,3,20);");
		DataStoreUtil.LoadDataStores(context);
		// Twelve buffer sets, one per cursor 0 to 11; only cursors 0 to 2 read, so the other nine
		// get empty arrays.
		pr = new DataStoreProvider(context, new lgeevaluado__default(), new[] {method, results, locked}.Concat(Enumerable.Repeat(new object[0], 9)).ToArray());
	}

	public void Dispose( )
	{
		context.CloseConnections();
	}

	List<string> Read( int cursor, object[] buf )
	{
		List<string> rows = new List<string>();
		// execute already leaves the first row in the buffers, so the row is taken before the
		// first readNext.
		for ( ; pr.getStatus(cursor) != 101; pr.readNext(cursor) )
			rows.Add(string.Join("|", buf.Take(4).Select(b => ((Array)b).GetValue(0))));
		pr.close(cursor);
		return rows;
	}

	void Results( int evRFunId )
	{
		// The asserts show that 0 here yields every evaluator for the key, and a nonzero value
		// only that one.
		pr.dynParam(1, new object[] {new object[] {evRFunId, 0, 1, 10, (short)3, 0, 0, (short)0}});
		pr.execute(1, new object[] {1, 10, (short)3, evRFunId});
	}

	[Fact]
	public void CursorsReadLockUpdateInsertAndDeleteResults( )
	{
		pr.execute(0, new object[] {1});
		Assert.Equal(2, ((short[])method[1])[0]);
		pr.close(0);
		// Cursor 2 reads the single row with the full key into locked.
		pr.execute(2, new object[] {1, 10, (short)3, 20});
		Assert.Equal(new[] {"20|3|10|1"}, Read(2, locked));
		// Cursor 3 takes the new column values first and the key last; the rating 6.25, flag 1 and
		// "S" reappear in the first expected row.
		pr.execute(3, new object[] {new DateTime(2026, 1, 2), "r", "o", "f", "d", "re", "fe", (short)5, 6.25m, (short)1, "pf", null, new DateTime(2026, 1, 2, 10, 0, 0), "jg", null, true, "S", null, 1, 10, (short)3, 20});
		// Cursor 4 takes the key first and adds row (1,30,3,20), whose EVCFunId 40 ends the second
		// expected row.
		pr.execute(4, new object[] {1, 30, (short)3, 20, "r", "o", new DateTime(2026, 1, 3), "f", "d", "re", (short)5, 6.5m, "fe", (short)0, "pf", (short)2, new DateTime(2026, 1, 3), "jg", 40, false, null, (short)1});
		// Cursors 6 and 11 remove the two other seeded EvResult rows, leaving only the updated one
		// and the new one.
		pr.execute(6, new object[] {1, 10, (short)4, 20});
		pr.execute(11, new object[] {1, 10, (short)3, 21});
		// These five cursors delete the child rows of (1,10,3,20), one table each, which is why
		// the count below is 0.
		foreach ( int cursor in new[] {5, 7, 8, 9, 10} )
			pr.execute(cursor, new object[] {1, 10, (short)3, 20});
		// Db reads through its own connection, so the checks that follow come after the commit.
		context.CommitDataStores("test", pr);
		// ORDER BY 2 sorts by EvOFunId, 10 before 30, and EvFunPubli+0 turns the bit into a digit.
		Assert.Equal(new[] {"1|10|3|20|2026-01-02|6.25|1|S|", "1|30|3|20|2026-01-03|6.50|0||40"},
			Db.Rows("SELECT EvId, EvOFunId, EvOCarId, EvRFunId, DATE_FORMAT(EvFec,'%Y-%m-%d'), EvCalifAEv, EvFunPubli+0, IFNULL(EvPermEdic,''), IFNULL(EVCFunId,'') FROM EvResult ORDER BY 2").ToArray());
		Assert.Equal("0", Db.Rows("SELECT (SELECT COUNT(*) FROM EvObjRes)+(SELECT COUNT(*) FROM EvResulC)+(SELECT COUNT(*) FROM EvResCnd)+(SELECT COUNT(*) FROM EvComNec)+(SELECT COUNT(*) FROM EvSegReu)")[0]);
	}

	[Fact]
	public void ResultsOfAnEvaluadoTakeEveryEvaluadorWhereNoneIsGiven( )
	{
		Results(0);
		// Both evaluators under (1,10,3) come back, while the (1,10,4) row does not; the sort
		// removes any dependence on cursor order.
		Assert.Equal(new[] {"20|3|10|1", "21|3|10|1"}, Read(1, results).OrderBy(r => r));
		Results(21);
		Assert.Equal(new[] {"21|3|10|1"}, Read(1, results));
		Assert.True(((bool[])results[16])[0]);
		// These buffers hold the row of evaluator 21, whose seeded rating is 8.
		Assert.Equal(8m, ((decimal[])results[12])[0]);
	}
}
