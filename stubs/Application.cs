// Stand-in for the GeneXus .NET runtime: the context and the procedure base.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Data;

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
	}

	public class GxContext : IGxContext
	{
		readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
		string theme;

		public short Gx_err { get; set; }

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
