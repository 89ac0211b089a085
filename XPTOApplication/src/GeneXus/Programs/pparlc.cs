/*
 * Reads the ParVal text from the Parametros row matching a group, name and sequence and returns it
 * in the fourth ref argument, or an empty string when no row matches. The first three ref
 * arguments are copied in and written back unchanged, so callers can reuse their variables for the
 * next lookup. executePrivate runs the pparlc__default cursor and takes only the first row.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class pparlc : GXProcedure {
		public pparlc( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public pparlc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_ParGrupo ,
							 ref string aP1_ParNombre ,
							 ref short aP2_ParSec ,
							 ref string aP3_ParValC )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParNombre = aP1_ParNombre;
			this.AV10ParSec = aP2_ParSec;
			initialize();
			executePrivate();
			// executePrivate never changes these three fields, so the write-back returns the
			// caller's own values.
			aP0_ParGrupo=this.AV8ParGrupo;
			aP1_ParNombre=this.AV9ParNombre;
			aP2_ParSec=this.AV10ParSec;
			aP3_ParValC=this.AV11ParValC;
		}

		void executePrivate( )
		{
			/* Using cursor P00PC2 */
			pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParNombre, AV10ParSec});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A3ParVal = P00PC2_A3ParVal[0];
				AV11ParValC = A3ParVal;
				// Only the first matching row is used; with none, AV11ParValC stays empty from
				// initialize.
				if (true) break;
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV11ParValC = "";
			P00PC2_A3ParVal = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new pparlc__default(),
				new Object[][] {
					new Object[] {
					P00PC2_A3ParVal
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV10ParSec ;
		private string AV8ParGrupo ;
		private string AV9ParNombre ;
		private string AV11ParValC ;
		private string A3ParVal ;
		private IDataStoreProvider pr_default ;
		private string[] P00PC2_A3ParVal ;
	}

	public class pparlc__default : DataStoreHelperBase, IDataStoreHelper
	{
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
			   Object[] prmP00PC2;
			   // Group and name are declared as Char of length 20 and the sequence as Int16, in
			   // the same order as the values executePrivate passes to the cursor.
			   prmP00PC2 = new Object[] {
			   new ParDef("@AV8ParGrupo",GXType.Char,20,0) ,
			   new ParDef("@AV9ParNombre",GXType.Char,20,0) ,
			   new ParDef("@AV10ParSec",GXType.Int16,4,0)
			   };
			   def = new CursorDef[] {
			   new CursorDef("P00PC2", "SELECT [ParVal] FROM [Parametros] WITH (NOLOCK) WHERE [ParGrupo] = @AV8ParGrupo and [ParNombre] = @AV9ParNombre and [ParSec] = @AV10ParSec ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PC2, 1, GxCacheFrequency.OFF ,false,true )
			   };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((string[]) buf[0])[0] = rslt.getLongVarchar(1);
					break;
			}
		}

	}

}
