// Stand-in for the GeneXus .NET runtime: string, date and collection utilities.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string RTrim( string s ) => (s ?? "").TrimEnd(' ');
		public static string LTrim( string s ) => (s ?? "").TrimStart(' ');
		public static string Trim( string s ) => (s ?? "").Trim(' ');
		public static int Len( string s ) => (s ?? "").Length;
		public static string Upper( string s ) => (s ?? "").ToUpperInvariant();

		// Trailing blanks do not count, as in GeneXus character comparison.
		public static int StrCmp( string a, string b ) => string.CompareOrdinal(RTrim(a), RTrim(b));

		public static string StringReplace( string s, string from, string to ) => (s ?? "").Replace(from, to ?? "");

		// One-based start, as in GeneXus.
		public static string Substring( string s, int start, int length )
		{
			s = s ?? "";
			if ( start < 1 || start > s.Length || length <= 0 )
				return "";
			return s.Substring(start-1, Math.Min(length, s.Length-start+1));
		}

		// A number with the given decimals, right aligned in the given length.
		public static string NToC( decimal value, int length, int decimals, string decimalPoint, string thousandSep )
		{
			string s = Math.Round(value, decimals).ToString("F"+decimals, CultureInfo.InvariantCulture).Replace(".", decimalPoint);
			return s.PadLeft(length);
		}
	}

	public static class NumberUtil
	{
		// The number that the text starts with (0 where there is none).
		public static decimal Val( string s, string decimalPoint )
		{
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match((s ?? "").Trim().Replace(decimalPoint, "."), @"^-?\d*\.?\d+");
			return m.Success ? decimal.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
		}
	}

	public static class DateTimeUtil
	{
		// The database server's date.
		public static DateTime ServerDate( IGxContext context, IDataStoreProvider provider )
		{
			return ((DataStoreProvider)provider).ServerNow().Date;
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source+": "+e);
		}
	}

	public abstract class GxUserType
	{
	}

	public class GXBaseCollection<T> : List<T>
	{
		public GXBaseCollection( IGxContext context, string type, string nameSpace )
		{
		}
	}

	public class SdtMessages_Message : GxUserType
	{
	}
}

namespace GeneXus.Cryptography { class Namespace { } }
namespace GeneXus.Resources { class Namespace { } }
