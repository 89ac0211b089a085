/*
 * Runs pevpublica against seeded Funcionario and Parametros rows and a local SMTP server, then
 * checks the mails sent, which EvResult rows end up published and the NotifAG rows written. The
 * Parametros rows point the mail settings at the server's port and give the sender and company
 * name. Bodies waits for submitted work, polls for the expected count and reduces each mail to
 * address, subject and text body, sorted.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using GeneXus.Procedure;
using GeneXus.Programs;
using netDumbster.smtp;
using Xunit;

public class PevpublicaTests : IDisposable
{
	// The port parameter is N4.0, so the server listens on a port under 10000.
	readonly SimpleSmtpServer smtp = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(2526).Build();

	public PevpublicaTests( )
	{
		// One funcionario has both second names and the other has them blank, so the mails show
		// how names are joined.
		Db.Reset("INSERT INTO Funcionario (FunId,FunApe1,FunApe2,FunNom1,FunNom2,FunEmail) VALUES (10,'Perez','Gomez','Ana','Maria','ana@example.test'),(11,'Lopez','','Juan','','juan@example.test');"
			+"INSERT INTO Parametros VALUES ('VencDocP','ServSMTP',0,'127.0.0.1'),('VencDocP','Puerto',0,'"+smtp.Configuration.Port+"'),"
			+"('VencDocP','CorrRemite',0,'rrhh@example.test'),('General','Empresa',0,'XPTO S.A.');");
	}

	public void Dispose( )
	{
		// xUnit builds a new instance per test, so each test starts and stops its own server.
		smtp.Dispose();
	}

	string[] Bodies( int count )
	{
		// Mail may go out from submitted work, so that work is awaited before the received mail is
		// polled.
		GXProcedure.WaitSubmittedWork();
		// At most 50 waits of 100 ms, about five seconds; with count 0 there is no wait.
		for ( int i = 0; i < 50 && smtp.ReceivedEmailCount < count; i++ )
			Thread.Sleep(100);
		// The raw message is parsed to get the decoded text body, and TrimEnd drops trailing line
		// breaks.
		return smtp.ReceivedEmail.Select(m => m.ToAddresses[0].Address+" "+m.Subject+": "+MimeKit.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(m.Data))).TextBody.TrimEnd()).OrderBy(b => b).ToArray();
	}

	[Fact]
	public void PublishingMailsAndNotifiesTheEvaluadoAndCommits( )
	{
		Db.Exec("INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId,EVCFunId) VALUES (1,10,3,20,0),(1,10,4,20,0),(1,11,3,20,0);");
		// With estado "0" only the row matching both evaluado 10 and cargo 3 becomes published,
		// and one mail and one Evaluado notification go to funcionario 10.
		new pevpublica().execute(1, 3, 10, 20, 0, "", "", true, "0");
		Assert.Equal(new[] {"ana@example.test Evaluacion Pendiente: Estimado/a Perez Gomez, Ana Maria:\n\nTiene evaluaciones de desempeño publicadas pendientes para visualizar.\n\nXPTO S.A."}, Bodies(1));
		Assert.Equal(new[] {"10|3|1", "10|4|0", "11|3|0"}, Db.Rows("SELECT EvOFunId, EvOCarId, EvFunPubli+0 FROM EvResult ORDER BY 1, 2").ToArray());
		Assert.Equal(new[] {"10|Evaluado"}, Db.Rows("SELECT NotiFunId, NotiTipo FROM NotifAG").ToArray());
	}

	[Fact]
	public void EachEstadoSelectsItsOwnResults( )
	{
		// All three rows start published; estados "1" and "3" keep only cargo 3 published, and "2"
		// keeps 4 and 5.
		foreach ( var c in new[] {new {Estado = "1", Published = "3"}, new {Estado = "3", Published = "3"}, new {Estado = "2", Published = "4,5"}} )
		{
			// The table is refilled on each round, so the rounds do not affect one another.
			Db.Exec("DELETE FROM EvResult; INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId,EVCFunId,EvFunPubli) VALUES (1,10,3,20,0,1),(1,10,4,20,0,1),(1,10,5,20,0,1);");
			new pevpublica().execute(1, 3, 10, 20, 0, "", "", false, c.Estado);
			Assert.Equal(c.Published, string.Join(",", Db.Rows("SELECT EvOCarId FROM EvResult WHERE EvFunPubli ORDER BY 1")));
		}
		// None of the three calls made with false sent a mail.
		Assert.Empty(Bodies(0));
	}

	[Fact]
	public void TheTemplateTakesThePlaceOfTheDefaultBodyInEachMail( )
	{
		// The template carries %NOMFUN% and %EMP%, which become the funcionario's name and the
		// company parameter.
		Db.Exec("INSERT INTO Parametros VALUES ('PlanCoEvdo','PlanEvldo',0,'Hola %NOMFUN%, de %EMP%');"
			+"INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId,EVCFunId) VALUES (1,11,3,20,0),(1,11,4,20,0);");
		// Cargo 9 matches neither row, yet each of evaluado 11's two rows gets a mail.
		new pevpublica().execute(1, 9, 11, 20, 0, "", "", true, "1");
		Assert.Equal(Enumerable.Repeat("juan@example.test Evaluacion Pendiente: Hola Lopez, Juan, de XPTO S.A.", 2), Bodies(2));
	}
}
