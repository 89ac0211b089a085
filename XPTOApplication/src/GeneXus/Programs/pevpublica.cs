/*
 * Sets the publish flag on rows of the EvResult table for one evaluation and, when publishing,
 * emails the evaluated staff member and records a notification. execute (synchronous) or
 * executeSubmit (queued on the thread pool) copies the nine arguments into fields, initialize
 * builds the row buffers and the data store provider, and executePrivate runs the rest.
 * executePrivate loads the global SDT and the mail settings, then picks one of four routines from
 * the Estado string. Each routine walks a locking SELECT cursor, builds the message for each row
 * through S122, and runs the paired UPDATE cursor on that row. cleanup then commits the Default
 * data store and ends the run.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs
{
	/// <summary>
	/// Procedure object that holds all state for one run in its fields, so an instance serves a
	/// single call.
	/// </summary>
	public class pevpublica : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores, and IsMain = true
		/// makes cleanup close the connections this instance opened.
		/// </summary>
		public pevpublica( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		/// <summary>
		/// Nested entry: reuses the caller's context and its open data stores, and IsMain = false
		/// leaves closing the connections to the caller.
		/// </summary>
		public pevpublica( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Runs on the calling thread; initialize must run before executePrivate because it creates
		/// the buffers and pr_default that the cursor routines read.
		/// </summary>
		public void execute( int aP0_EvId ,
							 short aP1_EvOCarId ,
							 int aP2_EvOFunId ,
							 int aP3_EvRFunId ,
							 int aP4_EvCFunId ,
							 string aP5_postulados ,
							 string aP6_ObsEvaluado ,
							 bool aP7_EvFunPublicar ,
							 string aP8_Estado )
		{
			this.A1265EvId = aP0_EvId;
			this.AV9EvOCarId = aP1_EvOCarId;
			this.AV10EvOFunId = aP2_EvOFunId;
			this.AV11EvRFunId = aP3_EvRFunId;
			this.AV8EvCFunId = aP4_EvCFunId;
			this.AV13postulados = aP5_postulados;
			this.AV12ObsEvaluado = aP6_ObsEvaluado;
			this.AV14EvFunPublicar = aP7_EvFunPublicar;
			this.AV15Estado = aP8_Estado;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Returns at once: a fresh instance with its own context gets the arguments and the
		/// caller's submit settings, and the work runs on a thread-pool thread.
		/// </summary>
		public void executeSubmit( int aP0_EvId ,
								   short aP1_EvOCarId ,
								   int aP2_EvOFunId ,
								   int aP3_EvRFunId ,
								   int aP4_EvCFunId ,
								   string aP5_postulados ,
								   string aP6_ObsEvaluado ,
								   bool aP7_EvFunPublicar ,
								   string aP8_Estado )
		{
			pevpublica objpevpublica;
			objpevpublica = new pevpublica();
			objpevpublica.A1265EvId = aP0_EvId;
			objpevpublica.AV9EvOCarId = aP1_EvOCarId;
			objpevpublica.AV10EvOFunId = aP2_EvOFunId;
			objpevpublica.AV11EvRFunId = aP3_EvRFunId;
			objpevpublica.AV8EvCFunId = aP4_EvCFunId;
			objpevpublica.AV13postulados = aP5_postulados;
			objpevpublica.AV12ObsEvaluado = aP6_ObsEvaluado;
			objpevpublica.AV14EvFunPublicar = aP7_EvFunPublicar;
			objpevpublica.AV15Estado = aP8_Estado;
			objpevpublica.context.SetSubmitInitialConfig(context);
			objpevpublica.initialize();
			// PropagateCulture wraps the callback so the worker thread carries the caller's
			// culture; the new instance is the state object handed to executePrivateCatch.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpevpublica);
		}

		/// <summary>
		/// Thread-pool callback; stateInfo is always the pevpublica instance queued by
		/// executeSubmit.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pevpublica)stateInfo).executePrivate();
			}
			catch(Exception e)
			{
				// The exception is written to the event log under "Design" before being rethrown,
				// because nothing else on this worker thread records it.
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// Order matters: the global SDT supplies the company name that S122 substitutes, and S161
		/// fills the mail settings that every routine passes to enviarcorreo, so both run before
		/// the Estado branch.
		/// </summary>
		private void executePrivate( )
		{
			new get_sdtglobal(context ).execute( out  AV17SdtGlobal) ;
			/* Execute user subroutine: 'LEERPARAMETROS' */
			S161 ();
			// returnInSub is a shared flag that a routine sets to ask for an early stop; every
			// stop still goes through cleanup so the commit and exit happen.
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// Estado is compared as text: "3" runs S141, "2" runs S131, "1" runs S111, and any
			// other value, including an empty string, runs S151.
			if ( StringUtil.StrCmp(AV15Estado, "3") == 0 )
			{
				/* Execute user subroutine: 'ANULARARESULTADO' */
				S141 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(AV15Estado, "2") == 0 )
				{
					/* Execute user subroutine: 'REEMPLAZARRESULTADO' */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
				else
				{
					if ( StringUtil.StrCmp(AV15Estado, "1") == 0 )
					{
						/* Execute user subroutine: 'PONERRESULTADOENCERO' */
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
					else
					{
						/* Execute user subroutine: 'CARGARRESULTADO' */
						S151 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Walks the rows selected by cursor 0, whose WHERE clause filters EvOCarId with
		/// FIND_IN_SET. Each row gets EvFunPubli set to the caller's publish flag through update
		/// cursor 1.
		/// </summary>
		protected void S111( )
		{
			/* 'PONERRESULTADOENCERO' Routine */
			returnInSub = false;
			// Hands the filter values and the current row attributes to the cursor before it is
			// opened, so the provider can shape the query from them.
			pr_default.dynParam(0, new Object[]{ new Object[]{AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId, AV13postulados, AV12ObsEvaluado, A1277EvOCarId, A1273EvOFunId, A1274EvRFunId, A1452EVCFunId, A1425EvPostulad, A1280EvOObs, A1295EvCalifAEv, A1265EvId}, new int[]{2, 3, 3, 3, 2, 3, 3, 3, 10, 2, 9, 3}});
			// Opens the SELECT with EvId, EvOCarId, EvOFunId, EvRFunId and EVCFunId as its
			// parameters; the rows are read FOR UPDATE, so they stay locked until cleanup commits.
			pr_default.execute(0, new Object[] {A1265EvId, AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId});
			// Reads until the cursor reports status 101, the end-of-data code; with no matching
			// row the body never runs and nothing is updated or sent.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1280EvOObs = P00CT2_A1280EvOObs[0];
				A1425EvPostulad = P00CT2_A1425EvPostulad[0];
				A1452EVCFunId = P00CT2_A1452EVCFunId[0];
				n1452EVCFunId = P00CT2_n1452EVCFunId[0];
				A1274EvRFunId = P00CT2_A1274EvRFunId[0];
				A1273EvOFunId = P00CT2_A1273EvOFunId[0];
				A1277EvOCarId = P00CT2_A1277EvOCarId[0];
				A1295EvCalifAEv = P00CT2_A1295EvCalifAEv[0];
				A1459EvFunPubli = P00CT2_A1459EvFunPubli[0];
				// The value read from the row is replaced at once: the stored flag becomes
				// whatever the caller passed, true or false.
				A1459EvFunPubli = AV14EvFunPublicar;
				// Mail and notification happen only when publishing; with false, the row is still
				// updated so that the flag is cleared.
				if ( AV14EvFunPublicar )
				{
					/* Execute user subroutine: 'CUERPOMENSAJEEVALUADO' */
					S122 ();
					if ( returnInSub )
					{
						pr_default.close(0);
						returnInSub = true;
						if (true) return;
					}
					// enviarcorreo reports back through the out parameter GXt_int1, whose value is
					// not read afterwards.
					GXt_int1 = (long)(AV32Error);
					// Sends from the CorrRemite address to the e-mail S122 looked up, with the
					// server settings from S161, the fixed subject and the body S122 built for
					// this row.
					new enviarcorreo(context ).executeSubmit(  AV21FunEmail,  AV20direccion,  AV26usuario,  AV24pwd,  AV22host,  1,  AV18asunto,  AV19CuerpoMsgEvldo,  AV16cuerpoHTML, out GXt_int1) ;
					// Records a notification keyed by this row's EvOFunId and EvRFunId, with 0 as
					// the first argument; any messages returned land in AV28messages.
					new pinsertnotifag(context ).execute(  0,  A1273EvOFunId,  A1274EvRFunId, out  AV28messages) ;
				}
				// Updates by EvId, EvOFunId, EvOCarId and EvRFunId taken from the current row, so
				// only the row just read is changed.
				pr_default.execute(1, new Object[] {A1459EvFunPubli, A1265EvId, A1273EvOFunId, A1277EvOCarId, A1274EvRFunId});
				pr_default.close(1);
				// Marks EvResult as changed in the smart cache, so cached queries on that table
				// are not served stale after the update.
				dsDefault.SmartCacheProvider.SetUpdated("EvResult") ;
				// Advances the SELECT cursor; the loop condition then checks for end of data.
				pr_default.readNext(0);
			}
			// Closes the SELECT cursor after the last row; the locks are released by the commit in
			// cleanup.
			pr_default.close(0);
		}

		/// <summary>
		/// Same steps as S111, but on cursor 2, which matches EvOCarId by equality, with update
		/// cursor 3.
		/// </summary>
		protected void S131( )
		{
			/* 'REEMPLAZARRESULTADO' Routine */
			returnInSub = false;
			// Filter values and row attributes are given to cursor 2 before it opens, as in S111.
			pr_default.dynParam(2, new Object[]{ new Object[]{AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId, AV13postulados, AV12ObsEvaluado, A1277EvOCarId, A1273EvOFunId, A1274EvRFunId, A1452EVCFunId, A1425EvPostulad, A1280EvOObs, A1295EvCalifAEv, A1265EvId}, new int[]{2, 3, 3, 3, 2, 3, 3, 3, 10, 2, 9, 3}});
			pr_default.execute(2, new Object[] {A1265EvId, AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId});
			while ( (pr_default.getStatus(2) != 101) )
			{
				A1280EvOObs = P00CT4_A1280EvOObs[0];
				A1425EvPostulad = P00CT4_A1425EvPostulad[0];
				A1452EVCFunId = P00CT4_A1452EVCFunId[0];
				n1452EVCFunId = P00CT4_n1452EVCFunId[0];
				A1274EvRFunId = P00CT4_A1274EvRFunId[0];
				A1273EvOFunId = P00CT4_A1273EvOFunId[0];
				A1277EvOCarId = P00CT4_A1277EvOCarId[0];
				A1295EvCalifAEv = P00CT4_A1295EvCalifAEv[0];
				A1459EvFunPubli = P00CT4_A1459EvFunPubli[0];
				A1459EvFunPubli = AV14EvFunPublicar;
				if ( AV14EvFunPublicar )
				{
					/* Execute user subroutine: 'CUERPOMENSAJEEVALUADO' */
					S122 ();
					if ( returnInSub )
					{
						pr_default.close(2);
						returnInSub = true;
						if (true) return;
					}
					GXt_int1 = (long)(AV32Error);
					new enviarcorreo(context ).executeSubmit(  AV21FunEmail,  AV20direccion,  AV26usuario,  AV24pwd,  AV22host,  1,  AV18asunto,  AV19CuerpoMsgEvldo,  AV16cuerpoHTML, out GXt_int1) ;
					new pinsertnotifag(context ).execute(  0,  A1273EvOFunId,  A1274EvRFunId, out  AV28messages) ;
				}
				pr_default.execute(3, new Object[] {A1459EvFunPubli, A1265EvId, A1273EvOFunId, A1277EvOCarId, A1274EvRFunId});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("EvResult") ;
				pr_default.readNext(2);
			}
			pr_default.close(2);
		}

		/// <summary>
		/// Same steps as S111, on cursor 4 (the FIND_IN_SET filter) with update cursor 5.
		/// </summary>
		protected void S141( )
		{
			/* 'ANULARARESULTADO' Routine */
			returnInSub = false;
			pr_default.dynParam(4, new Object[]{ new Object[]{AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId, AV13postulados, AV12ObsEvaluado, A1277EvOCarId, A1273EvOFunId, A1274EvRFunId, A1452EVCFunId, A1425EvPostulad, A1280EvOObs, A1295EvCalifAEv, A1265EvId}, new int[]{2, 3, 3, 3, 2, 3, 3, 3, 10, 2, 9, 3}});
			pr_default.execute(4, new Object[] {A1265EvId, AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId});
			while ( (pr_default.getStatus(4) != 101) )
			{
				A1280EvOObs = P00CT6_A1280EvOObs[0];
				A1425EvPostulad = P00CT6_A1425EvPostulad[0];
				A1452EVCFunId = P00CT6_A1452EVCFunId[0];
				n1452EVCFunId = P00CT6_n1452EVCFunId[0];
				A1274EvRFunId = P00CT6_A1274EvRFunId[0];
				A1273EvOFunId = P00CT6_A1273EvOFunId[0];
				A1277EvOCarId = P00CT6_A1277EvOCarId[0];
				A1295EvCalifAEv = P00CT6_A1295EvCalifAEv[0];
				A1459EvFunPubli = P00CT6_A1459EvFunPubli[0];
				A1459EvFunPubli = AV14EvFunPublicar;
				if ( AV14EvFunPublicar )
				{
					/* Execute user subroutine: 'CUERPOMENSAJEEVALUADO' */
					S122 ();
					if ( returnInSub )
					{
						pr_default.close(4);
						returnInSub = true;
						if (true) return;
					}
					GXt_int1 = (long)(AV32Error);
					new enviarcorreo(context ).executeSubmit(  AV21FunEmail,  AV20direccion,  AV26usuario,  AV24pwd,  AV22host,  1,  AV18asunto,  AV19CuerpoMsgEvldo,  AV16cuerpoHTML, out GXt_int1) ;
					new pinsertnotifag(context ).execute(  0,  A1273EvOFunId,  A1274EvRFunId, out  AV28messages) ;
				}
				pr_default.execute(5, new Object[] {A1459EvFunPubli, A1265EvId, A1273EvOFunId, A1277EvOCarId, A1274EvRFunId});
				pr_default.close(5);
				dsDefault.SmartCacheProvider.SetUpdated("EvResult") ;
				pr_default.readNext(4);
			}
			pr_default.close(4);
		}

		/// <summary>
		/// Same steps as S131 (equality on EvOCarId), on cursor 6 with update cursor 7, except that
		/// cursor 6 does not select EvCalifAEv.
		/// </summary>
		protected void S151( )
		{
			/* 'CARGARRESULTADO' Routine */
			returnInSub = false;
			// The attribute list has no EvCalifAEv, and the type array has one entry fewer,
			// matching the shorter select list of cursor 6.
			pr_default.dynParam(6, new Object[]{ new Object[]{AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId, AV13postulados, AV12ObsEvaluado, A1277EvOCarId, A1273EvOFunId, A1274EvRFunId, A1452EVCFunId, A1425EvPostulad, A1280EvOObs, A1265EvId}, new int[]{2, 3, 3, 3, 2, 3, 3, 3, 10, 2, 3}});
			pr_default.execute(6, new Object[] {A1265EvId, AV9EvOCarId, AV10EvOFunId, AV11EvRFunId, AV8EvCFunId});
			while ( (pr_default.getStatus(6) != 101) )
			{
				A1280EvOObs = P00CT8_A1280EvOObs[0];
				A1425EvPostulad = P00CT8_A1425EvPostulad[0];
				A1452EVCFunId = P00CT8_A1452EVCFunId[0];
				n1452EVCFunId = P00CT8_n1452EVCFunId[0];
				A1274EvRFunId = P00CT8_A1274EvRFunId[0];
				A1273EvOFunId = P00CT8_A1273EvOFunId[0];
				A1277EvOCarId = P00CT8_A1277EvOCarId[0];
				// With no EvCalifAEv column, EvFunPubli is the eighth buffer here, as getResults
				// fills it for cursor 6.
				A1459EvFunPubli = P00CT8_A1459EvFunPubli[0];
				A1459EvFunPubli = AV14EvFunPublicar;
				if ( AV14EvFunPublicar )
				{
					/* Execute user subroutine: 'CUERPOMENSAJEEVALUADO' */
					S122 ();
					if ( returnInSub )
					{
						pr_default.close(6);
						returnInSub = true;
						if (true) return;
					}
					GXt_int1 = (long)(AV32Error);
					new enviarcorreo(context ).executeSubmit(  AV21FunEmail,  AV20direccion,  AV26usuario,  AV24pwd,  AV22host,  1,  AV18asunto,  AV19CuerpoMsgEvldo,  AV16cuerpoHTML, out GXt_int1) ;
					new pinsertnotifag(context ).execute(  0,  A1273EvOFunId,  A1274EvRFunId, out  AV28messages) ;
				}
				pr_default.execute(7, new Object[] {A1459EvFunPubli, A1265EvId, A1273EvOFunId, A1277EvOCarId, A1274EvRFunId});
				pr_default.close(7);
				dsDefault.SmartCacheProvider.SetUpdated("EvResult") ;
				pr_default.readNext(6);
			}
			pr_default.close(6);
		}

		/// <summary>
		/// Loads the mail settings from the parameter group "VencDocP", one key per call, into
		/// fields shared with the cursor routines.
		/// </summary>
		protected void S161( )
		{
			/* 'LEERPARAMETROS' Routine */
			returnInSub = false;
			// Each call gets its own group, key and number temporaries, passed by ref, so a value
			// changed by one call is never fed into the next.
			GXt_char2 = "VencDocP";
			GXt_char3 = "ServSMTP";
			GXt_int4 = 0;
			// Text parameters come from pparlc; the result is written to the last ref argument,
			// here the SMTP host.
			new pparlc(context ).execute( ref  GXt_char2, ref  GXt_char3, ref  GXt_int4, ref  AV22host) ;
			GXt_char5 = "VencDocP";
			GXt_char6 = "ServUsu";
			GXt_int7 = 0;
			new pparlc(context ).execute( ref  GXt_char5, ref  GXt_char6, ref  GXt_int7, ref  AV26usuario) ;
			GXt_char8 = "VencDocP";
			GXt_char9 = "ServContr";
			GXt_int10 = 0;
			new pparlc(context ).execute( ref  GXt_char8, ref  GXt_char9, ref  GXt_int10, ref  AV24pwd) ;
			GXt_char11 = "VencDocP";
			GXt_char12 = "Puerto";
			GXt_int13 = 0;
			// Numeric parameters (the port and the SSL/TLS setting) are read through pparln40.
			new pparln40(context ).execute( ref  GXt_char11, ref  GXt_char12, ref  GXt_int13, ref  AV23PuertoSMTP) ;
			GXt_char14 = "VencDocP";
			GXt_char15 = "SSLTLS";
			GXt_int16 = 0;
			new pparln40(context ).execute( ref  GXt_char14, ref  GXt_char15, ref  GXt_int16, ref  AV25SSL_TLS) ;
			GXt_char17 = "VencDocP";
			GXt_char18 = "CorrRemite";
			GXt_int19 = 0;
			new pparlc(context ).execute( ref  GXt_char17, ref  GXt_char18, ref  GXt_int19, ref  AV20direccion) ;
			// A zero port is taken as unset and defaults to 25; for example, a stored 0 becomes
			// 25, while a stored 587 is kept.
			if ( AV23PuertoSMTP == 0 )
			{
				AV23PuertoSMTP = 25;
			}
			// The subject is fixed text and is the same for every message sent in this run.
			AV18asunto = "Evaluacion Pendiente";
		}

		/// <summary>
		/// Builds the body and finds the recipient for the current row; it depends on
		/// A1273EvOFunId, so it must run after the row is read into the fields.
		/// </summary>
		protected void S122( )
		{
			/* 'CUERPOMENSAJEEVALUADO' Routine */
			returnInSub = false;
			// The template is reloaded on every row because the replacements below overwrite it in
			// place; reusing it would leave no placeholders for the next row's name.
			new pparlclargo(context ).execute( "PlanCoEvdo", "PlanEvldo", ref  AV19CuerpoMsgEvldo) ;
			// A template that is empty or only trailing blanks counts as missing, and the default
			// body 5 from vencdocprefcuerpodefault is used.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( AV19CuerpoMsgEvldo)) )
			{
				GXt_char18 = AV19CuerpoMsgEvldo;
				new vencdocprefcuerpodefault(context ).execute( 5, out GXt_char18) ;
				AV19CuerpoMsgEvldo = GXt_char18;
			}
			GXt_char18 = AV27FunApeNom;
			// The name is fetched for the row's EvOFunId and trimmed before substitution.
			new pgetfunapenom(context ).execute( A1273EvOFunId, out GXt_char18) ;
			AV27FunApeNom = StringUtil.Trim( GXt_char18);
			// Every %NOMFUN% occurrence is replaced; a template with two of them gets the name in
			// both places.
			AV19CuerpoMsgEvldo = StringUtil.StringReplace( AV19CuerpoMsgEvldo, "%NOMFUN%", AV27FunApeNom);
			// %EMP% is filled from the company in the global SDT that executePrivate loaded before
			// any routine ran.
			AV19CuerpoMsgEvldo = StringUtil.StringReplace( AV19CuerpoMsgEvldo, "%EMP%", StringUtil.Trim( AV17SdtGlobal.gxTpr_Empresa));
			GXt_char18 = AV21FunEmail;
			// The recipient is the same EvOFunId person whose name went into the body; the address
			// is trimmed before it is used.
			new pgetfunemail(context ).execute( A1273EvOFunId, out GXt_char18) ;
			AV21FunEmail = StringUtil.Trim( GXt_char18);
		}

		/// <summary>
		/// Ends every run, normal or early: it commits pr_default's work, which writes the updates
		/// and releases the FOR UPDATE locks.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("pevpublica",pr_default);
			CloseOpenCursors();
			// Connections are closed only for a standalone run; a nested run shares its caller's
			// context and leaves them open.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			// Ends the program; no code after a cleanup call in the routines is reached.
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Must run before any cursor routine: it creates the one-element arrays that receive each
		/// fetched row and hands them to the provider.
		/// </summary>
		public override void initialize( )
		{
			AV17SdtGlobal = new SdtsdtGlobal(context);
			scmdbuf = "";
			A1280EvOObs = "";
			// Every buffer holds exactly one element because the cursors fetch one row at a time
			// into index 0.
			P00CT2_A1265EvId = new int[1] ;
			P00CT2_A1280EvOObs = new string[] {""} ;
			P00CT2_A1425EvPostulad = new short[1] ;
			P00CT2_A1452EVCFunId = new int[1] ;
			P00CT2_n1452EVCFunId = new bool[] {false} ;
			P00CT2_A1274EvRFunId = new int[1] ;
			P00CT2_A1273EvOFunId = new int[1] ;
			P00CT2_A1277EvOCarId = new short[1] ;
			P00CT2_A1295EvCalifAEv = new decimal[1] ;
			P00CT2_A1459EvFunPubli = new bool[] {false} ;
			AV21FunEmail = "";
			AV20direccion = "";
			AV26usuario = "";
			AV24pwd = "";
			AV22host = "";
			AV18asunto = "";
			AV19CuerpoMsgEvldo = "";
			AV16cuerpoHTML = "";
			AV28messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			P00CT4_A1265EvId = new int[1] ;
			P00CT4_A1280EvOObs = new string[] {""} ;
			P00CT4_A1425EvPostulad = new short[1] ;
			P00CT4_A1452EVCFunId = new int[1] ;
			P00CT4_n1452EVCFunId = new bool[] {false} ;
			P00CT4_A1274EvRFunId = new int[1] ;
			P00CT4_A1273EvOFunId = new int[1] ;
			P00CT4_A1277EvOCarId = new short[1] ;
			P00CT4_A1295EvCalifAEv = new decimal[1] ;
			P00CT4_A1459EvFunPubli = new bool[] {false} ;
			P00CT6_A1265EvId = new int[1] ;
			P00CT6_A1280EvOObs = new string[] {""} ;
			P00CT6_A1425EvPostulad = new short[1] ;
			P00CT6_A1452EVCFunId = new int[1] ;
			P00CT6_n1452EVCFunId = new bool[] {false} ;
			P00CT6_A1274EvRFunId = new int[1] ;
			P00CT6_A1273EvOFunId = new int[1] ;
			P00CT6_A1277EvOCarId = new short[1] ;
			P00CT6_A1295EvCalifAEv = new decimal[1] ;
			P00CT6_A1459EvFunPubli = new bool[] {false} ;
			P00CT8_A1265EvId = new int[1] ;
			P00CT8_A1280EvOObs = new string[] {""} ;
			P00CT8_A1425EvPostulad = new short[1] ;
			P00CT8_A1452EVCFunId = new int[1] ;
			P00CT8_n1452EVCFunId = new bool[] {false} ;
			P00CT8_A1274EvRFunId = new int[1] ;
			P00CT8_A1273EvOFunId = new int[1] ;
			P00CT8_A1277EvOCarId = new short[1] ;
			P00CT8_A1459EvFunPubli = new bool[] {false} ;
			GXt_char2 = "";
			GXt_char3 = "";
			GXt_char5 = "";
			GXt_char6 = "";
			GXt_char8 = "";
			GXt_char9 = "";
			GXt_char11 = "";
			GXt_char12 = "";
			GXt_char14 = "";
			GXt_char15 = "";
			GXt_char17 = "";
			AV27FunApeNom = "";
			GXt_char18 = "";
			// The buffer groups are listed in cursor order, 0 to 7; update cursors 1, 3, 5 and 7
			// return no columns, so their groups are empty.
			pr_default = new DataStoreProvider(context, new pevpublica__default(),
				new Object[][] {
					new Object[] {
					P00CT2_A1265EvId, P00CT2_A1280EvOObs, P00CT2_A1425EvPostulad, P00CT2_A1452EVCFunId, P00CT2_n1452EVCFunId, P00CT2_A1274EvRFunId, P00CT2_A1273EvOFunId, P00CT2_A1277EvOCarId, P00CT2_A1295EvCalifAEv, P00CT2_A1459EvFunPubli
					}
					, new Object[] {
					}
					, new Object[] {
					P00CT4_A1265EvId, P00CT4_A1280EvOObs, P00CT4_A1425EvPostulad, P00CT4_A1452EVCFunId, P00CT4_n1452EVCFunId, P00CT4_A1274EvRFunId, P00CT4_A1273EvOFunId, P00CT4_A1277EvOCarId, P00CT4_A1295EvCalifAEv, P00CT4_A1459EvFunPubli
					}
					, new Object[] {
					}
					, new Object[] {
					P00CT6_A1265EvId, P00CT6_A1280EvOObs, P00CT6_A1425EvPostulad, P00CT6_A1452EVCFunId, P00CT6_n1452EVCFunId, P00CT6_A1274EvRFunId, P00CT6_A1273EvOFunId, P00CT6_A1277EvOCarId, P00CT6_A1295EvCalifAEv, P00CT6_A1459EvFunPubli
					}
					, new Object[] {
					}
					, new Object[] {
					P00CT8_A1265EvId, P00CT8_A1280EvOObs, P00CT8_A1425EvPostulad, P00CT8_A1452EVCFunId, P00CT8_n1452EVCFunId, P00CT8_A1274EvRFunId, P00CT8_A1273EvOFunId, P00CT8_A1277EvOCarId, P00CT8_A1459EvFunPubli
					}
					, new Object[] {
					}
				}
			);
			// Clears the context error code, so the run starts with no error left over from
			// earlier work.
			context.Gx_err = 0;
		}

		private short AV9EvOCarId ;
		private short A1277EvOCarId ;
		private short A1425EvPostulad ;
		private short GXt_int4 ;
		private short GXt_int7 ;
		private short GXt_int10 ;
		private short GXt_int13 ;
		private short AV23PuertoSMTP ;
		private short GXt_int16 ;
		private short AV25SSL_TLS ;
		private short GXt_int19 ;
		private int A1265EvId ;
		private int AV10EvOFunId ;
		private int AV11EvRFunId ;
		private int AV8EvCFunId ;
		private int A1273EvOFunId ;
		private int A1274EvRFunId ;
		private int A1452EVCFunId ;
		private long GXt_int1 ;
		private decimal A1295EvCalifAEv ;
		private decimal AV32Error ;
		private string AV13postulados ;
		private string AV12ObsEvaluado ;
		/// <summary>
		/// Choice of routine: "1", "2" and "3" select a routine each, and any other text selects
		/// S151.
		/// </summary>
		private string AV15Estado ;
		private string scmdbuf ;
		private string AV21FunEmail ;
		private string AV20direccion ;
		private string AV26usuario ;
		private string AV24pwd ;
		private string AV22host ;
		private string AV18asunto ;
		private string AV19CuerpoMsgEvldo ;
		private string GXt_char2 ;
		private string GXt_char3 ;
		private string GXt_char5 ;
		private string GXt_char6 ;
		private string GXt_char8 ;
		private string GXt_char9 ;
		private string GXt_char11 ;
		private string GXt_char12 ;
		private string GXt_char14 ;
		private string GXt_char15 ;
		private string GXt_char17 ;
		private string AV27FunApeNom ;
		private string GXt_char18 ;
		private bool AV14EvFunPublicar ;
		/// <summary>
		/// Set by a routine to stop the run early; each routine resets it to false on entry.
		/// </summary>
		private bool returnInSub ;
		private bool n1452EVCFunId ;
		private bool A1459EvFunPubli ;
		private string A1280EvOObs ;
		private string AV16cuerpoHTML ;
		private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
		private GeneXus.Data.IGxDataStore dsMaster ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		/// <summary>
		/// Runs the cursors of pevpublica__default by index; created in initialize and committed in
		/// cleanup.
		/// </summary>
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		/// <summary>
		/// Row buffers shared with the provider: getResults writes each fetched column into index 0
		/// and the loops copy them into the A-fields.
		/// </summary>
		private int[] P00CT2_A1265EvId ;
		private string[] P00CT2_A1280EvOObs ;
		private short[] P00CT2_A1425EvPostulad ;
		private int[] P00CT2_A1452EVCFunId ;
		private bool[] P00CT2_n1452EVCFunId ;
		private int[] P00CT2_A1274EvRFunId ;
		private int[] P00CT2_A1273EvOFunId ;
		private short[] P00CT2_A1277EvOCarId ;
		private decimal[] P00CT2_A1295EvCalifAEv ;
		private bool[] P00CT2_A1459EvFunPubli ;
		private int[] P00CT4_A1265EvId ;
		private string[] P00CT4_A1280EvOObs ;
		private short[] P00CT4_A1425EvPostulad ;
		private int[] P00CT4_A1452EVCFunId ;
		private bool[] P00CT4_n1452EVCFunId ;
		private int[] P00CT4_A1274EvRFunId ;
		private int[] P00CT4_A1273EvOFunId ;
		private short[] P00CT4_A1277EvOCarId ;
		private decimal[] P00CT4_A1295EvCalifAEv ;
		private bool[] P00CT4_A1459EvFunPubli ;
		private int[] P00CT6_A1265EvId ;
		private string[] P00CT6_A1280EvOObs ;
		private short[] P00CT6_A1425EvPostulad ;
		private int[] P00CT6_A1452EVCFunId ;
		private bool[] P00CT6_n1452EVCFunId ;
		private int[] P00CT6_A1274EvRFunId ;
		private int[] P00CT6_A1273EvOFunId ;
		private short[] P00CT6_A1277EvOCarId ;
		private decimal[] P00CT6_A1295EvCalifAEv ;
		private bool[] P00CT6_A1459EvFunPubli ;
		private int[] P00CT8_A1265EvId ;
		private string[] P00CT8_A1280EvOObs ;
		private short[] P00CT8_A1425EvPostulad ;
		private int[] P00CT8_A1452EVCFunId ;
		private bool[] P00CT8_n1452EVCFunId ;
		private int[] P00CT8_A1274EvRFunId ;
		private int[] P00CT8_A1273EvOFunId ;
		private short[] P00CT8_A1277EvOCarId ;
		private bool[] P00CT8_A1459EvFunPubli ;
		private GXBaseCollection<SdtMessages_Message> AV28messages ;
		private SdtsdtGlobal AV17SdtGlobal ;
	}

	/// <summary>
	/// Supplies the SQL for the four SELECT/UPDATE cursor pairs and copies result columns into the
	/// buffers registered in initialize.
	/// </summary>
	public class pevpublica__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Even indexes are row-reading cursors and odd ones are updates, so each SELECT at 2n
		/// pairs with the UPDATE at 2n+1.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
				,new ForEachCursor(def[2])
				,new UpdateCursor(def[3])
				,new ForEachCursor(def[4])
				,new UpdateCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
			 };
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Builds the array only on the first call; later calls reuse it.
			if ( def == null )
			{
				 // The SELECTs lock the rows they read with FOR UPDATE; each UPDATE sets only
				 // EvFunPubli, keyed by EvId, EvOFunId, EvOCarId and EvRFunId.
				 def = new CursorDef[] {
					new CursorDef(@"P00CT2", "SELECT `EvId`, `EvOObs`, `EvPostulad`, `EVCFunId`, `EvRFunId`, `EvOFunId`, `EvOCarId`, `EvCalifAEv`, `EvFunPubli` FROM `EvResult` WHERE (`EvId` = ?) AND (Not ( FIND_IN_SET(CAST(`EvOCarId` AS NCHAR(20)), ?)) > 0) AND (`EvOFunId` = ?) AND (`EvRFunId` = ?) AND (`EVCFunId` = ?) ORDER BY `EvId`  FOR UPDATE OF `EvResult`",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPNOMASK, this,true, false, false )
					,new CursorDef(@"P00CT3", "UPDATE `EvResult` SET `EvFunPubli`=?  WHERE `EvId` = ? and `EvOFunId` = ? and `EvOCarId` = ? and `EvRFunId` = ?", GxErrorMask.GX_NOMASK )
					,new CursorDef(@"P00CT4", "SELECT `EvId`, `EvOObs`, `EvPostulad`, `EVCFunId`, `EvRFunId`, `EvOFunId`, `EvOCarId`, `EvCalifAEv`, `EvFunPubli` FROM `EvResult` WHERE (`EvId` = ?) AND (`EvOCarId` = ?) AND (`EvOFunId` = ?) AND (`EvRFunId` = ?) AND (`EVCFunId` = ?) ORDER BY `EvId`  FOR UPDATE OF `EvResult`",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPNOMASK, this,true, false, false )
					,new CursorDef(@"P00CT5", "UPDATE `EvResult` SET `EvFunPubli`=?  WHERE `EvId` = ? and `EvOFunId` = ? and `EvOCarId` = ? and `EvRFunId` = ?", GxErrorMask.GX_NOMASK )
					,new CursorDef(@"P00CT6", "SELECT `EvId`, `EvOObs`, `EvPostulad`, `EVCFunId`, `EvRFunId`, `EvOFunId`, `EvOCarId`, `EvCalifAEv`, `EvFunPubli` FROM `EvResult` WHERE (`EvId` = ?) AND (Not ( FIND_IN_SET(CAST(`EvOCarId` AS NCHAR(20)), ?)) > 0) AND (`EvOFunId` = ?) AND (`EvRFunId` = ?) AND (`EVCFunId` = ?) ORDER BY `EvId`  FOR UPDATE OF `EvResult`",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPNOMASK, this,true, false, false )
					,new CursorDef(@"P00CT7", "UPDATE `EvResult` SET `EvFunPubli`=?  WHERE `EvId` = ? and `EvOFunId` = ? and `EvOCarId` = ? and `EvRFunId` = ?", GxErrorMask.GX_NOMASK )
					,new CursorDef(@"P00CT8", "SELECT `EvId`, `EvOObs`, `EvPostulad`, `EVCFunId`, `EvRFunId`, `EvOFunId`, `EvOCarId`, `EvFunPubli` FROM `EvResult` WHERE (`EvId` = ?) AND (`EvOCarId` = ?) AND (`EvOFunId` = ?) AND (`EvRFunId` = ?) AND (`EVCFunId` = ?) ORDER BY `EvId`  FOR UPDATE OF `EvResult`",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPNOMASK, this,true, false, false )
					,new CursorDef(@"P00CT9", "UPDATE `EvResult` SET `EvFunPubli`=?  WHERE `EvId` = ? and `EvOFunId` = ? and `EvOCarId` = ? and `EvRFunId` = ?", GxErrorMask.GX_NOMASK )
				 };
			}
		}

		/// <summary>
		/// buf is the group registered for this cursor in initialize, so the indexes here must
		/// follow that order; columns are numbered from 1 in the select list.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// The four SELECTs share the first seven columns; the nullable flag for
					// EVCFunId comes from wasNull right after its value is read.
					case 0 :
					case 2 :
					case 4 :
					case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getLongVarchar(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((int[]) buf[5])[0] = rslt.getInt(5);
					((int[]) buf[6])[0] = rslt.getInt(6);
					((short[]) buf[7])[0] = rslt.getShort(7);
					// Cursor 6 has no EvCalifAEv, so column 8 is EvFunPubli and goes to buffer 8;
					// the reading stops there.
					if ( cursor == 6 )
					{
						((bool[]) buf[8])[0] = rslt.getBool(8);
						break;
					}
					((decimal[]) buf[8])[0] = rslt.getDecimal(8);
					((bool[]) buf[9])[0] = rslt.getBool(9);
					// Update cursors have no case here because they return no rows.
					break;
			}
		}

	}

}
