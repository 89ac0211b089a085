// Stand-in for the GeneXus .NET runtime: string, date and collection utilities.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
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
		public static string PadL( string s, int length, string fill ) => (s ?? "").PadLeft(length, fill[0]);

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
			Match m = Regex.Match((s ?? "").Trim().Replace(decimalPoint, "."), @"^-?\d*\.?\d+");
			return m.Success ? decimal.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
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
		// Its gxTpr_ properties as a JSON object.
		public string ToJSonString( )
		{
			return "{"+string.Join(",", Array.ConvertAll(GetType().GetProperties(), p => p.Name.StartsWith("gxTpr_") ? "\""+p.Name.Substring(6)+"\":\""+System.Web.HttpUtility.JavaScriptStringEncode(Convert.ToString(p.GetValue(this)))+"\"" : null).Where(p => p != null))+"}";
		}
	}

	public class LocalUtil
	{
		// Text pictures show the text as it is.
		public string Format( string value, string picture ) => value;

		// A numeric picture: one position for each Z or 9, decimals after its point.
		public string Format( decimal value, string picture )
		{
			int point = picture.IndexOf('.');
			return StringUtil.NToC(value, picture.Length, point < 0 ? 0 : picture.Length-point-1, ".", ",");
		}

		// An empty date gives an empty text.
		public string DToC( DateTime value, int format, string separator )
		{
			return value == DateTime.MinValue ? "" : value.ToString("dd'"+separator+"'MM'"+separator+"'yyyy", CultureInfo.InvariantCulture);
		}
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
