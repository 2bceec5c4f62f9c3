/*
 * The first three tests each run aprocedure1 through a different entry point while a local
 * listener takes its request, then check the method, path and decoded form of that POST. The last
 * test runs Main with no listener and expects exit code 1.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;
public class aprocedure1Tests
{
	static void AssertPostsBranch( Action run )
	{
		using HttpListener listener = new HttpListener( );
		listener.Prefixes.Add( "http://localhost:80/KBInstalaciones.NetEnvironment/" );
		listener.Start( );
		Task<HttpListenerContext> received = listener.GetContextAsync( );
		Task ran = Task.Run( run );
		// The test fails if no request arrives within 20 seconds.
		Assert.True( received.Wait( 20000 ) );
		HttpListenerRequest request = received.Result.Request;
		string form = WebUtility.UrlDecode( new StreamReader( request.InputStream ).ReadToEnd( ) );
		// Closing the response lets the procedure's send call return, so the run task can finish.
		received.Result.Response.Close( );
		string today = DateTime.Now.ToString( "dd/MM/yy", CultureInfo.InvariantCulture );
		Assert.Equal( $"POST /KBInstalaciones.NetEnvironment/aWPAltaSucursal.aspx RUT=1&SUCURSALDGICOD=23&SUCURSALFECHAINI={today}&SUCURSALFECHAFIN={today}", $"{request.HttpMethod} {request.Url.AbsolutePath} {form}" );
		// Rethrows, wrapped in an AggregateException, any assertion that failed inside the run
		// delegate, such as Main not returning 0.
		ran.Wait( );
	}
	[Fact]
	public void RunsAsAProgram( ) => AssertPostsBranch( ( ) => Assert.Equal( 0, aprocedure1.Main( new string[0] ) ) );
	[Fact]
	public void RunsWithTheCallersContext( ) => AssertPostsBranch( new aprocedure1( new GxContext( ) ).execute );
	[Fact]
	public void ExecuteSubmitPostsFromTheThreadPool( ) => AssertPostsBranch( new aprocedure1( new GxContext( ) ).executeSubmit );
	[Fact]
	public void RunAsAProgramFailsWhenNothingListens( ) => Assert.Equal( 1, aprocedure1.Main( new string[0] ) );
}
