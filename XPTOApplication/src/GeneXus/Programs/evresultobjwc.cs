/*
 * Renders a filter table and a grid of evaluation result rows for one evaluation id, each row
 * showing the evaluated person and cargo, the evaluator, the EVCFunId person, the score and the
 * publication flag. Component parameters and filter values are read back from posted form fields
 * under the component's prefix. RF8O2 then rebuilds the grid: the Refresh routine resolves the
 * filter names, the query built by evresultobjwc__default runs with only the non-zero filters, and
 * each fetched row is copied into A fields, enriched by E228O2 and sent as one grid row. The row
 * counter nGXsfl_79_idx and its padded text form are shared state that PA8O2, RF8O2 and
 * sendrow_792 reset and advance.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
using System.Text;
namespace GeneXus.Programs
{
	public partial class evresultobjwc : GXWebComponent, System.Web.SessionState.IRequiresSessionState
	{
		public evresultobjwc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Guarded by nDonePA, so the row counter reset runs once per instance, not on every call.
		/// </summary>
		protected void PA8O2( )
		{
			if ( nDonePA == 0 )
			{
				nGXsfl_79_idx = 1;
				sGXsfl_79_idx = "0001";
				SubsflControlProps_792( ) ;
				nDonePA = 1;
			}
		}

		/// <summary>
		/// Each parameter has two sources: when the posted _CTRL field holds a non-empty name, the
		/// value is read from the field with that name; otherwise it comes from the _PARM field.
		/// For example, AV36EvId_CTRL holding vX makes EvId come from field vX.
		/// </summary>
		protected void WCParametersGet( )
		{
			/* Read Component Parameters. */
			sCtrlAV46modo = cgiGet( sPrefix+"AV46modo_CTRL");
			if ( StringUtil.Len( sCtrlAV46modo) > 0 )
			{
				AV46modo = cgiGet( sCtrlAV46modo);
			}
			else
			{
				AV46modo = cgiGet( sPrefix+"AV46modo_PARM");
			}
			sCtrlAV36EvId = cgiGet( sPrefix+"AV36EvId_CTRL");
			if ( StringUtil.Len( sCtrlAV36EvId) > 0 )
			{
				// Val parses with '.' as the decimal point and the cast truncates, so 12.7 gives
				// 12; a value outside the int or short range throws OverflowException on the cast.
				AV36EvId = (int)(NumberUtil.Val( cgiGet( sCtrlAV36EvId), "."));
			}
			else
			{
				AV36EvId = (int)(NumberUtil.Val( cgiGet( sPrefix+"AV36EvId_PARM"), "."));
			}
			sCtrlAV14EvMetodo = cgiGet( sPrefix+"AV14EvMetodo_CTRL");
			if ( StringUtil.Len( sCtrlAV14EvMetodo) > 0 )
			{
				AV14EvMetodo = (short)(NumberUtil.Val( cgiGet( sCtrlAV14EvMetodo), "."));
			}
			else
			{
				AV14EvMetodo = (short)(NumberUtil.Val( cgiGet( sPrefix+"AV14EvMetodo_PARM"), "."));
			}
		}

		protected void STRUP8O0( )
		{
			/* Execute user event: Start */
			E208O2 ();
			// Marks the Start routine as done; the global SDT it loads is filled before any saved
			// value is read.
			nDoneStart = 1;
			/* Read saved values. */
			nRC_GXsfl_79 = (int)(NumberUtil.Val( cgiGet( sPrefix+"nRC_GXsfl_79"), "."));
			// Keeps a copy of the three parameters as read at start, separate from the working AV
			// fields.
			wcpOAV46modo = AV46modo;
			wcpOAV36EvId = AV36EvId;
			wcpOAV14EvMetodo = AV14EvMetodo;
			/* Read variables values. */
			AV38EvOCarIdFiltro = (short)(NumberUtil.Val( cgiGet( sPrefix+"vEVOCARIDFILTRO"), "."));
			// Filter values come from the same prefixed field names that wb_table1_2_8O2 writes,
			// so renaming a control on one side breaks the round trip.
			AV40EvOFunIdFiltro = (int)(NumberUtil.Val( cgiGet( sPrefix+"vEVOFUNIDFILTRO"), "."));
			AV43EvRFunIdFiltro = (int)(NumberUtil.Val( cgiGet( sPrefix+"vEVRFUNIDFILTRO"), "."));
		}

		protected void EVT8O2( )
		{
			// An empty sEvt means no event was posted, and nothing is marked handled.
			if ( StringUtil.Len( sEvt) > 0 )
			{
				if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
				{
					/* The Refresh event runs with the grid's load, when the component draws. */
					context.wbHandled = 1;
				}
			}
		}

		protected void WE8O2( )
		{
			// In full Ajax mode no HTML is produced here; otherwise the grid is reloaded before
			// the rest of the component is written.
			if ( ! isFullAjaxMode( ) )
			{
				RF8O2( ) ;
				WB8O0( ) ;
				RenderHtmlCloseForm8O2( ) ;
			}
		}

		protected void wb_table1_2_8O2( bool wbgen )
		{
			if ( wbgen )
			{
				/* Table start */
				sStyleString = "";
				// Every control id starts with sPrefix, the same prefix used when the posted
				// values are read in STRUP8O0 and WCParametersGet.
				context.WriteHtmlTextNl( "<table id=\""+sPrefix+"TABLEFILTROS\""+sStyleString+">") ;
				context.WriteHtmlText( "<tr><td>Cargo</td><td>") ;
				// A filter of 0 shows as 0, and 0 also means that filter is left out when the
				// query is built.
				GxWebStd.gx_single_line_edit( context, sPrefix+"vEVOCARIDFILTRO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV38EvOCarIdFiltro), 4, 0, ",", "")));
				context.WriteHtmlTextNl( "</td></tr>") ;
				context.WriteHtmlText( "<tr><td>Evaluado</td><td>") ;
				GxWebStd.gx_single_line_edit( context, sPrefix+"vEVOFUNIDFILTRO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV40EvOFunIdFiltro), 9, 0, ",", "")));
				// The resolved name is HTML-encoded, so characters such as < in a name show as
				// text instead of markup; it is empty when no Funcionario row matches the id.
				context.WriteHtmlTextNl( "</td><td>"+System.Web.HttpUtility.HtmlEncode( StringUtil.RTrim( AV39EvOFunApeNomFiltro))+"</td></tr>") ;
				context.WriteHtmlText( "<tr><td>Evaluador</td><td>") ;
				GxWebStd.gx_single_line_edit( context, sPrefix+"vEVRFUNIDFILTRO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV43EvRFunIdFiltro), 9, 0, ",", "")));
				context.WriteHtmlTextNl( "</td><td>"+System.Web.HttpUtility.HtmlEncode( StringUtil.RTrim( AV42EvRFunApeNomFiltro))+"</td></tr>") ;
				context.WriteHtmlTextNl( "</table>") ;
				wb_table1_2_8O2e( true) ;
			}
			else
			{
				wb_table1_2_8O2e( false) ;
			}
		}

		protected void wb_table2_119_8O2( bool wbgen )
		{
			if ( wbgen )
			{
				/* Table start */
				context.WriteHtmlTextNl( "<table id=\""+sPrefix+"TABLEGRID\"><tr><td>") ;
				/*  Grid Control  */
				GridevresultContainer.Render( sPrefix+"GridevresultContainerTbl");
				// Pairs with wbStart, which RF8O2 sets to the same grid number.
				wbEnd = 79;
				context.WriteHtmlTextNl( "</td></tr></table>") ;
				wb_table2_119_8O2e( true) ;
			}
			else
			{
				wb_table2_119_8O2e( false) ;
			}
		}

		protected void RF8O2( )
		{
			// Rows from the earlier load are dropped before reloading, so rows are not duplicated
			// across refreshes.
			GridevresultContainer.Clear();
			wbStart = 79;
			/* Execute user event: Refresh */
			E218O2 ();
			// The counter restarts at 1 for each load; sendrow_792 then advances it once per row.
			nGXsfl_79_idx = 1;
			sGXsfl_79_idx = "0001";
			SubsflControlProps_792( ) ;
			// Values go in the exact order and boxed types that conditional_H008O2 expects,
			// because getDynamicStatement unboxes each one with a cast to short or int; passing an
			// int where a short is expected throws InvalidCastException. The second array has one
			// entry per value.
			pr_default.dynParam(0, new Object[]{ new Object[]{AV38EvOCarIdFiltro, AV40EvOFunIdFiltro, AV43EvRFunIdFiltro, A1277EvOCarId, A1273EvOFunId, A1274EvRFunId, AV36EvId, A1265EvId}, new int[]{3, 2, 2, 3, 2, 2, 2, 2}});
			/* Using cursor H008O2 */
			pr_default.execute(0, new Object[] {AV36EvId, AV38EvOCarIdFiltro, AV40EvOFunIdFiltro, AV43EvRFunIdFiltro});
			// Rows are read until the cursor reports status 101; each pass copies the one-element
			// buffers, which hold only the current row, into the A fields before E228O2 uses them.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1265EvId = H008O2_A1265EvId[0];
				A1273EvOFunId = H008O2_A1273EvOFunId[0];
				A1277EvOCarId = H008O2_A1277EvOCarId[0];
				A1274EvRFunId = H008O2_A1274EvRFunId[0];
				A1452EVCFunId = H008O2_A1452EVCFunId[0];
				A1295EvCalifAEv = H008O2_A1295EvCalifAEv[0];
				A1459EvFunPubli = H008O2_A1459EvFunPubli[0];
				A1278EvOCarDesc = H008O2_A1278EvOCarDesc[0];
				A1383EvOFunActE = H008O2_A1383EvOFunActE[0];
				A1279EvRCarDesc = H008O2_A1279EvRCarDesc[0];
				/* Execute user event: Gridevresult.Load */
				E228O2 ();
				pr_default.readNext(0);
			}
			pr_default.close(0);
			GRIDEVRESULT_nEOF = 1;
			// Number of rows loaded: with three rows the index goes 1, 2, 3, 4 and nRC_GXsfl_79
			// becomes 3; an empty result gives 0.
			nRC_GXsfl_79 = (int)(nGXsfl_79_idx-1);
		}

		/// <summary>
		/// Fills AV22SdtGlobal through get_sdtglobal, replacing the empty instance created in
		/// initialize.
		/// </summary>
		protected void E208O2( )
		{
			/* Start Routine */
			new get_sdtglobal(context ).execute( out  AV22SdtGlobal) ;
		}

		/// <summary>
		/// Button captions are reset on every refresh, and both filter names are looked up again so
		/// they follow the current filter ids; an id with no Funcionario row yields an empty name.
		/// </summary>
		protected void E218O2( )
		{
			/* Refresh Routine */
			AV28btnEliminar = "Eliminar";
			AV30btnVer = "Ver";
			AV29btnImprimir = "Imprimir";
			AV27btnCargaObjetivos = "Objetivos";
			new pgetfunapenom(context ).execute(  AV40EvOFunIdFiltro, out  AV39EvOFunApeNomFiltro) ;
			new pgetfunapenom(context ).execute(  AV43EvRFunIdFiltro, out  AV42EvRFunApeNomFiltro) ;
		}

		/// <summary>
		/// Runs once per fetched row, after the A fields hold that row, and resolves three names
		/// with three separate queries, so a load of n rows issues 3n name lookups besides the main
		/// query.
		/// </summary>
		protected void E228O2( )
		{
			/* Gridevresult_Load Routine */
			new pgetfunapenom(context ).execute(  A1273EvOFunId, out  A1289EvOFunApeN) ;
			new pgetfunapenom(context ).execute(  A1274EvRFunId, out  A1290EvRFunApeN) ;
			new pgetfunapenom(context ).execute(  A1452EVCFunId, out  A1457EVCFunApeN) ;
			AV41EvrCarDesc = A1279EvRCarDesc;
			// The score is formatted with two decimals and left-trimmed for display.
			AV73Puntaje = StringUtil.LTrim( StringUtil.NToC( A1295EvCalifAEv, 7, 2, ",", ""));
			// The published flag becomes the text Sí or No.
			AV99Publicado = (A1459EvFunPubli ? "Sí" : "No");
			AV97btnPublicar = "Publicar";
			// sendrow_792 reads the A and AV fields set above, so these assignments must come
			// first.
			sendrow_792( ) ;
		}

		/// <summary>
		/// Builds one grid row from the current A and AV fields, with sixteen edit columns and one
		/// combobox added in the grid's column order, then advances the row counter.
		/// </summary>
		protected void sendrow_792( )
		{
			SubsflControlProps_792( ) ;
			GridevresultRow = GXWebRow.GetNew(context);
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEvOFunApeN_Internalname, StringUtil.RTrim( A1289EvOFunApeN)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEvOFunId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1273EvOFunId), 9, 0, ",", ""))});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEvOCarDesc_Internalname, StringUtil.RTrim( A1278EvOCarDesc)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEvRFunApeN_Internalname, StringUtil.RTrim( A1290EvRFunApeN)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEvRFunId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1274EvRFunId), 9, 0, ",", ""))});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEVCFunApeN_Internalname, StringUtil.RTrim( A1457EVCFunApeN)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEVCFunId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1452EVCFunId), 9, 0, ",", ""))});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavEvrcardesc_Internalname, StringUtil.RTrim( AV41EvrCarDesc)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavPuntaje_Internalname, StringUtil.RTrim( AV73Puntaje)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavPublicado_Internalname, StringUtil.RTrim( AV99Publicado)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavBtncargaobjetivos_Internalname, StringUtil.RTrim( AV27btnCargaObjetivos)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavBtnpublicar_Internalname, StringUtil.RTrim( AV97btnPublicar)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavBtnver_Internalname, StringUtil.RTrim( AV30btnVer)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavBtnimprimir_Internalname, StringUtil.RTrim( AV29btnImprimir)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtavBtneliminar_Internalname, StringUtil.RTrim( AV28btnEliminar)});
			GridevresultRow.AddColumnProperties("edit", -1, isAjaxCallMode( ), new Object[] {edtEvOCarId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1277EvOCarId), 4, 0, ",", ""))});
			GridevresultRow.AddColumnProperties("combobox", -1, isAjaxCallMode( ), new Object[] {cmbEvOFunActE_Internalname, StringUtil.RTrim( A1383EvOFunActE)});
			GridevresultContainer.AddRow(GridevresultRow);
			nGXsfl_79_idx = (int)(nGXsfl_79_idx+1);
			// Keeps the text index four digits wide: index 12 becomes 0012.
			sGXsfl_79_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.NToC( (decimal)(nGXsfl_79_idx), 4, 0, ",", "")), 4, "0");
		}

		public override void initialize( )
		{
			sEvt = "";
			sXEvt = "";
			GXKey = "";
			sStyleString = "";
			AV46modo = "";
			wcpOAV46modo = "";
			Form = new GXWebForm();
			LclMsgLst = new msglist();
			BackMsgLst = new msglist();
			GridevresultContainer = new GXWebGrid( context);
			AV22SdtGlobal = new SdtsdtGlobal(context);
			edtavBtneliminar_Visible = 1;
			H008O2_A1265EvId = new int[1] ;
			H008O2_A1273EvOFunId = new int[1] ;
			H008O2_A1277EvOCarId = new short[1] ;
			H008O2_A1274EvRFunId = new int[1] ;
			H008O2_A1452EVCFunId = new int[1] ;
			H008O2_A1295EvCalifAEv = new decimal[1] ;
			H008O2_A1459EvFunPubli = new bool[] {false} ;
			H008O2_A1278EvOCarDesc = new string[] {""} ;
			H008O2_A1383EvOFunActE = new string[] {""} ;
			H008O2_A1279EvRCarDesc = new string[] {""} ;
			// The buffers' order in this list must match the buf indices written in getResults,
			// buf[0] being EvId through buf[9] being the evaluator's cargo description.
			pr_default = new DataStoreProvider(context, new evresultobjwc__default(),
				new Object[][] {
					new Object[] {
					H008O2_A1265EvId, H008O2_A1273EvOFunId, H008O2_A1277EvOCarId, H008O2_A1274EvRFunId, H008O2_A1452EVCFunId, H008O2_A1295EvCalifAEv, H008O2_A1459EvFunPubli, H008O2_A1278EvOCarDesc, H008O2_A1383EvOFunActE, H008O2_A1279EvRCarDesc
					}
				}
			);
		}

		/// <summary>
		/// Becomes 1 once PA8O2 has run.
		/// </summary>
		private short nDonePA ;
		private short nDoneStart ;
		private short nDraw ;
		private short nGXWrapped ;
		private short GRIDEVRESULT_nEOF ;
		private short AV14EvMetodo ;
		private short wcpOAV14EvMetodo ;
		/// <summary>
		/// Filter ids; 0 means no filter on that column.
		/// </summary>
		private short AV38EvOCarIdFiltro ;
		private short AV47Orden ;
		private short AV21PrfCorrelativo ;
		private short AV109PuertoSMTP ;
		private short AV111SSL_TLS ;
		private short A129TraId ;
		private short A1277EvOCarId ;
		/// <summary>
		/// Row count of the last load, also read back from the posted form in STRUP8O0.
		/// </summary>
		private int nRC_GXsfl_79 ;
		/// <summary>
		/// 1-based index of the next grid row; sGXsfl_79_idx is its four-digit text form.
		/// </summary>
		private int nGXsfl_79_idx ;
		private int wbEnd ;
		private int wbStart ;
		private int idxLst ;
		private int edtavBtneliminar_Visible ;
		/// <summary>
		/// Evaluation id; the query always filters on it.
		/// </summary>
		private int AV36EvId ;
		private int wcpOAV36EvId ;
		private int AV40EvOFunIdFiltro ;
		private int AV43EvRFunIdFiltro ;
		private int A81FunId ;
		private int A1265EvId ;
		private int A1273EvOFunId ;
		private int A1274EvRFunId ;
		private int A1452EVCFunId ;
		private long GRIDEVRESULT_nFirstRecordOnPage ;
		private decimal AV125Error ;
		private decimal A1295EvCalifAEv ;
		private string sPrefix ;
		private string sCompPrefix ;
		private string sSFPrefix ;
		private string sEvt ;
		private string sXEvt ;
		private string GXKey ;
		private string sStyleString ;
		private string sGXsfl_79_idx="0001" ;
		private string sGXsfl_79_fel_idx="0001" ;
		private string sCtrlAV46modo ;
		private string sCtrlAV36EvId ;
		private string sCtrlAV14EvMetodo ;
		private string AV46modo ;
		private string wcpOAV46modo ;
		private string AV80ObsEvaluado ;
		private string AV98postulados ;
		private string AV88ArchUpload ;
		private string AV65GHSinLugarTra ;
		private string AV106FunEmail ;
		private string AV105direccion ;
		private string AV102asunto ;
		private string AV104CuerpoMsgEvldo ;
		private string AV103cuerpoHTML ;
		private string AV39EvOFunApeNomFiltro ;
		private string AV42EvRFunApeNomFiltro ;
		private string AV28btnEliminar ;
		private string AV30btnVer ;
		private string AV29btnImprimir ;
		private string AV27btnCargaObjetivos ;
		private string AV97btnPublicar ;
		private string AV41EvrCarDesc ;
		private string AV73Puntaje ;
		private string AV99Publicado ;
		private string A1281EvOFunNom1 ;
		private string A1282EvOFunNom2 ;
		private string A1283EvOFunApe1 ;
		private string A1284EvOFunApe2 ;
		private string A1285EvRFunNom1 ;
		private string A1286EvRFunNom2 ;
		private string A1287EvRFunApe1 ;
		private string A1288EvRFunApe2 ;
		private string A1453EVCFunNom1 ;
		private string A1454EVCFunNom2 ;
		private string A1455EVCFunApe1 ;
		private string A1456EVCFunApe2 ;
		private string A1289EvOFunApeN ;
		private string A1290EvRFunApeN ;
		private string A1457EVCFunApeN ;
		private string A1278EvOCarDesc ;
		private string A1279EvRCarDesc ;
		private string A1383EvOFunActE ;
		private string edtEvOFunApeN_Internalname ;
		private string edtEvOFunId_Internalname ;
		private string edtEvOCarDesc_Internalname ;
		private string edtEvRFunApeN_Internalname ;
		private string edtEvRFunId_Internalname ;
		private string edtEVCFunApeN_Internalname ;
		private string edtEVCFunId_Internalname ;
		private string edtavEvrcardesc_Internalname ;
		private string edtavPuntaje_Internalname ;
		private string edtavPublicado_Internalname ;
		private string edtavBtncargaobjetivos_Internalname ;
		private string edtavBtnpublicar_Internalname ;
		private string edtavBtnver_Internalname ;
		private string edtavBtnimprimir_Internalname ;
		private string edtavBtneliminar_Internalname ;
		private string edtEvOCarId_Internalname ;
		private string cmbEvOFunActE_Internalname ;
		private DateTime A151FunFecBaja ;
		private bool wbLoad ;
		private bool wbErr ;
		private bool toggleJsOutput ;
		private bool AV66va ;
		private bool AV69hayCargos ;
		private bool A1459EvFunPubli ;
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private GXWebForm Form ;
		private GXWebGrid GridevresultContainer ;
		private GXWebRow GridevresultRow ;
		private SdtsdtGlobal AV22SdtGlobal ;
		private IDataStoreProvider pr_default ;
		private int[] H008O2_A1265EvId ;
		private int[] H008O2_A1273EvOFunId ;
		private short[] H008O2_A1277EvOCarId ;
		private int[] H008O2_A1274EvRFunId ;
		private int[] H008O2_A1452EVCFunId ;
		private decimal[] H008O2_A1295EvCalifAEv ;
		private bool[] H008O2_A1459EvFunPubli ;
		private string[] H008O2_A1278EvOCarDesc ;
		private string[] H008O2_A1383EvOFunActE ;
		private string[] H008O2_A1279EvRCarDesc ;
	}

	/// <summary>
	/// Supplies the single cursor used by evresultobjwc: its SQL text is built per execution from
	/// the filter values, its parameters are declared once, and getResults copies each fetched row
	/// into the component's buffers.
	/// </summary>
	public class evresultobjwc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			 };
		}

		protected Object[] conditional_H008O2( IGxContext context ,
											   short AV38EvOCarIdFiltro ,
											   int AV40EvOFunIdFiltro ,
											   int AV43EvRFunIdFiltro ,
											   short A1277EvOCarId ,
											   int A1273EvOFunId ,
											   int A1274EvRFunId ,
											   int AV36EvId ,
											   int A1265EvId )
		{
			StringBuilder sWhereString = new StringBuilder();
			string scmdbuf;
			short[] GXv_int1 = new short[4] ;
			Object[] GXv_Object2 = new Object[2] ;
			// Inner joins drop result rows whose evaluated cargo, evaluated person or evaluator
			// has no matching row; the evaluator's cargo is a left join, so its description can be
			// missing. WITH (NOLOCK) reads without taking shared locks.
			scmdbuf = "SELECT T1.[EvId], T1.[EvOFunId], T1.[EvOCarId], T1.[EvRFunId], T1.[EVCFunId], T1.[EvCalifAEv], T1.[EvFunPubli], T2.[CarDesc] AS EvOCarDesc, T3.[FunActE] AS EvOFunActE, T5.[CarDesc] AS EvRCarDesc FROM ((([EvResult] T1 WITH (NOLOCK) INNER JOIN [Cargo] T2 WITH (NOLOCK) ON T2.[CarId] = T1.[EvOCarId]) INNER JOIN [Funcionario] T3 WITH (NOLOCK) ON T3.[FunId] = T1.[EvOFunId]) INNER JOIN [Funcionario] T4 WITH (NOLOCK) ON T4.[FunId] = T1.[EvRFunId]) LEFT JOIN [Cargo] T5 WITH (NOLOCK) ON T5.[CarId] = T4.[FunCarId]";
			// EvId is always filtered. Each optional filter is added only when non-zero; otherwise
			// the flag at that parameter's index in prmH008O2 is set (1 cargo, 2 evaluado, 3
			// evaluador). Example: cargo 0, evaluado 125, evaluador 0 gives conditions on EvId and
			// EvOFunId and flags [0,1,0,1].
			AddWhere(sWhereString, "(T1.[EvId] = @AV36EvId)");
			if ( ! (0==AV38EvOCarIdFiltro) )
			{
				AddWhere(sWhereString, "(T1.[EvOCarId] = @AV38EvOCarIdFiltro)");
			}
			else
			{
				GXv_int1[1] = 1;
			}
			if ( ! (0==AV40EvOFunIdFiltro) )
			{
				AddWhere(sWhereString, "(T1.[EvOFunId] = @AV40EvOFunIdFiltro)");
			}
			else
			{
				GXv_int1[2] = 1;
			}
			if ( ! (0==AV43EvRFunIdFiltro) )
			{
				AddWhere(sWhereString, "(T1.[EvRFunId] = @AV43EvRFunIdFiltro)");
			}
			else
			{
				GXv_int1[3] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			// Rows come out grouped by evaluation, then evaluated person, cargo and evaluator.
			scmdbuf = scmdbuf + " ORDER BY T1.[EvId], T1.[EvOFunId], T1.[EvOCarId], T1.[EvRFunId]";
			GXv_Object2[0] = scmdbuf;
			// Returns the SQL text together with the flags marking which declared parameters the
			// text leaves out.
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		public override Object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						// The casts must follow dynParam's order and types exactly; a cursor other
						// than 0 falls through to the base implementation.
						return conditional_H008O2(context, (short)dynConstraints[0] , (int)dynConstraints[1] , (int)dynConstraints[2] , (short)dynConstraints[3] , (int)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] , (int)dynConstraints[7] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the parameter definitions are built on first use and shared by
			// every instance afterwards.
			if ( def == null )
			{
				Object[] prmH008O2;
				// Parameter order matches the values RF8O2 passes to execute: EvId, cargo,
				// evaluado, evaluador.
				prmH008O2 = new Object[] {
				new ParDef("@AV36EvId",GXType.Int32,8,0) ,
				new ParDef("@AV38EvOCarIdFiltro",GXType.Int16,4,0) ,
				new ParDef("@AV40EvOFunIdFiltro",GXType.Int32,9,0) ,
				new ParDef("@AV43EvRFunIdFiltro",GXType.Int32,9,0)
				};
				def = new CursorDef[] {
					new CursorDef("H008O2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH008O2,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Column positions follow the SELECT list, and each value lands in the buffer
					// with the same index in initialize; column 9 is read with getString rather
					// than getLongVarchar.
					case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((int[]) buf[4])[0] = rslt.getInt(5);
					((decimal[]) buf[5])[0] = rslt.getDecimal(6);
					((bool[]) buf[6])[0] = rslt.getBool(7);
					((string[]) buf[7])[0] = rslt.getLongVarchar(8);
					((string[]) buf[8])[0] = rslt.getString(9, 1);
					((string[]) buf[9])[0] = rslt.getLongVarchar(10);
					return;
			}
		}

	}

}
