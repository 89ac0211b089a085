/*
 * Supplies the SQL Server statements, parameter definitions and result readers for one procedure's
 * data access, indexed by cursor number. getCursors builds a static table of twelve cursor
 * definitions once and wraps each one. Cursors 0 to 2 read rows, and cursors 3 to 11 update,
 * insert or delete EvResult and related rows, keyed by EvId, EvOFunId, EvOCarId and EvRFunId.
 * getResults copies a fetched row of cursor 0, 1 or 2 into caller buffers. getDynamicStatement
 * builds the text of cursor 1 at run time and drops the EvRFunId filter when that value is zero.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
   public class lgeevaluado__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// An entry's array position is the cursor number that callers pass to getResults and
      /// getDynamicStatement. Reordering these entries or def would send rows to the wrong reader.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Fills def on first use; def has to be set before the entries below are indexed.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new UpdateCursor(def[8])
         ,new UpdateCursor(def[9])
         ,new UpdateCursor(def[10])
         ,new UpdateCursor(def[11])
       };
    }

    /// <summary>
    /// Static, so every instance shares one set of definitions. The first call to cursorDefinitions
    /// creates them, and they are not rebuilt after that.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          // Cursor 0 needs only EvId. Cursors 1, 2 and 5 to 11 take the same four key values, in
          // the order EvId, EvOFunId, EvOCarId, EvRFunId.
          Object[] prmP00702;
          prmP00702 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0)
          };
          Object[] prmP00703;
          prmP00703 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP00704;
          prmP00704 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          // The update parameters list the eighteen SET values in statement order, followed by the
          // four key values used in the WHERE clause. EEGId1, EVCFunId, EvPermEdic and EvFeedback
          // are marked Nullable, matching the columns whose null state getResults reports.
          Object[] prmP00705;
          prmP00705 = new Object[] {
          new ParDef("@EvFec",GXType.Date,8,0) ,
          new ParDef("@EvRObs",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvOObs",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvPuntFuer",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvPuntDebi",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvRecomend",GXType.LongVarChar,1000,0) ,
          new ParDef("@EvFundExc",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvCalifREv",GXType.Int16,3,0) ,
          new ParDef("@EvCalifAEv",GXType.Decimal,7,2) ,
          new ParDef("@EvPostulad",GXType.Int16,1,0) ,
          new ParDef("@EvPostFund",GXType.LongVarChar,5000,0) ,
          new ParDef("@EEGId1",GXType.Int16,2,0){ Nullable=true} ,
          new ParDef("@EvUltFecMo",GXType.DateTime,10,8) ,
          new ParDef("@EvJuiGloba",GXType.LongVarChar,1000,0) ,
          new ParDef("@EVCFunId",GXType.Int32,9,0){ Nullable=true} ,
          new ParDef("@EvFunPubli",GXType.Boolean,4,0) ,
          new ParDef("@EvPermEdic",GXType.Char,1,0){ Nullable=true} ,
          new ParDef("@EvFeedback",GXType.Int16,1,0){ Nullable=true} ,
          new ParDef("@EvId",GXType.Int32,8,0) ,
          new ParDef("@EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@EvRFunId",GXType.Int32,9,0)
          };
          // The insert parameters follow the INSERT column list exactly, key columns first, with
          // the same four columns marked Nullable.
          Object[] prmP00706;
          prmP00706 = new Object[] {
          new ParDef("@EvId",GXType.Int32,8,0) ,
          new ParDef("@EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@EvRFunId",GXType.Int32,9,0) ,
          new ParDef("@EvRObs",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvOObs",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvFec",GXType.Date,8,0) ,
          new ParDef("@EvPuntFuer",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvPuntDebi",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvRecomend",GXType.LongVarChar,1000,0) ,
          new ParDef("@EvCalifREv",GXType.Int16,3,0) ,
          new ParDef("@EvCalifAEv",GXType.Decimal,7,2) ,
          new ParDef("@EvFundExc",GXType.LongVarChar,5000,0) ,
          new ParDef("@EvPostulad",GXType.Int16,1,0) ,
          new ParDef("@EvPostFund",GXType.LongVarChar,5000,0) ,
          new ParDef("@EEGId1",GXType.Int16,2,0){ Nullable=true} ,
          new ParDef("@EvUltFecMo",GXType.DateTime,10,8) ,
          new ParDef("@EvJuiGloba",GXType.LongVarChar,1000,0) ,
          new ParDef("@EVCFunId",GXType.Int32,9,0){ Nullable=true} ,
          new ParDef("@EvFunPubli",GXType.Boolean,4,0) ,
          new ParDef("@EvPermEdic",GXType.Char,1,0){ Nullable=true} ,
          new ParDef("@EvFeedback",GXType.Int16,1,0){ Nullable=true}
          };
          // Each of the seven delete cursors takes the same four key values; each cursor still has
          // its own parameter array.
          Object[] prmP00707;
          prmP00707 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP00708;
          prmP00708 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP00709;
          prmP00709 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP007010;
          prmP007010 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP007011;
          prmP007011 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP007012;
          prmP007012 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          Object[] prmP007013;
          prmP007013 = new Object[] {
          new ParDef("@AV9EvId",GXType.Int32,8,0) ,
          new ParDef("@AV10EvOFunId",GXType.Int32,9,0) ,
          new ParDef("@AV11EvOCarId",GXType.Int16,4,0) ,
          new ParDef("@AV12EvRFunId",GXType.Int32,9,0)
          };
          // Cursor 0 reads EvId and EvMetodo from Evaluaci WITH (NOLOCK). Cursor 1 has no fixed
          // SELECT here; its text comes from getDynamicStatement. Cursor 2 reads one EvResult row
          // by its full key WITH (UPDLOCK), which holds an update lock on that row until the
          // transaction ends. Cursors 5 to 10 delete matching rows from EvObjRes, EvResult,
          // EvResulC, EvResCnd, EvComNec and EvSegReu in turn. Cursor 11 deletes from EvResult
          // again with the same key.
          def= new CursorDef[] {
              new CursorDef("P00702", "SELECT [EvId], [EvMetodo] FROM [Evaluaci] WITH (NOLOCK) WHERE [EvId] = @AV9EvId ORDER BY [EvId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00702,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00703", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00703,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00704", "SELECT [EvRFunId], [EvOCarId], [EvOFunId], [EvId], [EvFec], [EvRObs], [EvOObs], [EvPuntFuer], [EvPuntDebi], [EvRecomend], [EvFundExc], [EvCalifREv], [EvCalifAEv], [EvPostulad], [EvPostFund], [EEGId1], [EvUltFecMo], [EvJuiGloba], [EVCFunId], [EvFunPubli], [EvPermEdic], [EvFeedback] FROM [EvResult] WITH (UPDLOCK) WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId ORDER BY [EvId], [EvOFunId], [EvOCarId], [EvRFunId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00704,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("P00705", "UPDATE [EvResult] SET [EvFec]=@EvFec, [EvRObs]=@EvRObs, [EvOObs]=@EvOObs, [EvPuntFuer]=@EvPuntFuer, [EvPuntDebi]=@EvPuntDebi, [EvRecomend]=@EvRecomend, [EvFundExc]=@EvFundExc, [EvCalifREv]=@EvCalifREv, [EvCalifAEv]=@EvCalifAEv, [EvPostulad]=@EvPostulad, [EvPostFund]=@EvPostFund, [EEGId1]=@EEGId1, [EvUltFecMo]=@EvUltFecMo, [EvJuiGloba]=@EvJuiGloba, [EVCFunId]=@EVCFunId, [EvFunPubli]=@EvFunPubli, [EvPermEdic]=@EvPermEdic, [EvFeedback]=@EvFeedback  WHERE [EvId] = @EvId AND [EvOFunId] = @EvOFunId AND [EvOCarId] = @EvOCarId AND [EvRFunId] = @EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00705)
             ,new CursorDef("P00706", "INSERT INTO [EvResult]([EvId], [EvOFunId], [EvOCarId], [EvRFunId], [EvRObs], [EvOObs], [EvFec], [EvPuntFuer], [EvPuntDebi], [EvRecomend], [EvCalifREv], [EvCalifAEv], [EvFundExc], [EvPostulad], [EvPostFund], [EEGId1], [EvUltFecMo], [EvJuiGloba], [EVCFunId], [EvFunPubli], [EvPermEdic], [EvFeedback]) VALUES(@EvId, @EvOFunId, @EvOCarId, @EvRFunId, @EvRObs, @EvOObs, @EvFec, @EvPuntFuer, @EvPuntDebi, @EvRecomend, @EvCalifREv, @EvCalifAEv, @EvFundExc, @EvPostulad, @EvPostFund, @EEGId1, @EvUltFecMo, @EvJuiGloba, @EVCFunId, @EvFunPubli, @EvPermEdic, @EvFeedback)", GxErrorMask.GX_NOMASK,prmP00706)
             ,new CursorDef("P00707", "DELETE FROM [EvObjRes]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00707)
             ,new CursorDef("P00708", "DELETE FROM [EvResult]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00708)
             ,new CursorDef("P00709", "DELETE FROM [EvResulC]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00709)
             ,new CursorDef("P007010", "DELETE FROM [EvResCnd]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007010)
             ,new CursorDef("P007011", "DELETE FROM [EvComNec]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007011)
             ,new CursorDef("P007012", "DELETE FROM [EvSegReu]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007012)
             ,new CursorDef("P007013", "DELETE FROM [EvResult]  WHERE [EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId and [EvRFunId] = @AV12EvRFunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007013)
          };
       }
    }

    /// <summary>
    /// Copies the current row of a reading cursor into buf. Each slot is a one-element typed array
    /// written at index 0, so the caller sees the values, and rslt columns are numbered from 1. Any
    /// cursor other than 0, 1 or 2 falls through the switch and writes nothing.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // A cursor 0 row puts EvId into buf[0] and EvMetodo, read as a short, into buf[1].
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
             // Columns arrive in SELECT order, so buf[0] is EvRFunId, buf[1] EvOCarId, buf[2]
             // EvOFunId and buf[3] EvId. The nullable columns are 16 (EEGId1), 19 (EVCFunId), 21
             // (EvPermEdic, one character) and 22 (EvFeedback). Each of them is followed by a bool
             // slot set from wasNull on that same column, so 22 columns fill 26 buffer entries.
             case 1 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((int[]) buf[3])[0] = rslt.getInt(4);
                ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                ((string[]) buf[5])[0] = rslt.getLongVarchar(6);
                ((string[]) buf[6])[0] = rslt.getLongVarchar(7);
                ((string[]) buf[7])[0] = rslt.getLongVarchar(8);
                ((string[]) buf[8])[0] = rslt.getLongVarchar(9);
                ((string[]) buf[9])[0] = rslt.getLongVarchar(10);
                ((string[]) buf[10])[0] = rslt.getLongVarchar(11);
                ((short[]) buf[11])[0] = rslt.getShort(12);
                ((decimal[]) buf[12])[0] = rslt.getDecimal(13);
                ((short[]) buf[13])[0] = rslt.getShort(14);
                ((string[]) buf[14])[0] = rslt.getLongVarchar(15);
                ((short[]) buf[15])[0] = rslt.getShort(16);
                ((bool[]) buf[16])[0] = rslt.wasNull(16);
                ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(17);
                ((string[]) buf[18])[0] = rslt.getLongVarchar(18);
                ((int[]) buf[19])[0] = rslt.getInt(19);
                ((bool[]) buf[20])[0] = rslt.wasNull(19);
                ((bool[]) buf[21])[0] = rslt.getBool(20);
                ((string[]) buf[22])[0] = rslt.getString(21, 1);
                ((bool[]) buf[23])[0] = rslt.wasNull(21);
                ((short[]) buf[24])[0] = rslt.getShort(22);
                ((bool[]) buf[25])[0] = rslt.wasNull(22);
                return;
             // Cursor 2 selects the same columns in the same order as the dynamic cursor 1, so the
             // buffer layout is identical. A column change in either SELECT has to be made in both
             // and in this switch.
             case 2 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((int[]) buf[3])[0] = rslt.getInt(4);
                ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                ((string[]) buf[5])[0] = rslt.getLongVarchar(6);
                ((string[]) buf[6])[0] = rslt.getLongVarchar(7);
                ((string[]) buf[7])[0] = rslt.getLongVarchar(8);
                ((string[]) buf[8])[0] = rslt.getLongVarchar(9);
                ((string[]) buf[9])[0] = rslt.getLongVarchar(10);
                ((string[]) buf[10])[0] = rslt.getLongVarchar(11);
                ((short[]) buf[11])[0] = rslt.getShort(12);
                ((decimal[]) buf[12])[0] = rslt.getDecimal(13);
                ((short[]) buf[13])[0] = rslt.getShort(14);
                ((string[]) buf[14])[0] = rslt.getLongVarchar(15);
                ((short[]) buf[15])[0] = rslt.getShort(16);
                ((bool[]) buf[16])[0] = rslt.wasNull(16);
                ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(17);
                ((string[]) buf[18])[0] = rslt.getLongVarchar(18);
                ((int[]) buf[19])[0] = rslt.getInt(19);
                ((bool[]) buf[20])[0] = rslt.wasNull(19);
                ((bool[]) buf[21])[0] = rslt.getBool(20);
                ((string[]) buf[22])[0] = rslt.getString(21, 1);
                ((bool[]) buf[23])[0] = rslt.wasNull(21);
                ((short[]) buf[24])[0] = rslt.getShort(22);
                ((bool[]) buf[25])[0] = rslt.wasNull(22);
                return;
       }
    }

    /// <summary>
    /// Builds the SELECT for cursor 1 from the key values. It returns a two-element array: the SQL
    /// text, and a short array of four flags with one flag per entry of prmP00703.
    /// </summary>
    protected Object[] conditional_P00703( IGxContext context ,
                                           int AV12EvRFunId ,
                                           int A1274EvRFunId ,
                                           int AV9EvId ,
                                           int AV10EvOFunId ,
                                           short AV11EvOCarId ,
                                           int A1265EvId ,
                                           int A1273EvOFunId ,
                                           short A1277EvOCarId )
    {
       StringBuilder sWhereString = new StringBuilder();
       String scmdbuf;
       short[] GXv_int6 = new short[4] ;
       Object[] GXv_Object7 = new Object[2] ;
       // Reads WITH (NOLOCK), unlike cursor 2, so this query takes no shared locks and may see
       // uncommitted rows.
       scmdbuf = "SELECT [EvRFunId], [EvOCarId], [EvOFunId], [EvId], [EvFec], [EvRObs], [EvOObs], [EvPuntFuer], [EvPuntDebi], [EvRecomend], [EvFundExc], [EvCalifREv], [EvCalifAEv], [EvPostulad], [EvPostFund], [EEGId1], [EvUltFecMo], [EvJuiGloba], [EVCFunId], [EvFunPubli], [EvPermEdic], [EvFeedback] FROM [EvResult] WITH (NOLOCK)";
       // The EvId, EvOFunId and EvOCarId condition is applied in every case.
       AddWhere(sWhereString, "([EvId] = @AV9EvId and [EvOFunId] = @AV10EvOFunId and [EvOCarId] = @AV11EvOCarId)");
       // A zero AV12EvRFunId means no EvRFunId filter. With AV12EvRFunId = 57, both conditions are
       // added and every flag stays 0. With 0, only the first condition is added and the flags
       // become {0, 0, 0, 1}.
       if ( ! (0==AV12EvRFunId) )
       {
          AddWhere(sWhereString, "([EvRFunId] = @AV12EvRFunId)");
       }
       else
       {
          // Slot 3 lines up with @AV12EvRFunId, the fourth entry of prmP00703, which the statement
          // text no longer references.
          GXv_int6[3] = 1;
       }
       scmdbuf = scmdbuf + sWhereString;
       // EvRFunId is not part of the ordering, so rows that share the other three keys come back
       // in no guaranteed EvRFunId order.
       scmdbuf = scmdbuf + " ORDER BY [EvId], [EvOFunId], [EvOCarId]";
       GXv_Object7[0] = scmdbuf;
       GXv_Object7[1] = GXv_int6;
       return GXv_Object7 ;
    }

    /// <summary>
    /// Only cursor 1 gets a run-time statement; every other cursor number goes to the base
    /// implementation.
    /// </summary>
    public override Object[] getDynamicStatement( int cursor ,
                                                  IGxContext context ,
                                                  Object[] dynConstraints )
    {
       switch ( cursor )
       {
             case 1 :
                   // dynConstraints must hold eight boxed values in this order, with items 4 and 7
                   // boxed as short and the rest as int. Unboxing a value of any other type throws
                   // InvalidCastException.
                   return conditional_P00703(context, (int)dynConstraints[0] , (int)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] , (short)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] , (short)dynConstraints[7] );
       }
       return base.getDynamicStatement(cursor, context, dynConstraints);
    }

 }

}
