/*
 * Returns the e-mail address stored on the Funcionario row with the given id, exactly as stored
 * and without trimming, or an empty string when no row matches. execute stores the id, initialize
 * resets the result and creates the provider over the pgetfunemail__default cursor, and
 * executePrivate reads at most one row before cleanup.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;
namespace GeneXus.Programs {
	public class pgetfunemail : GXProcedure {
		public pgetfunemail( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public pgetfunemail( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( int aP0_FunId ,
							 out string aP1_FunEmail )
		{
			this.AV8FunId = aP0_FunId;
			initialize();
			executePrivate();
			aP1_FunEmail=this.AV9FunEmail;
		}

		void executePrivate( )
		{
			/* Using cursor P00FE2 */
			pr_default.execute(0, new Object[] {AV8FunId});
			// Copies the first row only and breaks; with no row AV9FunEmail keeps the empty value
			// set in initialize.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A87FunEmail = P00FE2_A87FunEmail[0];
				AV9FunEmail = A87FunEmail;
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
			// Cleared on every call so a reused instance does not return the previous id's
			// address.
			AV9FunEmail = "";
			P00FE2_A87FunEmail = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new pgetfunemail__default(),
				new Object[][] {
					new Object[] {
					P00FE2_A87FunEmail
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV8FunId ;
		private string AV9FunEmail ;
		private string A87FunEmail ;
		private IDataStoreProvider pr_default ;
		private string[] P00FE2_A87FunEmail ;
	}

	public class pgetfunemail__default : DataStoreHelperBase, IDataStoreHelper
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
			// def is static, so the cursor definition is created once and shared by every
			// instance.
			if ( def == null )
			{
			   Object[] prmP00FE2;
			   prmP00FE2 = new Object[] {
			   new ParDef("@AV8FunId",GXType.Int32,9,0)
			   };
			   def = new CursorDef[] {
			   new CursorDef("P00FE2", "SELECT [FunEmail] FROM [Funcionario] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FE2, 1, GxCacheFrequency.OFF ,false,true )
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
