/*
 * Runs the request lifecycle of a prefixed web component. componentprocess builds the control-name
 * prefix, routes messages into the component's own list, initializes, reads parameters and handles
 * the event, and draws only in full Ajax mode. componentstart and componentdraw run the start
 * phase while nDoneStart is zero. componentprocess, WCStart and componentdraw each save their
 * messages under the prefix and then restore the caller's list. Hidden fields, script and style
 * registration, and per-row grid control names all use that prefix.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System;
using System.Web.SessionState;
using System.Xml.Serialization;
namespace GeneXus.Programs
{
	public partial class evresultobjwc : GeneXus.Http.GXWebComponent, System.Web.SessionState.IRequiresSessionState
	{
		public override void componentprocess(string sPPrefix, string sPSFPrefix, string sCompEvt )
		{
			sCompPrefix = sPPrefix ;
			sSFPrefix = sPSFPrefix ;
			// The combined prefix sets the names of every hidden field and grid control, so two
			// instances of the component on one page do not clash.
			sPrefix = sCompPrefix + sSFPrefix;
			this.BackMsgLst = this.context.GX_msglist ;
			// The context's list is swapped for LclMsgLst so this component's messages stay
			// separate. It is restored at the end, after SaveComponentMsgList has stored them.
			this.context.GX_msglist= this.LclMsgLst ;
			INITWEB( ) ;
			// nDraw is 0 here and 1 in WCStart. This separates a process call from a start or draw
			// call.
			nDraw = 0 ;
			PA8O2( ) ;
			sEvt = sCompEvt ;
			WCParametersGet( ) ;
			WS8O2( ) ;
			if ( isFullAjaxMode( ) )
			{
				componentdraw();
			}
			SaveComponentMsgList( sPrefix);
			this.context.GX_msglist = this.BackMsgLst ;
		}

		public override void componentstart( )
		{
			// The start phase runs only while nDoneStart is still zero, so repeated calls do not
			// start the component twice.
			if ( 0 == nDoneStart )
			{
				WCStart( ) ;
			}
		}

		protected void WCStart( )
		{
			nDraw = 1 ;
			this.BackMsgLst = this.context.GX_msglist ;
			this.context.GX_msglist= this.LclMsgLst ;
			WS8O2( ) ;
			SaveComponentMsgList( sPrefix);
			this.context.GX_msglist = this.BackMsgLst ;
		}

		protected void WCParametersSet( )
		{
			// String parameters are right-trimmed. The numeric ones are formatted with NToC to
			// widths 8 and 2 with no decimals, then left-trimmed. For example, AV36EvId = 42 gives
			// "42".
			GxWebStd.gx_hidden_field( context, sPrefix+"AV46modo_PARM", StringUtil.RTrim( AV46modo));
			// The _CTRL field is written only when a control name was supplied for the parameter.
			if ( StringUtil.Len( StringUtil.RTrim( sCtrlAV46modo)) > 0 )
			{
				GxWebStd.gx_hidden_field( context, sPrefix+"AV46modo_CTRL", StringUtil.RTrim( sCtrlAV46modo));
			}
			GxWebStd.gx_hidden_field( context, sPrefix+"AV36EvId_PARM", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV36EvId), 8, 0, ",", "")));
			if ( StringUtil.Len( StringUtil.RTrim( sCtrlAV36EvId)) > 0 )
			{
				GxWebStd.gx_hidden_field( context, sPrefix+"AV36EvId_CTRL", StringUtil.RTrim( sCtrlAV36EvId));
			}
			GxWebStd.gx_hidden_field( context, sPrefix+"AV14EvMetodo_PARM", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV14EvMetodo), 2, 0, ",", "")));
			if ( StringUtil.Len( StringUtil.RTrim( sCtrlAV14EvMetodo)) > 0 )
			{
				GxWebStd.gx_hidden_field( context, sPrefix+"AV14EvMetodo_CTRL", StringUtil.RTrim( sCtrlAV14EvMetodo));
			}
		}

		public override void componentdraw( )
		{
			if ( 0 == nDoneStart )
			{
				WCStart( ) ;
			}
			this.BackMsgLst = this.context.GX_msglist ;
			this.context.GX_msglist= this.LclMsgLst ;
			WCParametersSet( ) ;
			WE8O2( ) ;
			SaveComponentMsgList( sPrefix);
			this.context.GX_msglist = this.BackMsgLst ;
		}

		public override string getstring( string sGXControl )
		{
			string sCtrlName ;
			// A leading "&" marks a variable. For example, "&Puntaje" becomes "Puntaje" and is
			// read from sPrefix+"vPUNTAJE".
			if ( StringUtil.StrCmp(StringUtil.Substring( sGXControl, 1, 1), "&") == 0 )
			{
				sCtrlName = StringUtil.Substring( sGXControl, 2, StringUtil.Len( sGXControl)-1);
			}
			else
			{
				sCtrlName = sGXControl;
			}
			return cgiGet( sPrefix+"v"+StringUtil.Upper( sCtrlName)) ;
		}

		public override void componentjscripts( )
		{
			include_jscripts( ) ;
		}

		public override void componentthemes()
		{
			define_styles( ) ;
		}

		protected void define_styles( )
		{
			AddStyleSheetFile("calendar-system.css", "", false);
			// The cache invalidation token is appended as a query string, so browsers fetch the
			// theme file again when the token changes.
			AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
			// The current output state is kept so that output is switched on only while scripts
			// are registered for SPA requests, then switched back off.
			bool outputEnabled = isOutputEnabled( );
			if ( context.isSpaRequest( ) )
				enableOutput();
			idxLst = 1 ;
			// Form.Jscriptsrc is indexed from 1, so the loop runs from 1 to Count inclusive. An
			// empty collection adds nothing.
			while ( idxLst <= Form.Jscriptsrc.Count )
			{
				context.AddJavascriptSource(StringUtil.RTrim( Form.Jscriptsrc.Item(idxLst)), "?202441810521511", true, true);
				idxLst = (int)(idxLst+1) ;
			}
			if ( ! outputEnabled )
			{
				if ( context.isSpaRequest( ) )
					disableOutput();
			}
		}

		protected void include_jscripts( )
		{
			// The component's own script is added only when nGXWrapped is not 1.
			if ( ! ( ( nGXWrapped == 1 ) ) )
			{
				context.AddJavascriptSource("evresultobjwc.js", "?202441810521511", false, true);
			}
			/* End function include_jscripts */
		}

		protected void SubsflControlProps_792( )
		{
			// Each grid control name joins the prefix, a fixed stem and the current row index.
			// These names must match the ones used when the row's values are read back.
			edtEvOFunApeN_Internalname = sPrefix+"EVOFUNAPEN_"+sGXsfl_79_idx;
			edtEvOFunId_Internalname = sPrefix+"EVOFUNID_"+sGXsfl_79_idx;
			edtEvOCarDesc_Internalname = sPrefix+"EVOCARDESC_"+sGXsfl_79_idx;
			edtEvRFunApeN_Internalname = sPrefix+"EVRFUNAPEN_"+sGXsfl_79_idx;
			edtEvRFunId_Internalname = sPrefix+"EVRFUNID_"+sGXsfl_79_idx;
			edtEVCFunApeN_Internalname = sPrefix+"EVCFUNAPEN_"+sGXsfl_79_idx;
			edtEVCFunId_Internalname = sPrefix+"EVCFUNID_"+sGXsfl_79_idx;
			edtavEvrcardesc_Internalname = sPrefix+"vEVRCARDESC_"+sGXsfl_79_idx;
			edtavPuntaje_Internalname = sPrefix+"vPUNTAJE_"+sGXsfl_79_idx;
			edtavPublicado_Internalname = sPrefix+"vPUBLICADO_"+sGXsfl_79_idx;
			edtavBtncargaobjetivos_Internalname = sPrefix+"vBTNCARGAOBJETIVOS_"+sGXsfl_79_idx;
			edtavBtnpublicar_Internalname = sPrefix+"vBTNPUBLICAR_"+sGXsfl_79_idx;
			edtavBtnver_Internalname = sPrefix+"vBTNVER_"+sGXsfl_79_idx;
			edtavBtnimprimir_Internalname = sPrefix+"vBTNIMPRIMIR_"+sGXsfl_79_idx;
			edtavBtneliminar_Internalname = sPrefix+"vBTNELIMINAR_"+sGXsfl_79_idx;
			edtEvOCarId_Internalname = sPrefix+"EVOCARID_"+sGXsfl_79_idx;
			cmbEvOFunActE_Internalname = sPrefix+"EVOFUNACTE_"+sGXsfl_79_idx;
		}

		protected void SubsflControlProps_fel_792( )
		{
			// These are the same names as in SubsflControlProps_792, but built from
			// sGXsfl_79_fel_idx instead of sGXsfl_79_idx.
			edtEvOFunApeN_Internalname = sPrefix+"EVOFUNAPEN_"+sGXsfl_79_fel_idx;
			edtEvOFunId_Internalname = sPrefix+"EVOFUNID_"+sGXsfl_79_fel_idx;
			edtEvOCarDesc_Internalname = sPrefix+"EVOCARDESC_"+sGXsfl_79_fel_idx;
			edtEvRFunApeN_Internalname = sPrefix+"EVRFUNAPEN_"+sGXsfl_79_fel_idx;
			edtEvRFunId_Internalname = sPrefix+"EVRFUNID_"+sGXsfl_79_fel_idx;
			edtEVCFunApeN_Internalname = sPrefix+"EVCFUNAPEN_"+sGXsfl_79_fel_idx;
			edtEVCFunId_Internalname = sPrefix+"EVCFUNID_"+sGXsfl_79_fel_idx;
			edtavEvrcardesc_Internalname = sPrefix+"vEVRCARDESC_"+sGXsfl_79_fel_idx;
			edtavPuntaje_Internalname = sPrefix+"vPUNTAJE_"+sGXsfl_79_fel_idx;
			edtavPublicado_Internalname = sPrefix+"vPUBLICADO_"+sGXsfl_79_fel_idx;
			edtavBtncargaobjetivos_Internalname = sPrefix+"vBTNCARGAOBJETIVOS_"+sGXsfl_79_fel_idx;
			edtavBtnpublicar_Internalname = sPrefix+"vBTNPUBLICAR_"+sGXsfl_79_fel_idx;
			edtavBtnver_Internalname = sPrefix+"vBTNVER_"+sGXsfl_79_fel_idx;
			edtavBtnimprimir_Internalname = sPrefix+"vBTNIMPRIMIR_"+sGXsfl_79_fel_idx;
			edtavBtneliminar_Internalname = sPrefix+"vBTNELIMINAR_"+sGXsfl_79_fel_idx;
			edtEvOCarId_Internalname = sPrefix+"EVOCARID_"+sGXsfl_79_fel_idx;
			cmbEvOFunActE_Internalname = sPrefix+"EVOFUNACTE_"+sGXsfl_79_fel_idx;
		}
	}
}
