/*
 * Returns a new SdtsdtGlobal whose Empresa field holds the parameter value stored under group
 * General, name Empresa and sequence 0, read through pparlc; Empresa is empty when pparlc finds no
 * such row.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;
namespace GeneXus.Programs {
	public class get_sdtglobal : GXProcedure {
		public get_sdtglobal( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public get_sdtglobal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtsdtGlobal aP0_SdtGlobal )
		{
			initialize();
			executePrivate();
			aP0_SdtGlobal=this.AV8SdtGlobal;
		}

		void executePrivate( )
		{
			GXt_char1 = "General";
			GXt_char2 = "Empresa";
			GXt_int3 = 0;
			new pparlc(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  GXt_char4) ;
			AV8SdtGlobal.gxTpr_Empresa = GXt_char4;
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
			// A fresh SDT on each call, so an earlier call's value never leaks into the result.
			AV8SdtGlobal = new SdtsdtGlobal(context);
			GXt_char1 = "";
			GXt_char2 = "";
			GXt_char4 = "";
			context.Gx_err = 0;
		}

		private short GXt_int3 ;
		private string GXt_char1 ;
		private string GXt_char2 ;
		private string GXt_char4 ;
		private SdtsdtGlobal AV8SdtGlobal ;
	}

}
