// Stands in for the web app's aWPAltaSucursal.aspx.
using System.Net;
using System.Web;
HttpListener listener = new HttpListener( );
listener.Prefixes.Add( "http://localhost:80/KBInstalaciones.NetEnvironment/" );
listener.Start( );
Console.WriteLine( "Listening on port 80" );
while ( true )
{
	HttpListenerContext context = listener.GetContext( );
	var form = HttpUtility.ParseQueryString( new StreamReader( context.Request.InputStream ).ReadToEnd( ) );
	Console.WriteLine( $"SUCURSALDGICOD {form["SUCURSALDGICOD"]}, RUT {form["RUT"]}: {form["SUCURSALFECHAINI"]} to {form["SUCURSALFECHAFIN"]}" );
	context.Response.Close( );
}
