// Stand-in for the GeneXus .NET runtime: the web objects' base classes, the form, the grid and the ajax context.
// What the generated objects call writes plain HTML to the response; no client script is written or needed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Http
{
	public abstract class GXHttpHandler
	{
		protected IGxContext context;
		protected bool IsMain;
		readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>();

		// What each event's parts, joined, tell the client: read by the host.
		public IReadOnlyDictionary<string, string> EventMetadata => eventMetadata;

		protected void setEventMetadata( string eventName, string metadata )
		{
			string previous;
			eventMetadata.TryGetValue(eventName, out previous);
			eventMetadata[eventName] = previous+metadata;
		}

		public abstract void InitializeDynEvents( );

		public virtual void cleanup( )
		{
		}

		protected void flushBuffer( )
		{
			((GxContext)context).HttpContext?.Response.Flush();
		}

		protected string cgiGet( string name )
		{
			return ((GxContext)context).HttpContext?.Request[name] ?? "";
		}
	}

	public abstract class GXDataArea : GXHttpHandler
	{
		protected GXDataArea( )
		{
			context = new GxContext();
			IsMain = true;
		}
	}

	public abstract class GXWebComponent : GXHttpHandler
	{
		bool initialized;
		bool page;

		public abstract void initialize( );
		public abstract void componentprocess( string sPPrefix, string sPSFPrefix, string sCompEvt );
		public abstract void componentstart( );
		public abstract void componentdraw( );
		public abstract string getstring( string sGXControl );
		public abstract void componentjscripts( );
		public abstract void componentthemes( );
		public abstract string GetPgmname( );
		public abstract string GetPgmdesc( );

		// Prepares the object and registers its events, once.
		protected void INITWEB( )
		{
			if ( !initialized )
			{
				initialize();
				InitializeDynEvents();
			}
			initialized = true;
		}

		// The stand-in answers plain requests only: no ajax call and no single-page request reaches it.
		protected bool isFullAjaxMode( ) => false;
		protected bool isAjaxCallMode( ) => false;

		protected bool isOutputEnabled( ) => ((GxContext)context).OutputEnabled;
		protected void enableOutput( ) => ((GxContext)context).OutputEnabled = true;
		protected void disableOutput( ) => ((GxContext)context).OutputEnabled = false;

		protected void RenderHtmlHeaders( )
		{
			page = true;
			context.WriteHtmlTextNl("<!DOCTYPE html><html><head><title>"+HttpUtility.HtmlEncode(GetPgmdesc())+"</title></head><body>");
		}

		protected void RenderHtmlOpenForm( )
		{
			context.WriteHtmlTextNl(page ? "<form method=\"post\">" : "<div class=\"gxwebcomponent\">");
		}

		protected void AddStyleSheetFile( string file, string query, bool isGxThemeHidden )
		{
			context.WriteHtmlTextNl("<link rel=\"stylesheet\" href=\""+file+query+"\">");
		}

		protected void AddThemeStyleSheetFile( string folder, string file, string query )
		{
			AddStyleSheetFile(folder+file, query, false);
		}

		protected string GetCacheInvalidationToken( )
		{
			return System.IO.File.GetLastWriteTimeUtc(GetType().Assembly.Location).Ticks.ToString();
		}

		protected string Decrypt64( string value, string key )
		{
			return Crypto.Decrypt64(value, key);
		}

		protected string GetSecureSignedToken( string prefix, string value, IGxContext context ) => Crypto.Sign(prefix+value);
		protected string GetSecureSignedToken( string prefix, bool value, IGxContext context ) => Crypto.Sign(prefix+value);
		protected string GetSecureSignedToken( string prefix, GxUserType value, IGxContext context ) => Crypto.Sign(prefix+value.ToJSonString());

		protected void SendSecurityToken( string prefix )
		{
			GxWebStd.gx_hidden_field(context, prefix+"AJAX_SECURITY_TOKEN", Crypto.Sign(prefix+GetPgmname()));
		}

		// The client state, commands, keys and hashes that these send serve the client script, which the stand-in does not write.
		protected void send_integrity_footer_hashes( ) { }
		protected void SendAjaxEncryptionKey( ) { }
		protected void SendComponentObjects( ) { }
		protected void SendServerCommands( ) { }
		protected void SendState( ) { }
		protected void SendWebComponentState( ) { }
		protected void enableJsOutput( ) { }

		// No client shows a component's messages, so there is nothing to keep for it.
		protected void SaveComponentMsgList( string prefix ) { }
	}

	public class GXWebForm
	{
		public readonly GXMeta Meta = new GXMeta();
		public readonly GxStringCollection Jscriptsrc = new GxStringCollection();
	}

	public class GXMeta
	{
		readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

		public void addItem( string name, string content, int type )
		{
			// Only the name and content are kept, and the type is dropped. Nothing in this stub
			// writes the items out, whereas the GeneXus form renders its meta items into the page
			// head.
			items.Add(new KeyValuePair<string, string>(name, content));
		}
	}

	public class GXAjaxContext
	{
		readonly IGxContext context;

		internal GXAjaxContext( IGxContext context )
		{
			this.context = context;
		}

		public void ajax_rsp_assign_hidden_sdt( string name, GxUserType sdt )
		{
			GxWebStd.gx_hidden_field(context, name, sdt.ToJSonString());
		}

		// Answers to ajax calls, which the stand-in does not receive.
		public void ajax_rsp_assign_sdt_attri( string prefix, bool sendAjax, string name, GxUserType sdt ) { }
		public void ajax_rsp_assign_grid( string name, GeneXus.WebControls.GXWebGrid grid ) { }
	}
}

