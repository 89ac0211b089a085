/*
 * Gives the default body text for a message type. Type 5 gets a fixed greeting carrying the
 * %NOMFUN% and %EMP% markers. Any other type gets an empty string, because initialize clears the
 * result before executePrivate runs.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;
namespace GeneXus.Programs {
	public class vencdocprefcuerpodefault : GXProcedure {
		public vencdocprefcuerpodefault( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public vencdocprefcuerpodefault( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( short aP0_Tipo ,
							 out string aP1_Cuerpo )
		{
			this.AV8Tipo = aP0_Tipo;
			initialize();
			executePrivate();
			aP1_Cuerpo=this.AV9Cuerpo;
		}

		void executePrivate( )
		{
			if ( AV8Tipo == 5 )
			{
				// Each "\n\n" leaves a blank line between the greeting, the sentence and the %EMP%
				// line.
				AV9Cuerpo = "Estimado/a %NOMFUN%:"+"\n\n"+"Tiene evaluaciones de desempeño publicadas pendientes para visualizar."+"\n\n"+"%EMP%";
			}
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
			AV9Cuerpo = "";
			context.Gx_err = 0;
		}

		private short AV8Tipo ;
		private string AV9Cuerpo ;
	}

}
