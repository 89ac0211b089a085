/*
 * Reads the EvFunPubli flag of the one EvResult row that matches an evaluation id, two function
 * ids and a position id, and returns it as a boolean that stays false when no row matches. The
 * caller's arguments are copied into fields. initialize() binds one-element result buffers to a
 * data-store provider. executePrivate() opens cursor P00D02, takes the flag from the first row,
 * closes the cursor and calls cleanup(). executeSubmit instead runs that query on a new instance
 * on the thread pool.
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
	public class getevpublicar : GXProcedure {
		/// <summary>
		/// Standalone use: builds and owns its own context, so IsMain is true and cleanup() will
		/// close the connections.
		/// </summary>
		public getevpublicar( )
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
		public getevpublicar( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_EvId ,
							 int aP1_EvOFunId ,
							 short aP2_EvOCarId ,
							 int aP3_EvRFunId ,
							 out bool aP4_EvFunPublicar )
		{
			this.AV10EvId = aP0_EvId;
			this.AV11EvOFunId = aP1_EvOFunId;
			this.AV12EvOCarId = aP2_EvOCarId;
			this.AV13EvRFunId = aP3_EvRFunId;
			// The result is reset to false before the query, so an unmatched key returns false.
			this.AV14EvFunPublicar = false ;
			initialize();
			executePrivate();
			aP4_EvFunPublicar=this.AV14EvFunPublicar;
		}

		/// <summary>
		/// Same as execute, but returns the flag instead of using an out parameter.
		/// </summary>
		public bool executeUdp( int aP0_EvId ,
								int aP1_EvOFunId ,
								short aP2_EvOCarId ,
								int aP3_EvRFunId )
		{
			execute(aP0_EvId, aP1_EvOFunId, aP2_EvOCarId, aP3_EvRFunId, out aP4_EvFunPublicar);
			return AV14EvFunPublicar ;
		}

		/// <summary>
		/// Copies the inputs into a new instance that has its own context, initializes it, and
		/// queues its executePrivate on the thread pool, so this method returns before the query
		/// has run.
		/// </summary>
		public void executeSubmit( int aP0_EvId ,
								   int aP1_EvOFunId ,
								   short aP2_EvOCarId ,
								   int aP3_EvRFunId ,
								   out bool aP4_EvFunPublicar )
		{
			getevpublicar objgetevpublicar;
			objgetevpublicar = new getevpublicar();
			objgetevpublicar.AV10EvId = aP0_EvId;
			objgetevpublicar.AV11EvOFunId = aP1_EvOFunId;
			objgetevpublicar.AV12EvOCarId = aP2_EvOCarId;
			objgetevpublicar.AV13EvRFunId = aP3_EvRFunId;
			objgetevpublicar.AV14EvFunPublicar = false ;
			objgetevpublicar.context.SetSubmitInitialConfig(context);
			objgetevpublicar.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetevpublicar);
			aP4_EvFunPublicar=this.AV14EvFunPublicar;
		}

		/// <summary>
		/// Any exception from the background run is written to the event log under "Design" and
		/// then rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getevpublicar)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00D02 */
			pr_default.execute(0, new Object[] {AV10EvId, AV11EvOFunId, AV12EvOCarId, AV13EvRFunId});
			// Status 101 means the cursor has no more rows, so an empty result skips the loop and
			// keeps the default false.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1274EvRFunId = P00D02_A1274EvRFunId[0];
				A1277EvOCarId = P00D02_A1277EvOCarId[0];
				A1273EvOFunId = P00D02_A1273EvOFunId[0];
				A1265EvId = P00D02_A1265EvId[0];
				A1459EvFunPubli = P00D02_A1459EvFunPubli[0];
				OV14EvFunPublicar = AV14EvFunPublicar;
				// The flag is copied from the row, so a row with EvFunPubli true makes the result
				// true.
				AV14EvFunPublicar = A1459EvFunPubli;
				// Only the first matching row is read.
				if (true) break;
			}
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance owns its context (IsMain); ExitApp runs
		/// in both cases.
		/// </summary>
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
		/// Each field's buffer is a one-element array that getResults overwrites for each row
		/// fetched. Their order in the provider's array sets the slot indices 0 to 4 that
		/// getResults writes to.
		/// </summary>
		public override void initialize( )
		{
			AV14EvFunPublicar = false ;
			scmdbuf = "";
			P00D02_A1274EvRFunId = new int[1] ;
			P00D02_A1277EvOCarId = new short[1] ;
			P00D02_A1273EvOFunId = new int[1] ;
			P00D02_A1265EvId = new int[1] ;
			P00D02_A1459EvFunPubli = new bool[] {false} ;
			pr_default = new DataStoreProvider(context, new getevpublicar__default(),
				new Object[][] {
					new Object[] {
					P00D02_A1274EvRFunId, P00D02_A1277EvOCarId, P00D02_A1273EvOFunId, P00D02_A1265EvId, P00D02_A1459EvFunPubli
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV12EvOCarId ;
		private short A1277EvOCarId ;
		private int AV10EvId ;
		private int AV11EvOFunId ;
		private int AV13EvRFunId ;
		private int A1274EvRFunId ;
		private int A1273EvOFunId ;
		private int A1265EvId ;
		private string scmdbuf ;
		private bool AV14EvFunPublicar ;
		private bool A1459EvFunPubli ;
		private bool OV14EvFunPublicar ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00D02_A1274EvRFunId ;
		private short[] P00D02_A1277EvOCarId ;
		private int[] P00D02_A1273EvOFunId ;
		private int[] P00D02_A1265EvId ;
		private bool[] P00D02_A1459EvFunPubli ;
		private bool aP4_EvFunPublicar ;
	}

	public class getevpublicar__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so the cursor definitions are built once and then shared by every instance.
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
			   Object[] prmP00D02;
			   prmP00D02 = new Object[] {
			   new ParDef("@AV10EvId",GXType.Int32,8,0) ,
			   new ParDef("@AV11EvOFunId",GXType.Int32,9,0) ,
			   new ParDef("@AV12EvOCarId",GXType.Int16,4,0) ,
			   new ParDef("@AV13EvRFunId",GXType.Int32,9,0)
			   };
			   // Reads with NOLOCK, matching all four key columns. The order of the ParDef entries
			   // must match the order of the values passed to pr_default.execute.
			   def = new CursorDef[] {
			   new CursorDef("P00D02", "SELECT [EvRFunId], [EvOCarId], [EvOFunId], [EvId], [EvFunPubli] FROM [EvResult] WITH (NOLOCK) WHERE [EvId] = @AV10EvId and [EvOFunId] = @AV11EvOFunId and [EvOCarId] = @AV12EvOCarId and [EvRFunId] = @AV13EvRFunId ORDER BY [EvId], [EvOFunId], [EvOCarId], [EvRFunId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00D02, 1, GxCacheFrequency.OFF ,false,true )
			   };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Result column positions 1 to 5 follow the SELECT list order, and the
					// matching slots 0 to 4 follow the buffer order set up in initialize().
					case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((bool[]) buf[4])[0] = rslt.getBool(5);
					break;
			}
		}

	}

}