namespace GeneXus.WebControls
{
	// A grid written as an HTML table: a row of cells for each row added.
	public class GXWebGrid
	{
		readonly IGxContext context;
		readonly List<GXWebRow> rows = new List<GXWebRow>();
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		int wrapped;

		public GXWebGrid( IGxContext context )
		{
			this.context = context;
		}

		public int GetWrapped( ) => wrapped;
		public void SetWrapped( int wrapped ) => this.wrapped = wrapped;
		public void Clear( ) => rows.Clear();
		public void AddRow( GXWebRow row ) => rows.Add(row);
		public void AddObjectProperty( string name, object value ) => properties[name] = value;

		public string GridValuesHidden( ) => string.Join(";", rows.Select(r => string.Join(",", r.Cells.Select(c => c.Value))));
		public string ToJavascriptSource( ) => string.Join(",", properties.Select(p => p.Key+":"+p.Value))+";"+GridValuesHidden();

		public void Render( string id )
		{
			context.WriteHtmlTextNl("<table id=\""+id+"\">");
			foreach ( GXWebRow row in rows )
				context.WriteHtmlTextNl("<tr>"+string.Concat(row.Cells.Select(c => "<td id=\""+c.Key+"\">"+HttpUtility.HtmlEncode(c.Value)+"</td>"))+"</tr>");
			context.WriteHtmlTextNl("</table>");
		}
	}

	public class GXWebRow
	{
		internal readonly List<KeyValuePair<string, string>> Cells = new List<KeyValuePair<string, string>>();

		public static GXWebRow GetNew( IGxContext context ) => new GXWebRow();

		// The cell of one control: props[0] its internal name, props[1] its value.
		public void AddColumnProperties( string type, int valid, bool ajax, Object[] props )
		{
			// Only props[0] and props[1] are kept, and type, valid and ajax are ignored. The
			// GeneXus row keeps every property to draw the control.
			Cells.Add(new KeyValuePair<string, string>((string)props[0], Convert.ToString(props[1])));
		}
	}
}

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		// A key this server makes for itself when it starts.
		static readonly string serverKey = Convert.ToBase64String(Guid.NewGuid().ToByteArray());

		public static string GetServerKey( ) => serverKey;

		internal static string Sign( string value )
		{
			using ( HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(serverKey)) )
				return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""))).Replace("-", "");
		}

		internal static string Decrypt64( string value, string key )
		{
			if ( string.IsNullOrEmpty(value) )
				return "";
			using ( Aes aes = Aes.Create() )
			using ( SHA256 sha = SHA256.Create() )
			{
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
				aes.IV = new byte[16];
				byte[] data = Convert.FromBase64String(value);
				return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
			}
		}
	}
}

namespace GeneXus.Utils
{
	public static class GxWebStd
	{
		public static void gx_hidden_field( IGxContext context, string name, string value )
		{
			context.WriteHtmlTextNl("<input type=\"hidden\" name=\""+name+"\" value=\""+HttpUtility.HtmlAttributeEncode(value)+"\">");
		}

		public static void gx_single_line_edit( IGxContext context, string name, string value )
		{
			context.WriteHtmlText("<input type=\"text\" name=\""+name+"\" value=\""+HttpUtility.HtmlAttributeEncode(value)+"\">");
		}

		public static void gx_boolean_hidden_field( IGxContext context, string name, bool value )
		{
			gx_hidden_field(context, name, value ? "true" : "false");
		}
	}

	public class GxStringCollection : List<string>
	{
		// One-based, as in GeneXus.
		public string Item( int index ) => this[index-1];
	}

	public class msglist : List<string>
	{
	}
}
