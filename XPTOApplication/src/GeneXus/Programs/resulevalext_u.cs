/*
 * Declares, for a session-aware data-area page with two grids, which server handler answers each
 * client event and which values travel each way, and releases the request's resources afterwards.
 * InitializeDynEvents registers each event as a pair of setEventMetadata calls: the first names
 * the handler and its input parameters (iparms), and the second lists the output parameters
 * (oparms). Inputs mix page variables (av, usually with a fld control name and a pic edit
 * picture), grid counters and control properties. Outputs are mostly visibility flags and
 * refreshed values. Every registered event both sends and receives AV78EvPostulado and
 * AV102EvFeedback.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http.Transform;
using GeneXus.Search;
using System.Data.SqlClient;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Mail;
using GeneXus.Mail.MailInterface;
namespace GeneXus.Programs
{
   public partial class resulevalext_u : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Each event name goes to setEventMetadata twice in a row. The first string opens a braced
      /// object holding the handler and its iparms list, and the second continues it with
      /// ",oparms:[...]}". Neither half is balanced alone, so a pair must not be split, reordered
      /// or interleaved with another event's pair. Grid 159 is GRDCOMPETENCIAS and grid 175 is
      /// GRDESCALAS, as the ctrl/grid mappings in the row-count entries show.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // REFRESH runs the handler named Refresh. It takes the first-record and end-of-file
         // counters of both grids, and the row counts nRC_GXsfl_159 and nRC_GXsfl_175 read from
         // each grid's GridRC property. It also takes grid 159's current row through GridCurrRow,
         // which ties AV33SDTResEval to the competency grid. Entries flagged hsh:true, such as
         // AV33SDTResEval, AV11EvId and AV37modo, form a subset apart from plain inputs such as
         // AV15EvNom or the table attributes A1247ConEId1 and A1243ConEId.
         this.setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRDCOMPETENCIAS_nFirstRecordOnPage'},{av:'GRDCOMPETENCIAS_nEOF'},{av:'GRDESCALAS_nFirstRecordOnPage'},{av:'GRDESCALAS_nEOF'},{av:'A1247ConEId1',fld:'CONEID1',pic:'Z9'},{av:'A1243ConEId',fld:'CONEID',pic:'ZZZ9'},{av:'A1248ConEGrado',fld:'CONEGRADO',pic:''},{av:'AV99EVCFunId',fld:'vEVCFUNID',pic:'ZZZZZZZZ9'},{av:'AV33SDTResEval',fld:'vSDTRESEVAL',grid:159,pic:'',hsh:true},{av:'nGXsfl_159_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:159},{av:'nRC_GXsfl_159',ctrl:'GRDCOMPETENCIAS',prop:'GridRC',grid:159},{av:'nRC_GXsfl_175',ctrl:'GRDESCALAS',prop:'GridRC',grid:175},{av:'AV14EvMetodo',fld:'vEVMETODO',pic:'Z9',hsh:true},{av:'AV23EvRFunId',fld:'vEVRFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV95EvJuicioGlobal',fld:'vEVJUICIOGLOBAL',pic:'',hsh:true},{av:'AV94EvFunExcelente',fld:'vEVFUNEXCELENTE',pic:'',hsh:true},{av:'AV81EEGId',fld:'vEEGID',pic:'ZZZ9',hsh:true},{av:'AV11EvId',fld:'vEVID',pic:'ZZZZZZZ9',hsh:true},{av:'AV19EvOFunId',fld:'vEVOFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV17EvOCarId',fld:'vEVOCARID',pic:'ZZZ9',hsh:true},{av:'AV77EvCantMaxPost',fld:'vEVCANTMAXPOST',pic:'ZZ9',hsh:true},{av:'AV93EvComentarios',fld:'vEVCOMENTARIOS',pic:'',hsh:true},{av:'AV51llamador',fld:'vLLAMADOR',pic:'',hsh:true},{av:'AV37modo',fld:'vMODO',pic:'',hsh:true},{av:'AV72Puntaje',fld:'vPUNTAJE',pic:'',hsh:true},{av:'AV15EvNom',fld:'vEVNOM',pic:''},{av:'AV7EvDesc',fld:'vEVDESC',pic:''},{av:'AV10EvFecIni',fld:'vEVFECINI',pic:''},{av:'AV9EvFecFin',fld:'vEVFECFIN',pic:''},{av:'AV13EvIngIni',fld:'vEVINGINI',pic:''},{av:'AV12EvIngFin',fld:'vEVINGFIN',pic:''},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         // On return REFRESH may change the visibility of CTLCOCID, CTLCOEID1, the
         // TEXTBLOCKEVCFUNID and TEXTBLOCKPERMEDICION labels and the vEVCFUNAPENOM edit. It also
         // sends back AV98EVCFunApeNom, AV22EvRFunApeNom and the cmbavEvpermedicion combo, none of
         // which appear among its inputs.
         this.setEventMetadata("REFRESH",",oparms:[{ctrl:'CTLCOCID',prop:'Visible'},{ctrl:'CTLCOEID1',prop:'Visible'},{av:'AV98EVCFunApeNom',fld:'vEVCFUNAPENOM',pic:''},{av:'cmbavEvpermedicion'},{av:'lblTextblockevcfunid_Visible',ctrl:'TEXTBLOCKEVCFUNID',prop:'Visible'},{av:'edtavEvcfunapenom_Visible',ctrl:'vEVCFUNAPENOM',prop:'Visible'},{av:'lblTextblockpermedicion_Visible',ctrl:'TEXTBLOCKPERMEDICION',prop:'Visible'},{av:'AV22EvRFunApeNom',fld:'vEVRFUNAPENOM',pic:''},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // GRDESCALAS.LOAD runs handler E174O4 for grid 175. Its inputs include AV33SDTResEval
         // bound to grid 159 and that grid's current row. As a result, loading the scales grid
         // receives the competency grid's current row along with both grids' counters and the
         // CONEID1, CONEID and CONEGRADO attributes.
         this.setEventMetadata("GRDESCALAS.LOAD","{handler:'E174O4',iparms:[{av:'AV33SDTResEval',fld:'vSDTRESEVAL',grid:159,pic:'',hsh:true},{av:'nGXsfl_159_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:159},{av:'GRDCOMPETENCIAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_159',ctrl:'GRDCOMPETENCIAS',prop:'GridRC',grid:159},{av:'GRDESCALAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_175',ctrl:'GRDESCALAS',prop:'GridRC',grid:175},{av:'A1247ConEId1',fld:'CONEID1',pic:'Z9'},{av:'A1243ConEId',fld:'CONEID',pic:'ZZZ9'},{av:'A1248ConEGrado',fld:'CONEGRADO',pic:''},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         // The outputs of GRDESCALAS.LOAD are only the visibility of CTLSELECC, CTLEVCONEID1,
         // CTLCOEGRADO and the HELPESCALACONDUCTA image, plus the two values every event returns.
         this.setEventMetadata("GRDESCALAS.LOAD",",oparms:[{ctrl:'CTLSELECC',prop:'Visible'},{ctrl:'CTLEVCONEID1',prop:'Visible'},{av:'imgHelpescalaconducta_Visible',ctrl:'HELPESCALACONDUCTA',prop:'Visible'},{ctrl:'CTLCOEGRADO',prop:'Visible'},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // ENTER, handled by E114O2, has the widest input list. It covers the date variables, the
         // global-judgement and excellence fields, the result structure with both grids' counters,
         // and the cmbavEegid1 combo together with AV80EEGId1. It also takes the table attributes
         // A1422EEGId, A1428EEGId1 and A1430EEGPostula, the observation and recommendation texts,
         // the AV43EvCalifREval and AV42EvCalifAEval scores, and AV21EvResul with its 'Z9.9'
         // picture.
         this.setEventMetadata("ENTER","{handler:'E114O2',iparms:[{av:'AV8EvFec',fld:'vEVFEC',pic:''},{av:'AV9EvFecFin',fld:'vEVFECFIN',pic:''},{av:'AV95EvJuicioGlobal',fld:'vEVJUICIOGLOBAL',pic:'',hsh:true},{av:'AV96EvJuiGlobal',fld:'vEVJUIGLOBAL',pic:''},{av:'AV71EvFundExc',fld:'vEVFUNDEXC',pic:''},{av:'AV94EvFunExcelente',fld:'vEVFUNEXCELENTE',pic:'',hsh:true},{av:'AV33SDTResEval',fld:'vSDTRESEVAL',grid:159,pic:'',hsh:true},{av:'nGXsfl_159_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:159},{av:'GRDCOMPETENCIAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_159',ctrl:'GRDCOMPETENCIAS',prop:'GridRC',grid:159},{av:'GRDESCALAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_175',ctrl:'GRDESCALAS',prop:'GridRC',grid:175},{av:'cmbavEegid1'},{av:'AV80EEGId1',fld:'vEEGID1',pic:'Z9'},{av:'A1422EEGId',fld:'EEGID',pic:'ZZZ9'},{av:'AV81EEGId',fld:'vEEGID',pic:'ZZZ9',hsh:true},{av:'A1428EEGId1',fld:'EEGID1',pic:'Z9'},{av:'A1430EEGPostula',fld:'EEGPOSTULA',pic:'9'},{av:'AV79EvPostFund',fld:'vEVPOSTFUND',pic:''},{av:'AV11EvId',fld:'vEVID',pic:'ZZZZZZZ9',hsh:true},{av:'AV19EvOFunId',fld:'vEVOFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV17EvOCarId',fld:'vEVOCARID',pic:'ZZZ9',hsh:true},{av:'AV23EvRFunId',fld:'vEVRFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV77EvCantMaxPost',fld:'vEVCANTMAXPOST',pic:'ZZ9',hsh:true},{av:'AV93EvComentarios',fld:'vEVCOMENTARIOS',pic:'',hsh:true},{av:'AV99EVCFunId',fld:'vEVCFUNID',pic:'ZZZZZZZZ9'},{av:'AV24EvRObs',fld:'vEVROBS',pic:''},{av:'AV20EvOObs',fld:'vEVOOBS',pic:''},{av:'AV38EvPuntFuertes',fld:'vEVPUNTFUERTES',pic:''},{av:'AV39EvPuntDebiles',fld:'vEVPUNTDEBILES',pic:''},{av:'AV40EvRecomendaciones',fld:'vEVRECOMENDACIONES',pic:''},{av:'AV43EvCalifREval',fld:'vEVCALIFREVAL',pic:'ZZ9'},{av:'AV42EvCalifAEval',fld:'vEVCALIFAEVAL',pic:'ZZZ9.99'},{av:'AV89EvUltFecModEvaluado',fld:'vEVULTFECMODEVALUADO',pic:'99/99/9999 99:99:99'},{av:'AV97EvFunPublicar',fld:'vEVFUNPUBLICAR',pic:''},{av:'cmbavEvpermedicion'},{av:'AV100EvPermEdicion',fld:'vEVPERMEDICION',pic:''},{av:'AV21EvResul',fld:'vEVRESUL',pic:'Z9.9'},{av:'AV51llamador',fld:'vLLAMADOR',pic:'',hsh:true},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         // ENTER returns several values it never receives: AV35SDTResEvalCompetencias, AV6CoCId,
         // AV66ConEId, AV92EvIngComentario and AV67EvConEId1. Other values, such as the combo, the
         // dates and the score fields, appear in both lists, so the handler's result for them
         // overwrites what the page sent.
         this.setEventMetadata("ENTER",",oparms:[{av:'AV35SDTResEvalCompetencias',fld:'vSDTRESEVALCOMPETENCIAS',pic:''},{av:'cmbavEvpermedicion'},{av:'AV100EvPermEdicion',fld:'vEVPERMEDICION',pic:''},{av:'AV97EvFunPublicar',fld:'vEVFUNPUBLICAR',pic:''},{av:'AV96EvJuiGlobal',fld:'vEVJUIGLOBAL',pic:''},{av:'AV89EvUltFecModEvaluado',fld:'vEVULTFECMODEVALUADO',pic:'99/99/9999 99:99:99'},{av:'cmbavEegid1'},{av:'AV80EEGId1',fld:'vEEGID1',pic:'Z9'},{av:'AV79EvPostFund',fld:'vEVPOSTFUND',pic:''},{av:'AV42EvCalifAEval',fld:'vEVCALIFAEVAL',pic:'ZZZ9.99'},{av:'AV43EvCalifREval',fld:'vEVCALIFREVAL',pic:'ZZ9'},{av:'AV71EvFundExc',fld:'vEVFUNDEXC',pic:''},{av:'AV40EvRecomendaciones',fld:'vEVRECOMENDACIONES',pic:''},{av:'AV39EvPuntDebiles',fld:'vEVPUNTDEBILES',pic:''},{av:'AV38EvPuntFuertes',fld:'vEVPUNTFUERTES',pic:''},{av:'AV20EvOObs',fld:'vEVOOBS',pic:''},{av:'AV24EvRObs',fld:'vEVROBS',pic:''},{av:'AV8EvFec',fld:'vEVFEC',pic:''},{av:'AV99EVCFunId',fld:'vEVCFUNID',pic:'ZZZZZZZZ9'},{av:'AV6CoCId',fld:'vCOCID',pic:'ZZZZZZZ9'},{av:'AV66ConEId',fld:'vCONEID',pic:'ZZZ9'},{av:'AV92EvIngComentario',fld:'vEVINGCOMENTARIO',pic:''},{av:'AV21EvResul',fld:'vEVRESUL',pic:'Z9.9'},{av:'AV67EvConEId1',fld:'vEVCONEID1',pic:'Z9'},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // 'CANCELAR', with its name in quotes and handler E124O2, sends only AV11EvId,
         // AV19EvOFunId, AV17EvOCarId, AV23EvRFunId and AV51llamador besides the two shared
         // values. It returns nothing but those two shared values.
         this.setEventMetadata("'CANCELAR'","{handler:'E124O2',iparms:[{av:'AV11EvId',fld:'vEVID',pic:'ZZZZZZZ9',hsh:true},{av:'AV19EvOFunId',fld:'vEVOFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV17EvOCarId',fld:'vEVOCARID',pic:'ZZZ9',hsh:true},{av:'AV23EvRFunId',fld:'vEVRFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV51llamador',fld:'vLLAMADOR',pic:'',hsh:true},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("'CANCELAR'",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // HELPESCALACONDUCTA.CLICK, handled by E184O2, receives the result structure with grid
         // 159's current row and the counters of both grids. Like 'CANCELAR', it returns only the
         // two shared values.
         this.setEventMetadata("HELPESCALACONDUCTA.CLICK","{handler:'E184O2',iparms:[{av:'AV33SDTResEval',fld:'vSDTRESEVAL',grid:159,pic:'',hsh:true},{av:'nGXsfl_159_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:159},{av:'GRDCOMPETENCIAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_159',ctrl:'GRDCOMPETENCIAS',prop:'GridRC',grid:159},{av:'GRDESCALAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_175',ctrl:'GRDESCALAS',prop:'GridRC',grid:175},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("HELPESCALACONDUCTA.CLICK",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // 'BUSCOEVALUADOR', handled by E154O2, receives exactly the same set of inputs as
         // REFRESH, listed in a different order.
         this.setEventMetadata("'BUSCOEVALUADOR'","{handler:'E154O2',iparms:[{av:'GRDCOMPETENCIAS_nFirstRecordOnPage'},{av:'GRDCOMPETENCIAS_nEOF'},{av:'AV14EvMetodo',fld:'vEVMETODO',pic:'Z9',hsh:true},{av:'AV99EVCFunId',fld:'vEVCFUNID',pic:'ZZZZZZZZ9'},{av:'AV23EvRFunId',fld:'vEVRFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV33SDTResEval',fld:'vSDTRESEVAL',grid:159,pic:'',hsh:true},{av:'nGXsfl_159_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:159},{av:'nRC_GXsfl_159',ctrl:'GRDCOMPETENCIAS',prop:'GridRC',grid:159},{av:'GRDESCALAS_nFirstRecordOnPage'},{av:'nRC_GXsfl_175',ctrl:'GRDESCALAS',prop:'GridRC',grid:175},{av:'AV95EvJuicioGlobal',fld:'vEVJUICIOGLOBAL',pic:'',hsh:true},{av:'AV94EvFunExcelente',fld:'vEVFUNEXCELENTE',pic:'',hsh:true},{av:'AV81EEGId',fld:'vEEGID',pic:'ZZZ9',hsh:true},{av:'AV11EvId',fld:'vEVID',pic:'ZZZZZZZ9',hsh:true},{av:'AV19EvOFunId',fld:'vEVOFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV17EvOCarId',fld:'vEVOCARID',pic:'ZZZ9',hsh:true},{av:'AV77EvCantMaxPost',fld:'vEVCANTMAXPOST',pic:'ZZ9',hsh:true},{av:'AV93EvComentarios',fld:'vEVCOMENTARIOS',pic:'',hsh:true},{av:'AV51llamador',fld:'vLLAMADOR',pic:'',hsh:true},{av:'AV37modo',fld:'vMODO',pic:'',hsh:true},{av:'AV72Puntaje',fld:'vPUNTAJE',pic:'',hsh:true},{av:'AV15EvNom',fld:'vEVNOM',pic:''},{av:'AV7EvDesc',fld:'vEVDESC',pic:''},{av:'AV10EvFecIni',fld:'vEVFECINI',pic:''},{av:'AV9EvFecFin',fld:'vEVFECFIN',pic:''},{av:'AV13EvIngIni',fld:'vEVINGINI',pic:''},{av:'AV12EvIngFin',fld:'vEVINGFIN',pic:''},{av:'GRDESCALAS_nEOF'},{av:'A1247ConEId1',fld:'CONEID1',pic:'Z9'},{av:'A1243ConEId',fld:'CONEID',pic:'ZZZ9'},{av:'A1248ConEGrado',fld:'CONEGRADO',pic:''},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         // The outputs of 'BUSCOEVALUADOR' are REFRESH's outputs with AV99EVCFunId added in front,
         // so AV99EVCFunId is read and written back here, while REFRESH only reads it.
         this.setEventMetadata("'BUSCOEVALUADOR'",",oparms:[{av:'AV99EVCFunId',fld:'vEVCFUNID',pic:'ZZZZZZZZ9'},{ctrl:'CTLCOCID',prop:'Visible'},{ctrl:'CTLCOEID1',prop:'Visible'},{av:'AV98EVCFunApeNom',fld:'vEVCFUNAPENOM',pic:''},{av:'cmbavEvpermedicion'},{av:'lblTextblockevcfunid_Visible',ctrl:'TEXTBLOCKEVCFUNID',prop:'Visible'},{av:'edtavEvcfunapenom_Visible',ctrl:'vEVCFUNAPENOM',prop:'Visible'},{av:'lblTextblockpermedicion_Visible',ctrl:'TEXTBLOCKPERMEDICION',prop:'Visible'},{av:'AV22EvRFunApeNom',fld:'vEVRFUNAPENOM',pic:''},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // Each VALIDV_ entry names one Validv_ handler, for the date fields, for EEGID1 and for
         // the last-modified timestamp. Every one of them sends and returns only AV78EvPostulado
         // and AV102EvFeedback.
         this.setEventMetadata("VALIDV_EVFECINI","{handler:'Validv_Evfecini',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVFECINI",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EVFECFIN","{handler:'Validv_Evfecfin',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVFECFIN",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EVINGINI","{handler:'Validv_Evingini',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVINGINI",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EVINGFIN","{handler:'Validv_Evingfin',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVINGFIN",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EVFEC","{handler:'Validv_Evfec',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVFEC",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EEGID1","{handler:'Validv_Eegid1',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EEGID1",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EVULTFECMODEVALUADO","{handler:'Validv_Evultfecmodevaluado',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVULTFECMODEVALUADO",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("VALIDV_EVFECFIN","{handler:'Validv_Evfecfin',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("VALIDV_EVFECFIN",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         // The two pairs registered under the name NULL differ only in their handler, Validv_Gxv10
         // and Validv_Gxv12. Their parameter lists are identical to those of the VALIDV_ entries.
         this.setEventMetadata("NULL","{handler:'Validv_Gxv10',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("NULL",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
         this.setEventMetadata("NULL","{handler:'Validv_Gxv12',iparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]");
         this.setEventMetadata("NULL",",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}");
      }

      /// <summary>
      /// Buffered output is flushed before anything is closed. Cursors are closed next, and the
      /// context's connections are closed last. An instance whose IsMain is false leaves the
      /// connections open.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         // IsMain gates only the connection close. Flushing and the cursor step run for every
         // instance.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// With its empty body, the cursor step of cleanup performs no work in this class.
      /// </summary>
      protected void CloseOpenCursors()
      {
      }

   }

}
