/*
 * Looks up one Funcionario row by id and returns the name as surnames, a comma, then given names,
 * or an empty string when no row matches. execute stores the id, initialize resets the result and
 * sets up the data provider over the pgetfunapenom__default cursor, and executePrivate reads at
 * most one row before cleanup.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class pgetfunapenom : GXProcedure {
		public pgetfunapenom( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public pgetfunapenom( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( int aP0_FunId ,
							 out string aP1_FunApeNom )
		{
			this.AV8FunId = aP0_FunId;
			initialize();
			executePrivate();
			aP1_FunApeNom=this.AV9FunApeNom;
		}

		void executePrivate( )
		{
			/* Using cursor P00FA2 */
			pr_default.execute(0, new Object[] {AV8FunId});
			// The break ends the loop after the first row; with no row the result keeps the empty
			// value from initialize.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A83FunApe1 = P00FA2_A83FunApe1[0];
				A84FunApe2 = P00FA2_A84FunApe2[0];
				A85FunNom1 = P00FA2_A85FunNom1[0];
				A86FunNom2 = P00FA2_A86FunNom2[0];
				// Each part is trimmed and each pair is trimmed again, so an empty second name
				// leaves no stray space: X, empty, Y, Z gives X, Y Z. When all four parts are
				// empty the result is a comma followed by a space, not an empty string.
				AV9FunApeNom = StringUtil.Trim( StringUtil.Trim( A83FunApe1)+" "+StringUtil.Trim( A84FunApe2))+", "+StringUtil.Trim( StringUtil.Trim( A85FunNom1)+" "+StringUtil.Trim( A86FunNom2));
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
			// Reset on every call so a missing row yields an empty name instead of the previous
			// one.
			AV9FunApeNom = "";
			P00FA2_A83FunApe1 = new string[] {""} ;
			P00FA2_A84FunApe2 = new string[] {""} ;
			P00FA2_A85FunNom1 = new string[] {""} ;
			P00FA2_A86FunNom2 = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new pgetfunapenom__default(),
				new Object[][] {
					new Object[] {
					P00FA2_A83FunApe1, P00FA2_A84FunApe2, P00FA2_A85FunNom1, P00FA2_A86FunNom2
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV8FunId ;
		private string AV9FunApeNom ;
		private string A83FunApe1 ;
		private string A84FunApe2 ;
		private string A85FunNom1 ;
		private string A86FunNom2 ;
		private IDataStoreProvider pr_default ;
		private string[] P00FA2_A83FunApe1 ;
		private string[] P00FA2_A84FunApe2 ;
		private string[] P00FA2_A85FunNom1 ;
		private string[] P00FA2_A86FunNom2 ;
	}

	public class pgetfunapenom__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[]{ new ForEachCursor(def[0])
				};
		}

		/// <summary>
		/// Built once and cached in the static def; the query selects the four name columns for one
		/// FunId.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   Object[] prmP00FA2;
			   prmP00FA2 = new Object[] {
			   new ParDef("@AV8FunId",GXType.Int32,9,0)
			   };
			   def = new CursorDef[] {
			   new CursorDef("P00FA2", "SELECT [FunApe1], [FunApe2], [FunNom1], [FunNom2] FROM [Funcionario] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FA2, 1, GxCacheFrequency.OFF ,false,true )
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
					((string[]) buf[1])[0] = rslt.getLongVarchar(2);
					((string[]) buf[2])[0] = rslt.getLongVarchar(3);
					((string[]) buf[3])[0] = rslt.getLongVarchar(4);
					break;
			}
		}

	}

}
