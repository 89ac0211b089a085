/*
 * Holds one notification row (an int, a date and three texts) behind get/set properties, and
 * Insert writes it as a new row of NotifAG. initialize sets empty defaults and builds a data store
 * provider on sdtnotifag__default, whose only cursor is the INSERT statement. Insert runs that
 * cursor, number 0, with the current field values and then closes it. Nothing is read back, so the
 * helper's result step does nothing.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class SdtNotifAG : GxUserType {
		public SdtNotifAG( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public void Insert( )
		{
			/* Using cursor BC00NA2 */
			pr_default.execute(0, new Object[] {gxTv_SdtNotifAG_Notifunid, gxTv_SdtNotifAG_Notifecha, gxTv_SdtNotifAG_Notitipo, gxTv_SdtNotifAG_Notidesc, gxTv_SdtNotifAG_Notiestado});
			// Each call runs the INSERT again with whatever the fields hold at that moment, so
			// calling Insert twice adds two rows.
			pr_default.close(0);
		}

		public int gxTpr_Notifunid
		{
			get { return gxTv_SdtNotifAG_Notifunid ; }
			set { gxTv_SdtNotifAG_Notifunid = value; }
		}

		public DateTime gxTpr_Notifecha
		{
			get { return gxTv_SdtNotifAG_Notifecha ; }
			set { gxTv_SdtNotifAG_Notifecha = value; }
		}

		public string gxTpr_Notitipo
		{
			get { return gxTv_SdtNotifAG_Notitipo ; }
			set { gxTv_SdtNotifAG_Notitipo = value; }
		}

		public string gxTpr_Notidesc
		{
			get { return gxTv_SdtNotifAG_Notidesc ; }
			set { gxTv_SdtNotifAG_Notidesc = value; }
		}

		public string gxTpr_Notiestado
		{
			get { return gxTv_SdtNotifAG_Notiestado ; }
			set { gxTv_SdtNotifAG_Notiestado = value; }
		}

		public void initialize( )
		{
			gxTv_SdtNotifAG_Notifecha = DateTime.MinValue;
			gxTv_SdtNotifAG_Notitipo = "";
			gxTv_SdtNotifAG_Notidesc = "";
			gxTv_SdtNotifAG_Notiestado = "";
			// One empty buffer entry for cursor 0, since an insert fills no result columns.
			pr_default = new DataStoreProvider(context, new sdtnotifag__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
		}

		private int gxTv_SdtNotifAG_Notifunid ;
		private DateTime gxTv_SdtNotifAG_Notifecha ;
		private string gxTv_SdtNotifAG_Notitipo ;
		private string gxTv_SdtNotifAG_Notidesc ;
		private string gxTv_SdtNotifAG_Notiestado ;
		private IGxContext context ;
		private IDataStoreProvider pr_default ;
	}

	public class sdtnotifag__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			// The definitions are built once into the static def and shared by every helper
			// instance, but each call still wraps def[0] in a new UpdateCursor.
			cursorDefinitions( );
			return new Cursor[]{ new UpdateCursor(def[0])
				};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   Object[] prmBC00NA2;
			   // These five parameters are in the same order as the value array Insert passes, so
			   // the two must change together. The declared text lengths are 20, 100 and 1.
			   prmBC00NA2 = new Object[] {
			   new ParDef("@NotiFunId",GXType.Int32,9,0) ,
			   new ParDef("@NotiFecha",GXType.Date,8,0) ,
			   new ParDef("@NotiTipo",GXType.Char,20,0) ,
			   new ParDef("@NotiDesc",GXType.Char,100,0) ,
			   new ParDef("@NotiEstado",GXType.Char,1,0)
			   };
			   def = new CursorDef[] {
			   new CursorDef("BC00NA2", "INSERT INTO [NotifAG]([NotiFunId], [NotiFecha], [NotiTipo], [NotiDesc], [NotiEstado]) VALUES(@NotiFunId, @NotiFecha, @NotiTipo, @NotiDesc, @NotiEstado)", GxErrorMask.GX_NOMASK,prmBC00NA2)
			   };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

	}

}
