/*
 * Checks single procedures: the application folder, the publish flag of one EvResult key, and the
 * NotifAG rows pinsertnotifag writes. The last runs both on its own, committing itself, and inside
 * a caller's context, where nothing lands until that caller commits.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

public class ProcedureTests
{
	[Fact]
	public void GetPathApplicationGivesTheApplicationFolder( )
	{
		string path;
		new getpathapplication().execute(out path);
		Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, path);
	}

	[Fact]
	public void GetEvPublicarReadsTheFlagOfTheMatchingResultOnly( )
	{
		Db.Reset("INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId,EvFunPubli) VALUES (1,10,3,20,1),(1,10,3,21,0);");
		// Only the exact key with flag 1 gives true; a flag of 0 or a key with no row gives false.
		Assert.True(new getevpublicar().executeUdp(1, 10, 3, 20));
		Assert.False(new getevpublicar().executeUdp(1, 10, 3, 21));
		Assert.False(new getevpublicar().executeUdp(1, 10, 4, 20));
	}

	[Fact]
	public void PInsertNotifAGNotifiesOneEvaluadoAndCommits( )
	{
		Db.Reset();
		GXBaseCollection<SdtMessages_Message> messages;
		new pinsertnotifag().execute(1, 10, 20, out messages);
		new pinsertnotifag().execute(1, 30, 30, out messages);
		// NotiFecha = CURDATE() yields 1 for a row dated today, so the date is checked without
		// fixing it; the same funcionario as evaluado and evaluator gives AutoEva.
		Assert.Equal(new[] {
			"10|1|Evaluado|Tiene evaluaciones pendientes para visualizar|P",
			"30|1|AutoEva|Tiene una Autoevaluacion pendiente|P"},
			Db.Rows("SELECT NotiFunId, NotiFecha = CURDATE(), NotiTipo, NotiDesc, NotiEstado FROM NotifAG ORDER BY NotiId").ToArray());
	}

	[Fact]
	public void PInsertNotifAGWithoutEvaluadoNotifiesEachPairAndLeavesTheCommitToItsCaller( )
	{
		Db.Reset("INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId) VALUES (1,10,3,20),(1,10,4,20),(1,20,4,20),(2,30,3,40);");
		GXBaseCollection<SdtMessages_Message> messages;
		new pinsertnotifag().execute(1, 0, 0, out messages);
		// Without a caller's commit nothing is written.
		Assert.Empty(Db.Rows("SELECT * FROM NotifAG"));
		GxContext context = new GxContext();
		DataStoreUtil.LoadDataStores(context);
		new pinsertnotifag(context).execute(1, 0, 0, out messages);
		context.CommitDataStores("test", null);
		context.CloseConnections();
		// EvId 1 has pairs (10,20) twice and (20,20) once, so evaluator 20 gets one Evaluador and
		// one AutoEva notice; the EvId 2 row adds nothing.
		Assert.Equal(new[] {"20|Evaluador", "20|AutoEva"}, Db.Rows("SELECT NotiFunId, NotiTipo FROM NotifAG ORDER BY NotiId").ToArray());
	}
}
