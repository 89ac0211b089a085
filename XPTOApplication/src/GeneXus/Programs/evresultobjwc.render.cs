/*
 * Writes the closing part of the evaluation-result web component's form and drives its start-up
 * sequence. SendCloseFormHiddens emits filter values, record fields, grid paging counters and
 * signed hashes as hidden inputs. RenderHtmlCloseForm8O2 then closes either a whole page, when
 * sPrefix is empty, or just the component's div. WB8O0 opens the form and starts the table chain;
 * the chain's end callbacks reach wb_table2_119_8O2e, which emits the grid container and sets
 * wbLoad. WS8O2 runs START8O2 to reset the render flags and read the key and event name, then
 * calls EVT8O2.
 */
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Programs;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Programs
{
	public partial class evresultobjwc : GXWebComponent, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Every input name starts with sPrefix, so several instances of this component on one page
		/// keep distinct fields. Numbers go through NToC with a fixed width and decimal count, then
		/// LTrim removes the leading padding that width leaves.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			GxWebStd.gx_hidden_field( context, sPrefix+"GXH_vEVOCARIDFILTRO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV38EvOCarIdFiltro), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"GXH_vORDEN", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV47Orden), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"GXH_vOBSEVALUADO", StringUtil.RTrim( AV80ObsEvaluado));
			GxWebStd.gx_hidden_field( context, sPrefix+"GXH_vEVOFUNIDFILTRO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV40EvOFunIdFiltro), 9, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"GXH_vEVRFUNIDFILTRO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV43EvRFunIdFiltro), 9, 0, ",", "")));
			send_integrity_footer_hashes( ) ;
			GxWebStd.gx_hidden_field( context, sPrefix+"nRC_GXsfl_79", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_79), 8, 0, ",", "")));
			// The wcpO fields are written with their own widths: 8 digits for EvId and 2 for
			// EvMetodo, the same widths vEVID uses below.
			GxWebStd.gx_hidden_field( context, sPrefix+"wcpOAV46modo", StringUtil.RTrim( wcpOAV46modo));
			GxWebStd.gx_hidden_field( context, sPrefix+"wcpOAV36EvId", StringUtil.LTrim( StringUtil.NToC( (decimal)(wcpOAV36EvId), 8, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"wcpOAV14EvMetodo", StringUtil.LTrim( StringUtil.NToC( (decimal)(wcpOAV14EvMetodo), 2, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"vEVID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV36EvId), 8, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"vPOSTULADOS", StringUtil.RTrim( AV98postulados));
			// Some values get a companion gxhash_ field built by GetSecureSignedToken over the
			// formatted value. Here that is vPOSTULADOS, vVA, vPRFCORRELATIVO, vGHSINLUGARTRA,
			// vHAYCARGOS and vSDTGLOBAL. The token takes the value through
			// context.localUtil.Format with the picture given, so the value and its token are
			// produced from the same data.
			GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vPOSTULADOS", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( AV98postulados, "")), context));
			GxWebStd.gx_hidden_field( context, sPrefix+"vARCHUPLOAD", StringUtil.RTrim( AV88ArchUpload));
			// A1295EvCalifAEv is already a decimal, so it needs no cast, and it is formatted with
			// 7 digits and 2 decimals.
			GxWebStd.gx_hidden_field( context, sPrefix+"EVCALIFAEV", StringUtil.LTrim( StringUtil.NToC( A1295EvCalifAEv, 7, 2, ",", "")));
			GxWebStd.gx_boolean_hidden_field( context, sPrefix+"vVA", AV66va);
			GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vVA", GetSecureSignedToken( sPrefix, AV66va, context));
			GxWebStd.gx_hidden_field( context, sPrefix+"FUNID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A81FunId), 9, 0, ",", "")));
			// The date goes through DToC with "/" as the separator instead of NToC.
			GxWebStd.gx_hidden_field( context, sPrefix+"FUNFECBAJA", context.localUtil.DToC( A151FunFecBaja, 0, "/"));
			GxWebStd.gx_hidden_field( context, sPrefix+"TRAID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A129TraId), 3, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"vPRFCORRELATIVO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV21PrfCorrelativo), 3, 0, ",", "")));
			// The token for the correlativo is computed from the value formatted with picture
			// "ZZ9", while the field itself holds the NToC text with width 3.
			GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vPRFCORRELATIVO", GetSecureSignedToken( sPrefix, context.localUtil.Format( (decimal)(AV21PrfCorrelativo), "ZZ9"), context));
			GxWebStd.gx_hidden_field( context, sPrefix+"vGHSINLUGARTRA", StringUtil.RTrim( AV65GHSinLugarTra));
			GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vGHSINLUGARTRA", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( AV65GHSinLugarTra, "")), context));
			GxWebStd.gx_boolean_hidden_field( context, sPrefix+"vHAYCARGOS", AV69hayCargos);
			GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vHAYCARGOS", GetSecureSignedToken( sPrefix, AV69hayCargos, context));
			GxWebStd.gx_boolean_hidden_field( context, sPrefix+"EVFUNPUBLI", A1459EvFunPubli);
			GxWebStd.gx_hidden_field( context, sPrefix+"vMODO", StringUtil.RTrim( AV46modo));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1265EvId), 8, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"vFUNEMAIL", StringUtil.RTrim( AV106FunEmail));
			GxWebStd.gx_hidden_field( context, sPrefix+"vDIRECCION", StringUtil.RTrim( AV105direccion));
			GxWebStd.gx_hidden_field( context, sPrefix+"vASUNTO", StringUtil.RTrim( AV102asunto));
			GxWebStd.gx_hidden_field( context, sPrefix+"vCUERPOMSGEVLDO", StringUtil.RTrim( AV104CuerpoMsgEvldo));
			GxWebStd.gx_hidden_field( context, sPrefix+"vCUERPOHTML", StringUtil.RTrim( AV103cuerpoHTML));
			GxWebStd.gx_hidden_field( context, sPrefix+"vERROR", StringUtil.LTrim( StringUtil.NToC( AV125Error, 10, 2, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"vPUERTOSMTP", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV109PuertoSMTP), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"vSSL_TLS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV111SSL_TLS), 1, 0, ",", "")));
			// In an Ajax request the structured global value is attached to the Ajax response;
			// otherwise it is written as a hidden structured field.
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, sPrefix+"vSDTGLOBAL", AV22SdtGlobal);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt( sPrefix+"vSDTGLOBAL", AV22SdtGlobal);
			}
			// The token for the structured value is computed on it cast to GxUserType.
			GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vSDTGLOBAL", GetSecureSignedToken( sPrefix, (GxUserType)AV22SdtGlobal, context));
			// Grid paging state, the first record on the page (15 digits) and the end-of-data flag
			// (1 digit), travels with the form.
			GxWebStd.gx_hidden_field( context, sPrefix+"GRIDEVRESULT_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDEVRESULT_nFirstRecordOnPage), 15, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"GRIDEVRESULT_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDEVRESULT_nEOF), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVOFUNNOM1", StringUtil.RTrim( A1281EvOFunNom1));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVOFUNNOM2", StringUtil.RTrim( A1282EvOFunNom2));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVOFUNAPE1", StringUtil.RTrim( A1283EvOFunApe1));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVOFUNAPE2", StringUtil.RTrim( A1284EvOFunApe2));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVRFUNNOM1", StringUtil.RTrim( A1285EvRFunNom1));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVRFUNNOM2", StringUtil.RTrim( A1286EvRFunNom2));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVRFUNAPE1", StringUtil.RTrim( A1287EvRFunApe1));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVRFUNAPE2", StringUtil.RTrim( A1288EvRFunApe2));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVCFUNNOM1", StringUtil.RTrim( A1453EVCFunNom1));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVCFUNNOM2", StringUtil.RTrim( A1454EVCFunNom2));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVCFUNAPE1", StringUtil.RTrim( A1455EVCFunApe1));
			GxWebStd.gx_hidden_field( context, sPrefix+"EVCFUNAPE2", StringUtil.RTrim( A1456EVCFunApe2));
			// The delete-button visibility is written with "." as the separator argument, unlike
			// the "," used for the other fields.
			GxWebStd.gx_hidden_field( context, sPrefix+"vBTNELIMINAR_Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavBtneliminar_Visible), 5, 0, ".", "")));
		}

		/// <summary>
		/// The hidden fields come first. Components in Ajax or SPA requests then get their scripts,
		/// followed by the focus marker, styles and the security token. With no prefix the page is
		/// top-level: it sends the key, component objects, server commands and state, writes
		/// "&lt;/form&gt;" unless wrapped, then scripts and the closing body and html tags.
		/// </summary>
		protected void RenderHtmlCloseForm8O2( )
		{
			SendCloseFormHiddens( ) ;
			if ( StringUtil.Len( sPrefix) != 0 )
			{
				if ( ( context.isAjaxRequest( ) || context.isSpaRequest( ) ) )
				{
					componentjscripts();
				}
			}
			GxWebStd.gx_hidden_field( context, sPrefix+"GX_FocusControl", "notset");
			define_styles( ) ;
			SendSecurityToken(sPrefix);
			if ( StringUtil.Len( sPrefix) == 0 )
			{
				SendAjaxEncryptionKey();
				SendComponentObjects();
				SendServerCommands();
				SendState();
				// In SPA requests output is disabled around the closing form tag, so it is not
				// written, and enabled again afterwards.
				if ( context.isSpaRequest( ) )
				{
					disableOutput();
				}
				if ( ! ( nGXWrapped == 1 ) )
				{
					context.WriteHtmlTextNl( "</form>") ;
				}
				if ( context.isSpaRequest( ) )
				{
					enableOutput();
				}
				include_jscripts( ) ;
				context.WriteHtmlTextNl( "</body>") ;
				context.WriteHtmlTextNl( "</html>") ;
				if ( context.isSpaRequest( ) )
				{
					enableOutput();
				}
			}
			else
			{
				// With a prefix the component sends its own state and closes its div. JS output is
				// re-enabled only when toggleJsOutput is set and the request is SPA.
				SendWebComponentState();
				context.WriteHtmlText( "</div>") ;
				if ( toggleJsOutput )
				{
					if ( context.isSpaRequest( ) )
					{
						enableJsOutput();
					}
				}
			}
		}

		public override string GetPgmname( )
		{
			return "EvResultObjWC" ;
		}

		public override string GetPgmdesc( )
		{
			return "Resultado de la evaluación" ;
		}

		/// <summary>
		/// In Ajax requests output is disabled before rendering. On the first pass (wbLoad false)
		/// it writes the headers, for top-level pages only, and opens the form. A component also
		/// records "evresultobjwc.aspx" in _CMPPGM. The table is then rendered with wbgen true;
		/// once wbLoad is set, later passes pass false.
		/// </summary>
		protected void WB8O0( )
		{
			if ( context.isAjaxRequest( ) )
			{
				disableOutput();
			}
			if ( ! wbLoad )
			{
				if ( StringUtil.Len( sPrefix) == 0 )
				{
					RenderHtmlHeaders( ) ;
				}
				RenderHtmlOpenForm( ) ;
				if ( StringUtil.Len( sPrefix) != 0 )
				{
					GxWebStd.gx_hidden_field( context, sPrefix+"_CMPPGM", "evresultobjwc.aspx");
				}
				wb_table1_2_8O2( true) ;
			}
			else
			{
				wb_table1_2_8O2( false) ;
			}
		}

		/// <summary>
		/// The end callback of the first table passes the same wbgen flag on to the second table.
		/// </summary>
		protected void wb_table1_2_8O2e( bool wbgen )
		{
			if ( wbgen )
			{
				wb_table2_119_8O2( true) ;
			}
			else
			{
				wb_table2_119_8O2( false) ;
			}
		}

		protected void wb_table2_119_8O2e( bool wbgen )
		{
			// The block runs only when wbEnd is 79 and resets it to 0, so one end callback emits
			// the grid container at most once.
			if ( wbEnd == 79 )
			{
				wbEnd = 0;
				if ( isFullAjaxMode( ) )
				{
					// A wrapped grid only needs its table and div closed. Otherwise the paging
					// counters are attached to the container, an empty placeholder div is written,
					// and the grid is assigned to the Ajax response.
					if ( GridevresultContainer.GetWrapped() == 1 )
					{
						context.WriteHtmlText( "</table>") ;
						context.WriteHtmlText( "</div>") ;
					}
					else
					{
						GridevresultContainer.AddObjectProperty("GRIDEVRESULT_nEOF", GRIDEVRESULT_nEOF);
						GridevresultContainer.AddObjectProperty("GRIDEVRESULT_nFirstRecordOnPage", GRIDEVRESULT_nFirstRecordOnPage);
						sStyleString = "";
						context.WriteHtmlText( "<div id=\""+sPrefix+"GridevresultContainerDiv\" "+sStyleString+"></div>") ;
						context.httpAjaxContext.ajax_rsp_assign_grid(sPrefix+"_Gridevresult", GridevresultContainer);
						if ( ! isAjaxCallMode( ) && ! context.isSpaRequest( ) )
						{
							// Full container data is written only outside Ajax-call mode and SPA
							// requests.
							GxWebStd.gx_hidden_field( context, sPrefix+"GridevresultContainerData", GridevresultContainer.ToJavascriptSource());
						}
						if ( ( context.isAjaxRequest( ) || context.isSpaRequest( ) ) )
						{
							GxWebStd.gx_hidden_field( context, sPrefix+"GridevresultContainerDataV", GridevresultContainer.GridValuesHidden());
						}
						else
						{
							// Outside Ajax and SPA the values go into a raw input whose value sits
							// in single quotes, so HtmlAttributeEncode is applied to them.
							context.WriteHtmlText( "<input type=\"hidden\" name=\""+sPrefix+"GridevresultContainerDataV\" value='"+System.Web.HttpUtility.HtmlAttributeEncode( GridevresultContainer.GridValuesHidden())+"'/>") ;
						}
					}
				}
			}
			// wbLoad is set even when nothing was written, so the next WB8O0 call takes the false
			// branch.
			wbLoad = true;
		}

		/// <summary>
		/// The render flags are reset first. A component (non-empty prefix) gets GXKey by
		/// decrypting the GX_SESSION_ID cookie with the server key.
		/// </summary>
		protected void START8O2( )
		{
			wbLoad = false;
			wbEnd = 0;
			wbStart = 0;
			if ( StringUtil.Len( sPrefix) != 0 )
			{
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			}
			// Top-level pages add meta items outside SPA, reset wjLoc, nUserReturn and wbHandled,
			// and read the posted _EventName into sXEvt.
			if ( StringUtil.Len( sPrefix) == 0 )
			{
				if ( ! context.isSpaRequest( ) )
				{
					if ( context.ExposeMetadata( ) )
					{
						Form.Meta.addItem("generator", "GeneXus .NET Framework 17_0_9-159740", 0) ;
					}
					Form.Meta.addItem("description", "Resultado de la evaluación", 0) ;
				}
				context.wjLoc = "";
				context.nUserReturn = 0;
				context.wbHandled = 0;
				if ( StringUtil.Len( sPrefix) == 0 )
				{
					sXEvt = cgiGet( "_EventName");
				}
			}
			wbErr = false;
			// STRUP8O0 runs only while nDoneStart is 0. For a component it also requires nDraw to
			// equal 1.
			if ( StringUtil.Len( sPrefix) == 0 )
			{
				if ( nDoneStart == 0 )
				{
					STRUP8O0( ) ;
				}
			}
			else
			{
				if ( nDraw == 1 )
				{
					if ( nDoneStart == 0 )
					{
						STRUP8O0( ) ;
					}
				}
			}
		}

		/// <summary>
		/// START8O2 must come first so the flags, key and event name are set before EVT8O2 handles
		/// events.
		/// </summary>
		protected void WS8O2( )
		{
			START8O2( ) ;
			EVT8O2( ) ;
		}
	}
}
