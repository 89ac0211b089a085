// Stand-in for the GeneXus .NET runtime: the context and the procedure base.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Web;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		IGxDataStore GetDataStore( string name );
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext context );
		void CommitDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider provider );
		void CloseConnections( );
		string GetTheme( );
		msglist GX_msglist { get; set; }
		LocalUtil localUtil { get; }
		GXAjaxContext httpAjaxContext { get; }
		string wjLoc { get; set; }
		short nUserReturn { get; set; }
		short wbHandled { get; set; }
		bool isAjaxRequest( );
		bool isSpaRequest( );
		bool ExposeMetadata( );
		string GetCookie( string name );
		void WriteHtmlText( string text );
		void WriteHtmlTextNl( string text );
		void AddJavascriptSource( string file, string query, bool userDefined, bool isInlined );
	}

	public class GxContext : IGxContext
	{
		readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
		string theme;

		public GxContext( )
		{
			httpAjaxContext = new GXAjaxContext(this);
		}

		public short Gx_err { get; set; }

		// The request and response of the web object being run: the host's current HttpContext.
		public HttpContext HttpContext => HttpContext.Current;
		public bool OutputEnabled { get; set; } = true;
		public msglist GX_msglist { get; set; } = new msglist();
		public LocalUtil localUtil { get; } = new LocalUtil();
		public GXAjaxContext httpAjaxContext { get; }
		public string wjLoc { get; set; }
		public short nUserReturn { get; set; }
		public short wbHandled { get; set; }

		// The stand-in receives no ajax or single-page requests.
		public bool isAjaxRequest( ) => false;
		public bool isSpaRequest( ) => false;

		// The generator's name is not published in the page.
		public bool ExposeMetadata( ) => false;

		public string GetCookie( string name ) => HttpContext?.Request.Cookies[name]?.Value ?? "";

		public void WriteHtmlText( string text )
		{
			if ( OutputEnabled )
				HttpContext?.Response.Write(text);
		}

		public void WriteHtmlTextNl( string text ) => WriteHtmlText(text+"\n");

		// No client script is written.
		public void AddJavascriptSource( string file, string query, bool userDefined, bool isInlined )
		{
		}

		internal void AddDataStore( string name, GxDataStore ds )
		{
			dataStores[name] = ds;
		}

		public IGxDataStore GetDataStore( string name )
		{
			GxDataStore ds;
			dataStores.TryGetValue(name, out ds);
			return ds;
		}

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public string GetTheme( )
		{
			return theme;
		}

		public void SetSubmitInitialConfig( IGxContext context )
		{
			theme = ((GxContext)context).theme;
		}

		public void CommitDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider provider )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.Commit();
		}

		// Work not committed by then is rolled back.
		public void CloseConnections( )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.Close();
		}
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;

	public abstract class GXProcedure
	{
		static int submitted;
		static readonly object submittedLock = new object();

		protected IGxContext context;
		protected bool IsMain;

		public abstract void initialize( );

		public virtual void cleanup( )
		{
		}

		// In the host runtime it ends a main program's run; here the host ends its own process.
		protected void ExitApp( )
		{
		}

		// Runs submitted work in the submitter's culture, and counts it until it has finished.
		protected WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			lock ( submittedLock )
				submitted++;
			return state =>
			{
				try
				{
					Thread.CurrentThread.CurrentCulture = culture;
					callback(state);
				}
				finally
				{
					lock ( submittedLock )
					{
						submitted--;
						Monitor.PulseAll(submittedLock);
					}
				}
			};
		}

		// Called by the host before its process exits.
		public static void WaitSubmittedWork( )
		{
			lock ( submittedLock )
				while ( submitted > 0 )
					Monitor.Wait(submittedLock);
		}
	}
}
