// Stands in for the GeneXus runtime: only what src/aprocedure1.cs calls. With no data store
// and no screen here, the empty members have nothing to do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Metadata { }
namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;
		public abstract void initialize( );
		protected void exitApplication( ) { }
	}
}
namespace GeneXus.Application
{
	public interface IGxContext
	{
		LocalUtil localUtil { get; }
		short Gx_err { get; set; }
		void SetDefaultTheme( string theme ) { }
		void SetSubmitInitialConfig( IGxContext context ) { }
		void CloseConnections( ) { }
	}
	public class GxContext : IGxContext
	{
		public LocalUtil localUtil { get; } = new LocalUtil( );
		public short Gx_err { get; set; }
	}
}
namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context ) { }
	}
}
namespace GeneXus.Utils
{
	public class LocalUtil
	{
		static readonly string[] pictures = { "yyyy/MM/dd", "MM/dd/yy", "dd/MM/yy", "MM/dd/yyyy", "dd/MM/yyyy", "yy/MM/dd", "yyyy/MM/dd" };
		public string DToC( DateTime date, int picture, string separator ) => date.ToString( pictures[picture], CultureInfo.InvariantCulture ).Replace( "/", separator );
	}
	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e ) => Console.Error.WriteLine( source + ": " + e );
	}
	public static class DateTimeUtil
	{
		public static DateTime Now( IGxContext context ) => DateTime.Now;
		public static DateTime ResetTime( DateTime date ) => date.Date;
	}
	public static class StringUtil
	{
		public static string Str( decimal value, int digits, int decimals ) => value.ToString( "F" + decimals, CultureInfo.InvariantCulture ).PadLeft( digits );
		public static string Trim( string text ) => text.Trim( );
	}
}
namespace GeneXus.Http.Client
{
	public class GxHttpClient
	{
		readonly List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>( );
		public GxHttpClient( IGxContext context ) { }
		public string Host, BaseURL;
		public int Port;
		public void AddVariable( string name, string value ) => variables.Add( new KeyValuePair<string, string>( name, value ) );
		public void Execute( string method, string url )
		{
			using HttpClient client = new HttpClient( );
			client.Send( new HttpRequestMessage( new HttpMethod( method ), $"http://{Host}:{Port}/{BaseURL}/{url}" ) { Content = new FormUrlEncodedContent( variables ) } ).Dispose( );
		}
	}
}
