/*
 * Sends one e-mail over SMTP and reports the outcome as a code: 0 when every step of the send
 * completes, 1 when creating the client or message or sending it throws. execute runs the send on
 * the caller's thread with the caller's context. executeSubmit builds a separate instance with its
 * own context, copies the parameters into its fields and queues executePrivate on the thread pool.
 * The port and the SSL switch come from two pparln40 lookups, not from the caller.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Net;
using System.Net.Mail;
using System.Threading;
namespace GeneXus.Programs {
	public class enviarcorreo : GXProcedure {
		public enviarcorreo( )
		{
			// A standalone instance owns its context, so IsMain is true and cleanup later closes
			// its connections.
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Humano");
		}

		public enviarcorreo( IGxContext context )
		{
			// Borrows the caller's context; IsMain false keeps cleanup from closing connections
			// the caller still uses.
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Para ,
							 string aP1_De ,
							 string aP2_Usuario ,
							 string aP3_Pwd ,
							 string aP4_Host ,
							 short aP5_Autenticacion ,
							 string aP6_Asunto ,
							 string aP7_Cuerpo ,
							 string aP8_CuerpoHTML ,
							 out long aP9_Error )
		{
			this.AV8Para = aP0_Para;
			this.AV9De = aP1_De;
			this.AV10Usuario = aP2_Usuario;
			this.AV11Pwd = aP3_Pwd;
			this.AV12Host = aP4_Host;
			this.AV13Autenticacion = aP5_Autenticacion;
			this.AV14Asunto = aP6_Asunto;
			this.AV15Cuerpo = aP7_Cuerpo;
			this.AV16CuerpoHTML = aP8_CuerpoHTML;
			// Reset before each send so a reused instance does not report an earlier failure.
			this.AV17Error = 0 ;
			initialize();
			executePrivate();
			aP9_Error=this.AV17Error;
		}

		public void executeSubmit( string aP0_Para ,
								   string aP1_De ,
								   string aP2_Usuario ,
								   string aP3_Pwd ,
								   string aP4_Host ,
								   short aP5_Autenticacion ,
								   string aP6_Asunto ,
								   string aP7_Cuerpo ,
								   string aP8_CuerpoHTML ,
								   out long aP9_Error )
		{
			enviarcorreo objenviarcorreo;
			objenviarcorreo = new enviarcorreo();
			objenviarcorreo.AV8Para = aP0_Para;
			objenviarcorreo.AV9De = aP1_De;
			objenviarcorreo.AV10Usuario = aP2_Usuario;
			objenviarcorreo.AV11Pwd = aP3_Pwd;
			objenviarcorreo.AV12Host = aP4_Host;
			objenviarcorreo.AV13Autenticacion = aP5_Autenticacion;
			objenviarcorreo.AV14Asunto = aP6_Asunto;
			objenviarcorreo.AV15Cuerpo = aP7_Cuerpo;
			objenviarcorreo.AV16CuerpoHTML = aP8_CuerpoHTML;
			objenviarcorreo.AV17Error = 0 ;
			// The new instance already built its own context in the parameterless constructor;
			// this copies the submitting context's initial settings into it before initialize
			// runs.
			objenviarcorreo.context.SetSubmitInitialConfig(context);
			objenviarcorreo.initialize();
			// Returns without waiting for the queued send to finish.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objenviarcorreo);
			aP9_Error=this.AV17Error;
		}

		/// <summary>
		/// executePrivate catches failures of the send itself, so only exceptions from the
		/// parameter lookups or cleanup reach this handler; they are logged and rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((enviarcorreo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			GXt_char1 = "VencDocP";
			GXt_char2 = "Puerto";
			GXt_int3 = 0;
			// Both lookups use the same group and sequence and differ only in the name, so
			// GXt_char2 is the only value changed between them.
			new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV18Puerto) ;
			GXt_char2 = "SSLTLS";
			new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV19SSL_TLS) ;
			// A port of 0 falls back to 25; any other value, negative ones included, goes to
			// SmtpClient as it is, inside the try, so a port it rejects ends as error 1.
			if ( AV18Puerto == 0 )
			{
				AV18Puerto = 25;
			}
			try
			{
				// Both objects are created inside the try, so an empty or malformed From or To
				// address, which MailMessage rejects, becomes error 1 rather than an exception;
				// the using blocks dispose client and message on either path.
				using ( SmtpClient AV20Smtp = new SmtpClient( AV12Host, AV18Puerto) )
				using ( MailMessage AV21Mensaje = new MailMessage( AV9De, AV8Para, AV14Asunto, AV15Cuerpo) )
				{
					// A non-blank HTML body replaces the plain body rather than being added beside
					// it, so the plain text is not sent when HTML is given.
					if ( ! String.IsNullOrEmpty( StringUtil.RTrim( AV16CuerpoHTML)) )
					{
						AV21Mensaje.Body = AV16CuerpoHTML;
						AV21Mensaje.IsBodyHtml = true;
					}
					// Only the stored value 1 turns SSL on, and only Autenticacion 1 attaches the
					// user and password; any other value leaves SSL off or sends without
					// credentials.
					AV20Smtp.EnableSsl = ( AV19SSL_TLS == 1 );
					if ( AV13Autenticacion == 1 )
					{
						AV20Smtp.Credentials = new NetworkCredential( AV10Usuario, AV11Pwd);
					}
					AV20Smtp.Send( AV21Mensaje);
				}
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("enviarcorreo", e);
				AV17Error = 1;
			}
			// Reached after both success and failure of the send.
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
			GXt_char2 = "";
			context.Gx_err = 0;
		}

		private short AV13Autenticacion ;
		private short AV18Puerto ;
		private short AV19SSL_TLS ;
		private short GXt_int3 ;
		/// <summary>
		/// 0 after a completed send, 1 after any exception inside the send block.
		/// </summary>
		private long AV17Error ;
		private string AV8Para ;
		private string AV9De ;
		private string AV10Usuario ;
		private string AV11Pwd ;
		private string AV12Host ;
		private string AV14Asunto ;
		private string AV15Cuerpo ;
		private string AV16CuerpoHTML ;
		private string GXt_char1 ;
		private string GXt_char2 ;
	}

}
