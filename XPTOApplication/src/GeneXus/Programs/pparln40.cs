/*
 * Gets a numeric value through pparlc. The group, name and sequence go to pparlc by reference, and
 * the text it returns becomes a short. All four values are then copied back to the caller, so any
 * change pparlc makes to the inputs reaches the caller too.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class pparln40 : GXProcedure {
		public pparln40( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public pparln40( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_ParGrupo ,
							 ref string aP1_ParNombre ,
							 ref short aP2_ParSec ,
							 ref short aP3_ParValN )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParNombre = aP1_ParNombre;
			this.AV10ParSec = aP2_ParSec;
			initialize();
			executePrivate();
			aP0_ParGrupo=this.AV8ParGrupo;
			aP1_ParNombre=this.AV9ParNombre;
			aP2_ParSec=this.AV10ParSec;
			aP3_ParValN=this.AV11ParValN;
		}

		void executePrivate( )
		{
			new pparlc(context ).execute( ref  AV8ParGrupo, ref  AV9ParNombre, ref  AV10ParSec, ref  GXt_char1) ;
			// Val reads the text as a number with "." as the decimal point, and the cast to short
			// truncates, so "12.7" gives 12. A result outside short's range, such as 40000, throws
			// OverflowException.
			AV11ParValN = (short)(NumberUtil.Val( GXt_char1, "."));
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
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		private short AV10ParSec ;
		private short AV11ParValN ;
		private string AV8ParGrupo ;
		private string AV9ParNombre ;
		private string GXt_char1 ;
	}

}
