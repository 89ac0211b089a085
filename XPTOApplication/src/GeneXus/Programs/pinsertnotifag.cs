/*
 * Inserts pending ("P") NotifAG notification records for an evaluation, all stamped with the
 * server date. When EvOFunId is positive, it inserts one record for that id and commits it.
 * Otherwise it walks the distinct function-id pairs of the evaluation's EvResult rows and inserts
 * one record per pair for the EvRFunId. Each record's type and description depend on whether the
 * two ids are equal. The messages collection is created fresh on each call and returned;
 * executePrivate never adds anything to it. executeSubmit runs the same work on a new instance on
 * the thread pool.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class pinsertnotifag : GXProcedure {
		/// <summary>
		/// Standalone use: builds and owns its own context, so IsMain is true and cleanup() will
		/// close the connections.
		/// </summary>
		public pinsertnotifag( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		/// <summary>
		/// Runs inside a caller's context, so IsMain is false and cleanup() leaves the caller's
		/// connections open.
		/// </summary>
		public pinsertnotifag( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_EvId ,
							 int aP1_EvOFunId ,
							 int aP2_EvRFunId ,
							 out GXBaseCollection<SdtMessages_Message> aP3_messages )
		{
			this.AV8EvId = aP0_EvId;
			this.AV14EvOFunId = aP1_EvOFunId;
			this.AV15EvRFunId = aP2_EvRFunId;
			// A new empty messages collection is made for each call and returned through the out
			// parameter.
			this.AV12messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
			initialize();
			executePrivate();
			aP3_messages=this.AV12messages;
		}

		/// <summary>
		/// Same as execute, but returns the messages collection instead of using an out parameter.
		/// </summary>
		public GXBaseCollection<SdtMessages_Message> executeUdp( int aP0_EvId ,
																 int aP1_EvOFunId ,
																 int aP2_EvRFunId )
		{
			execute(aP0_EvId, aP1_EvOFunId, aP2_EvRFunId, out aP3_messages);
			return AV12messages ;
		}

		/// <summary>
		/// Copies the inputs into a new instance that has its own context, initializes it, and
		/// queues its executePrivate on the thread pool, so the inserts may not have happened yet
		/// when this method returns.
		/// </summary>
		public void executeSubmit( int aP0_EvId ,
								   int aP1_EvOFunId ,
								   int aP2_EvRFunId ,
								   out GXBaseCollection<SdtMessages_Message> aP3_messages )
		{
			pinsertnotifag objpinsertnotifag;
			objpinsertnotifag = new pinsertnotifag();
			objpinsertnotifag.AV8EvId = aP0_EvId;
			objpinsertnotifag.AV14EvOFunId = aP1_EvOFunId;
			objpinsertnotifag.AV15EvRFunId = aP2_EvRFunId;
			objpinsertnotifag.AV12messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
			objpinsertnotifag.context.SetSubmitInitialConfig(context);
			objpinsertnotifag.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpinsertnotifag);
			aP3_messages=this.AV12messages;
		}

		/// <summary>
		/// Any exception from the background run is written to the event log under "Design" and
		/// then rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pinsertnotifag)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The server date is read once before branching, so every record inserted in one run
			// has the same date.
			AV9Fecha = DateTimeUtil.ServerDate( context, pr_default);
			// Only a positive EvOFunId takes the single-notification path. Zero or a negative
			// value falls through to the per-pair loop over EvResult.
			if ( AV14EvOFunId > 0 )
			{
				// Equal ids mark a self-evaluation. For example, 12 and 12 gives one "AutoEva"
				// record for 12, while 12 and 30 gives one "Evaluado" record for 12 and no record
				// for 30.
				if ( AV14EvOFunId == AV15EvRFunId )
				{
					AV13NotifAG = new SdtNotifAG(context);
					AV13NotifAG.gxTpr_Notifunid = AV14EvOFunId;
					AV13NotifAG.gxTpr_Notifecha = AV9Fecha;
					AV13NotifAG.gxTpr_Notitipo = "AutoEva";
					AV13NotifAG.gxTpr_Notidesc = "Tiene una Autoevaluacion pendiente";
					AV13NotifAG.gxTpr_Notiestado = "P";
					AV13NotifAG.Insert();
					// The single insert is committed under the name "pinsertnotifag" right after
					// it is made.
					context.CommitDataStores( "pinsertnotifag",pr_default);
				}
				else
				{
					AV13NotifAG = new SdtNotifAG(context);
					AV13NotifAG.gxTpr_Notifunid = AV14EvOFunId;
					AV13NotifAG.gxTpr_Notifecha = AV9Fecha;
					AV13NotifAG.gxTpr_Notitipo = "Evaluado";
					AV13NotifAG.gxTpr_Notidesc = "Tiene evaluaciones pendientes para visualizar";
					AV13NotifAG.gxTpr_Notiestado = "P";
					AV13NotifAG.Insert();
					context.CommitDataStores( "pinsertnotifag",pr_default);
				}
			}
			else
			{
				/* Using cursor P00DI2 */
				pr_default.execute(0, new Object[] {AV8EvId});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A1265EvId = P00DI2_A1265EvId[0];
					A1273EvOFunId = P00DI2_A1273EvOFunId[0];
					A1274EvRFunId = P00DI2_A1274EvRFunId[0];
					// In the loop the record always goes to EvRFunId. For example, pairs (5,7) and
					// (5,5) give an "Evaluador" record for 7 and an "AutoEva" record for 5.
					if ( A1274EvRFunId != A1273EvOFunId )
					{
						AV13NotifAG = new SdtNotifAG(context);
						AV13NotifAG.gxTpr_Notifunid = A1274EvRFunId;
						AV13NotifAG.gxTpr_Notifecha = AV9Fecha;
						AV13NotifAG.gxTpr_Notitipo = "Evaluador";
						AV13NotifAG.gxTpr_Notidesc = "Tiene evaluaciones pendientes para evaluar";
						AV13NotifAG.gxTpr_Notiestado = "P";
						AV13NotifAG.Insert();
					}
					else
					{
						AV13NotifAG = new SdtNotifAG(context);
						AV13NotifAG.gxTpr_Notifunid = A1274EvRFunId;
						AV13NotifAG.gxTpr_Notifecha = AV9Fecha;
						AV13NotifAG.gxTpr_Notitipo = "AutoEva";
						AV13NotifAG.gxTpr_Notidesc = "Tiene una Autoevaluacion pendiente";
						AV13NotifAG.gxTpr_Notiestado = "P";
						AV13NotifAG.Insert();
					}
					// Moves to the next pair. The loop ends when the status becomes 101, and an
					// evaluation with no rows inserts nothing.
					pr_default.readNext(0);
				}
				pr_default.close(0);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// The three one-element arrays are the buffers that getResults fills for each row, in slot
		/// order 0 to 2. The TELLAVIO_MASTER and MASTER providers get empty buffer lists because
		/// their helpers define no cursors.
		/// </summary>
		public override void initialize( )
		{
			AV12messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			AV9Fecha = DateTime.MinValue;
			AV13NotifAG = new SdtNotifAG(context);
			scmdbuf = "";
			P00DI2_A1265EvId = new int[1] ;
			P00DI2_A1273EvOFunId = new int[1] ;
			P00DI2_A1274EvRFunId = new int[1] ;
			pr_tellavio_master = new DataStoreProvider(context, new pinsertnotifag__tellavio_master(),
				new Object[][] {
				}
			);
			pr_master = new DataStoreProvider(context, new pinsertnotifag__master(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new pinsertnotifag__default(),
				new Object[][] {
					new Object[] {
					P00DI2_A1265EvId, P00DI2_A1273EvOFunId, P00DI2_A1274EvRFunId
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV8EvId ;
		private int AV14EvOFunId ;
		private int AV15EvRFunId ;
		private int A1265EvId ;
		private int A1273EvOFunId ;
		private int A1274EvRFunId ;
		private string scmdbuf ;
		private DateTime AV9Fecha ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
		private IDataStoreProvider pr_default ;
		private int[] P00DI2_A1265EvId ;
		private int[] P00DI2_A1273EvOFunId ;
		private int[] P00DI2_A1274EvRFunId ;
		private GXBaseCollection<SdtMessages_Message> aP3_messages ;
		private GXBaseCollection<SdtMessages_Message> AV12messages ;
		private SdtNotifAG AV13NotifAG ;
	}

	/// <summary>
	/// Defines no cursors and only names the TELLAVIO_MASTER data store for its provider.
	/// </summary>
	public class pinsertnotifag__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[]{};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			   def = new CursorDef[] {};
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

	/// <summary>
	/// Defines no cursors and only names the MASTER data store for its provider.
	/// </summary>
	public class pinsertnotifag__master : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[]{};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			   def = new CursorDef[] {};
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			return "MASTER";
		}

	}

	public class pinsertnotifag__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so the cursor definition is built once and then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[]{ new ForEachCursor(def[0])
				};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   Object[] prmP00DI2;
			   prmP00DI2 = new Object[] {
			   new ParDef("@AV8EvId",GXType.Int32,8,0)
			   };
			   // EvId is projected as NULL so that DISTINCT collapses repeated rows to one per
			   // (EvOFunId, EvRFunId) pair. Two rows (5,7) therefore produce a single
			   // notification.
			   def = new CursorDef[] {
			   new CursorDef("P00DI2", "SELECT DISTINCT NULL AS [EvId], [EvOFunId], [EvRFunId] FROM ( SELECT TOP(100) PERCENT [EvId], [EvOFunId], [EvRFunId] FROM [EvResult] WITH (NOLOCK) WHERE [EvId] = @AV8EvId ORDER BY [EvId]) DistinctT ORDER BY [EvId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DI2, 100, GxCacheFrequency.OFF ,true,false )
			   };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Result columns 1 to 3 go into slots 0 to 2 in the order the buffers were
					// listed in initialize(). Slot 0 gets the projected NULL EvId column.
					case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					break;
			}
		}

	}

}
