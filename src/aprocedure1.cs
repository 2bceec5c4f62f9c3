/*
 * Posts a fixed set of form variables (a company number, a branch code, and today's date as both
 * start and end) to a page on the local host, either inline or on a thread-pool thread. The
 * constructor used decides whether the instance owns its context. initialize must run before
 * executePrivate because it creates the HTTP client. cleanup closes connections only when the
 * instance owns its context.
 */
using GeneXus;
using GeneXus.Procedure;
using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Http.Client;
namespace GeneXus.Programs
{
	public class aprocedure1 : GXProcedure
	{
		/// <summary>
		/// Creates its own context and data stores, so IsMain tells cleanup to close those
		/// connections.
		/// </summary>
		public aprocedure1( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Classic");
		}
		/// <summary>
		/// Uses the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public aprocedure1( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// Returns 0 on success, or 1 after logging any exception.
		/// </summary>
		public static int Main( string[] args )
		{
			try
			{
				new aprocedure1( ).execute( );
				return 0;
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Design", e);
				return 1;
			}
		}
		public void release( )
		{
		}
		public void execute( )
		{
			initialize();
			executePrivate();
		}
		/// <summary>
		/// Runs a fresh instance, configured from this context, on a pool thread and returns
		/// without waiting for the post.
		/// </summary>
		public void executeSubmit( )
		{
			aprocedure1 objaprocedure1;
			objaprocedure1 = new aprocedure1();
			objaprocedure1.context.SetSubmitInitialConfig(context);
			objaprocedure1.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(executePrivateCatch), objaprocedure1);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((aprocedure1)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Design", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			AV15EmpresaRUC = 1;
			AV14SucursalCodDgiSuc = 23;
			// ResetTime drops the time of day, so both dates are today at midnight.
			AV13SucursalFechaInicio = DateTimeUtil.ResetTime( DateTimeUtil.Now( context ) ) ;
			AV12SucursalFechaFin = DateTimeUtil.ResetTime( DateTimeUtil.Now( context ) ) ;
			AV8HttpClient.Host = "localhost";
			AV8HttpClient.Port = 80;
			AV8HttpClient.BaseURL = "KBInstalaciones.NetEnvironment";
			// Str pads the number to width 12 with no decimals and Trim strips the padding, so 1
			// is sent as "1".
			AV8HttpClient.AddVariable("RUT", StringUtil.Trim( StringUtil.Str( AV15EmpresaRUC, 12, 0)));
			AV8HttpClient.AddVariable("SUCURSALDGICOD", StringUtil.Trim( StringUtil.Str( AV14SucursalCodDgiSuc, 4, 0)));
			AV8HttpClient.AddVariable("SUCURSALFECHAINI", StringUtil.Trim( context.localUtil.DToC( AV13SucursalFechaInicio, 2, "/")));
			AV8HttpClient.AddVariable("SUCURSALFECHAFIN", StringUtil.Trim( context.localUtil.DToC( AV12SucursalFechaFin, 2, "/")));
			AV8HttpClient.Execute("POST", "aWPAltaSucursal.aspx");
			cleanup();
		}

		public void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV13SucursalFechaInicio = DateTime.MinValue;
			AV12SucursalFechaFin = DateTime.MinValue;
			AV8HttpClient = new GxHttpClient( context);
			context.Gx_err = 0;
		}

		private short AV14SucursalCodDgiSuc ;
		private long AV15EmpresaRUC ;
		private DateTime AV13SucursalFechaInicio ;
		private DateTime AV12SucursalFechaFin ;
		private GxHttpClient AV8HttpClient ;
	}

}
