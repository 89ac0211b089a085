/*
 * Holds one text value, Empresa, behind a get/set property, starting as an empty string.
 */
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class SdtsdtGlobal : GxUserType {
		public SdtsdtGlobal( IGxContext context )
		{
			initialize();
		}

		public string gxTpr_Empresa
		{
			get { return gxTv_SdtsdtGlobal_Empresa ; }
			set { gxTv_SdtsdtGlobal_Empresa = value; }
		}

		public void initialize( )
		{
			gxTv_SdtsdtGlobal_Empresa = "";
		}

		private string gxTv_SdtsdtGlobal_Empresa ;
	}

}
