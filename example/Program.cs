// The start: does the host's part for one object named on the command line, as the GeneXus runtime would call it.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Programs;

static class Program
{
	static int Main( string[] args )
	{
		if ( args.Length == 0 )
		{
			Console.Error.WriteLine("usage: example OBJECT ARGS...");
			return 2;
		}
		GxContext context = new GxContext();
		DataStoreUtil.LoadDataStores(context);
		Type type = typeof(pevpublica).Assembly.GetType("GeneXus.Programs."+args[0], true);
		if ( typeof(GXHttpHandler).IsAssignableFrom(type) )
			RunWeb(context, type, args);
		else if ( typeof(IDataStoreHelper).IsAssignableFrom(type) )
			RunCursor(context, (IDataStoreHelper)Activator.CreateInstance(type), args);
		else
			RunProcedure(context, Activator.CreateInstance(type, context), args);
		context.CloseConnections();
		return 0;
	}

	// As a page does: a web component is embedded under the prefix W0002, and the request posts each name=value
	// under it; it is processed and drawn. A data area registers its events and cleans up. Then the events'
	// metadata and the response are printed.
	static void RunWeb( GxContext context, Type type, string[] args )
	{
		bool component = typeof(GXWebComponent).IsAssignableFrom(type);
		StringWriter html = new StringWriter();
		HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/"+args[0]+".aspx", string.Join("&", args.Skip(1).Select(a => (component ? "W0002" : "")+a))), new HttpResponse(html));
		context.SetDefaultTheme("Humano");
		GXHttpHandler handler;
		if ( component )
		{
			GXWebComponent wc = (GXWebComponent)Activator.CreateInstance(type, context);
			wc.componentprocess("W0002", "", "");
			wc.componentdraw();
			handler = wc;
		}
		else
		{
			handler = (GXHttpHandler)Activator.CreateInstance(type);
			handler.InitializeDynEvents();
			handler.cleanup();
		}
		HttpContext.Current = null;
		foreach ( var e in handler.EventMetadata )
			Console.WriteLine(e.Key+" "+e.Value);
		Console.Write(html);
	}

	// execute with the arguments converted to its parameters; then commit, wait for submitted work, print the out parameters.
	static void RunProcedure( GxContext context, object obj, string[] args )
	{
		MethodInfo execute = obj.GetType().GetMethod("execute");
		ParameterInfo[] ps = execute.GetParameters();
		object[] values = new object[ps.Length];
		int a = 1;
		for ( int i = 0; i < ps.Length; i++ )
		{
			if ( !ps[i].IsOut )
				values[i] = Convert.ChangeType(args[a++], ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType, CultureInfo.InvariantCulture);
		}
		execute.Invoke(obj, values);
		context.CommitDataStores(args[0], null);
		GXProcedure.WaitSubmittedWork();
		for ( int i = 0; i < ps.Length; i++ )
		{
			if ( ps[i].ParameterType.IsByRef )
				Console.WriteLine(ps[i].Name+" = "+(values[i] is ICollection c ? c.Count+" item(s)" : values[i]));
		}
	}

	// A cursor helper: runs one cursor with the arguments as its parameters and prints the rows it reads.
	static void RunCursor( GxContext context, IDataStoreHelper helper, string[] args )
	{
		int cursor = int.Parse(args[1]);
		object[] parms = args.Skip(2).Select(Value).ToArray();
		const string result = "isiiDSSSSSSsMsSsbDSibbSbsb";
		object[][] buffers = { Buffers("is"), Buffers(result), Buffers(result) };
		DataStoreProvider provider = new DataStoreProvider(context, helper, buffers.Concat(Enumerable.Repeat(new object[0], 9)).ToArray());
		if ( cursor == 1 )
			provider.dynParam(1, new object[] {new object[] {parms[3], 0, parms[0], parms[1], Convert.ToInt16(parms[2]), 0, 0, (short)0}});
		provider.execute(cursor, parms);
		for ( ; cursor <= 2 && provider.getStatus(cursor) != 101; provider.readNext(cursor) )
			Console.WriteLine(string.Join("\t", buffers[cursor].Select(b => ((Array)b).GetValue(0))));
		provider.close(cursor);
		context.CommitDataStores(args[0], provider);
	}

	static object Value( string s ) => int.TryParse(s, out int i) ? i : decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : s == "null" ? null : (object)s;

	static object[] Buffers( string types ) => types.Select(t =>
		t == 'i' ? new int[1] : t == 's' ? new short[1] : t == 'D' ? new DateTime[1] : t == 'S' ? new string[] {""} : t == 'b' ? new bool[1] : (object)new decimal[1]).ToArray();
}
