/*
 * Fetches a text through pparlc. execute keeps the group and name and clears the result. It then
 * calls pparlc with them and 0 as the third argument, and hands back the text pparlc wrote. With
 * the parameterless constructor the object runs as main and builds its own context and data
 * stores, and cleanup then closes their connections.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;
namespace GeneXus.Programs {
	public class pparlclargo : GXProcedure {
		public pparlclargo( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public pparlclargo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_ParGrupo ,
							 string aP1_ParNombre ,
							 ref string aP2_ParValLargo )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParNombre = aP1_ParNombre;
			initialize();
			executePrivate();
			aP2_ParValLargo=this.AV10ParValLargo;
		}

		void executePrivate( )
		{
			GXt_int1 = 0;
			new pparlc(context ).execute( ref  AV8ParGrupo, ref  AV9ParNombre, ref  GXt_int1, ref  AV10ParValLargo) ;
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
			AV10ParValLargo = "";
			context.Gx_err = 0;
		}

		private short GXt_int1 ;
		private string AV8ParGrupo ;
		private string AV9ParNombre ;
		private string AV10ParValLargo ;
	}

}
