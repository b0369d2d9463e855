/*
 * Reserves a CAE range for one terminal of a company identified by its RUC. Every entry point
 * copies its arguments into the AV fields, calls initialize to build the data-store provider, and
 * then runs executePrivate. executePrivate looks up EmpresaId by RUC and reads the company
 * parameter USARCAEEXTERNO. Only when that parameter is "S" and the document type is below 200
 * does it call prcreservarcae for today's date and commit. Results go back through the out and ref
 * parameters, and FEError carries a message when no CAE could be reserved. The helper class at the
 * end defines the single cursor used for the company lookup.
 */
using System;
using System.Linq;
using System.Security;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Diagnostics;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebServiceClient;
using GeneXus.WebServices;
using GeneXus.Web.Security;
using GeneXus.XML;
namespace GeneXus.Programs {
   /// <summary>
   /// A GXProcedure whose state lives in the AV fields. A caller must set those fields and call
   /// initialize before executePrivate, because pr_default and the cursor buffers are created
   /// there.
   /// </summary>
   public class areservarcaeterminal : GXProcedure
   {
      /// <summary>
      /// Command-line entry point. It removes any "\config:" switch, parses up to twelve positional
      /// arguments and runs a new instance. It returns 0 when execute finishes without throwing,
      /// even if FEError holds a message, and 1 after logging an exception.
      /// </summary>
      public static int Main( string[] args )
      {
         try
         {
            var argsList = new System.Collections.ArrayList();
            foreach (var arg in args)
            {
               // "\config:" is eight characters long, so Substring(8) keeps just the path. For
               // example, "\config:app.config" sets ConfigFileName to "app.config".
               if ( arg.StartsWith("\\config:"))
               {
                  Config.ConfigFileName = arg.Substring(8);
               }
               else
               {
                  argsList.Add( arg);
               }
            }
            // Config switches are removed before indexing. The positions below therefore count
            // only the remaining arguments: args[0] is the RUC, even if a config switch came first
            // on the line.
            args = (string[])argsList.ToArray(typeof(string));
            IGxContext cmdContext = new GxContext( );
            long aP0_EmpresaRUC;
            if ( 0 < args.Length )
            {
               // Missing trailing arguments fall back to zero, empty string or DateTime.MinValue.
               // A short argument list is accepted without error.
               aP0_EmpresaRUC = (long)(NumberUtil.Val( args[0], "."));
            }
            else
            {
               aP0_EmpresaRUC = 0;
            }
            string aP1_CAEUtilizadoTerminal;
            if ( 1 < args.Length )
            {
               aP1_CAEUtilizadoTerminal = args[1];
            }
            else
            {
               aP1_CAEUtilizadoTerminal = "";
            }
            short aP2_DGISucCod;
            if ( 2 < args.Length )
            {
               aP2_DGISucCod = (short)(NumberUtil.Val( args[2], "."));
            }
            else
            {
               aP2_DGISucCod = 0;
            }
            short aP3_FEIDDocTipoCFE;
            if ( 3 < args.Length )
            {
               aP3_FEIDDocTipoCFE = (short)(NumberUtil.Val( args[3], "."));
            }
            else
            {
               aP3_FEIDDocTipoCFE = 0;
            }
            /*Output variables*/
            DateTime aP4_CAEFA;
            if ( 4 < args.Length )
            {
               aP4_CAEFA = cmdContext.localUtil.CToD( args[4], 2);
            }
            else
            {
               aP4_CAEFA = DateTime.MinValue;
            }
            /*In/Out variables*/
            DateTime aP5_CAEFVD;
            if ( 5 < args.Length )
            {
               aP5_CAEFVD = cmdContext.localUtil.CToD( args[5], 2);
            }
            else
            {
               aP5_CAEFVD = DateTime.MinValue;
            }
            int aP6_CAEDNro;
            if ( 6 < args.Length )
            {
               aP6_CAEDNro = (int)(NumberUtil.Val( args[6], "."));
            }
            else
            {
               aP6_CAEDNro = 0;
            }
            int aP7_CAEHNro;
            if ( 7 < args.Length )
            {
               aP7_CAEHNro = (int)(NumberUtil.Val( args[7], "."));
            }
            else
            {
               aP7_CAEHNro = 0;
            }
            long aP8_CAENA;
            if ( 8 < args.Length )
            {
               aP8_CAENA = (long)(NumberUtil.Val( args[8], "."));
            }
            else
            {
               aP8_CAENA = 0;
            }
            string aP9_FEIDDocSerie;
            if ( 9 < args.Length )
            {
               aP9_FEIDDocSerie = args[9];
            }
            else
            {
               aP9_FEIDDocSerie = "";
            }
            int aP10_FEIDDocNro;
            if ( 10 < args.Length )
            {
               aP10_FEIDDocNro = (int)(NumberUtil.Val( args[10], "."));
            }
            else
            {
               aP10_FEIDDocNro = 0;
            }
            /*Output variables*/
            string aP11_FEError;
            if ( 11 < args.Length )
            {
               aP11_FEError = args[11];
            }
            else
            {
               aP11_FEError = "";
            }
            // Output values are assigned back to locals but are never printed or returned. The
            // process result reflects only whether an exception escaped.
            new areservarcaeterminal().execute(aP0_EmpresaRUC, aP1_CAEUtilizadoTerminal, aP2_DGISucCod, aP3_FEIDDocTipoCFE, out aP4_CAEFA, ref aP5_CAEFVD, ref aP6_CAEDNro, ref aP7_CAEHNro, ref aP8_CAENA, ref aP9_FEIDDocSerie, ref aP10_FEIDDocNro, out aP11_FEError );
            return 0;
         }
         catch ( Exception e )
         {
            // Logs the exception under the "Design" source and echoes it to the console before
            // reporting failure with exit code 1.
            GXUtil.SaveToEventLog("Design", e);
            Console.WriteLine(e.ToString());
            return 1;
         }
      }

      /// <summary>
      /// Same positional parsing as Main, but it uses this instance's context. It has no
      /// config-switch handling and no try/catch, so exceptions reach the caller.
      /// </summary>
      public void executeCmdLine( string[] args)
      {
         long aP0_EmpresaRUC;
         if ( 0 < args.Length )
         {
            aP0_EmpresaRUC = (long)(NumberUtil.Val( args[0], "."));
         }
         else
         {
            aP0_EmpresaRUC = 0;
         }
         string aP1_CAEUtilizadoTerminal;
         if ( 1 < args.Length )
         {
            aP1_CAEUtilizadoTerminal = args[1];
         }
         else
         {
            aP1_CAEUtilizadoTerminal = "";
         }
         short aP2_DGISucCod;
         if ( 2 < args.Length )
         {
            aP2_DGISucCod = (short)(NumberUtil.Val( args[2], "."));
         }
         else
         {
            aP2_DGISucCod = 0;
         }
         short aP3_FEIDDocTipoCFE;
         if ( 3 < args.Length )
         {
            aP3_FEIDDocTipoCFE = (short)(NumberUtil.Val( args[3], "."));
         }
         else
         {
            aP3_FEIDDocTipoCFE = 0;
         }
         DateTime aP4_CAEFA;
         if ( 4 < args.Length )
         {
            aP4_CAEFA = context.localUtil.CToD( args[4], 2);
         }
         else
         {
            aP4_CAEFA = DateTime.MinValue;
         }
         DateTime aP5_CAEFVD;
         if ( 5 < args.Length )
         {
            aP5_CAEFVD = context.localUtil.CToD( args[5], 2);
         }
         else
         {
            aP5_CAEFVD = DateTime.MinValue;
         }
         int aP6_CAEDNro;
         if ( 6 < args.Length )
         {
            aP6_CAEDNro = (int)(NumberUtil.Val( args[6], "."));
         }
         else
         {
            aP6_CAEDNro = 0;
         }
         int aP7_CAEHNro;
         if ( 7 < args.Length )
         {
            aP7_CAEHNro = (int)(NumberUtil.Val( args[7], "."));
         }
         else
         {
            aP7_CAEHNro = 0;
         }
         long aP8_CAENA;
         if ( 8 < args.Length )
         {
            aP8_CAENA = (long)(NumberUtil.Val( args[8], "."));
         }
         else
         {
            aP8_CAENA = 0;
         }
         string aP9_FEIDDocSerie;
         if ( 9 < args.Length )
         {
            aP9_FEIDDocSerie = args[9];
         }
         else
         {
            aP9_FEIDDocSerie = "";
         }
         int aP10_FEIDDocNro;
         if ( 10 < args.Length )
         {
            aP10_FEIDDocNro = (int)(NumberUtil.Val( args[10], "."));
         }
         else
         {
            aP10_FEIDDocNro = 0;
         }
         string aP11_FEError;
         if ( 11 < args.Length )
         {
            aP11_FEError = args[11];
         }
         else
         {
            aP11_FEError = "";
         }
         execute(aP0_EmpresaRUC, aP1_CAEUtilizadoTerminal, aP2_DGISucCod, aP3_FEIDDocTipoCFE, out aP4_CAEFA, ref aP5_CAEFVD, ref aP6_CAEDNro, ref aP7_CAEHNro, ref aP8_CAENA, ref aP9_FEIDDocSerie, ref aP10_FEIDDocNro, out aP11_FEError );
      }

      /// <summary>
      /// Standalone constructor. It creates its own context and loads the data stores. IsMain =
      /// true makes cleanup close the connections when the run ends.
      /// </summary>
      public areservarcaeterminal( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Constructor for calls made from another procedure. It reuses the caller's context and data
      /// store. IsMain = false leaves the connections open for the caller to manage.
      /// </summary>
      public areservarcaeterminal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous call. CAEFA and FEError always start fresh. If the external-CAE branch in
      /// executePrivate is skipped, the ref values come back exactly as they were passed in.
      /// </summary>
      public void execute( long aP0_EmpresaRUC ,
                           string aP1_CAEUtilizadoTerminal ,
                           short aP2_DGISucCod ,
                           short aP3_FEIDDocTipoCFE ,
                           out DateTime aP4_CAEFA ,
                           ref DateTime aP5_CAEFVD ,
                           ref int aP6_CAEDNro ,
                           ref int aP7_CAEHNro ,
                           ref long aP8_CAENA ,
                           ref string aP9_FEIDDocSerie ,
                           ref int aP10_FEIDDocNro ,
                           out string aP11_FEError )
      {
         this.AV25EmpresaRUC = aP0_EmpresaRUC;
         this.AV13CAEUtilizadoTerminal = aP1_CAEUtilizadoTerminal;
         this.AV14DGISucCod = aP2_DGISucCod;
         this.AV21FEIDDocTipoCFE = aP3_FEIDDocTipoCFE;
         this.AV9CAEFA = DateTime.MinValue ;
         this.AV10CAEFVD = aP5_CAEFVD;
         this.AV8CAEDNro = aP6_CAEDNro;
         this.AV11CAEHNro = aP7_CAEHNro;
         this.AV12CAENA = aP8_CAENA;
         this.AV20FEIDDocSerie = aP9_FEIDDocSerie;
         this.AV19FEIDDocNro = aP10_FEIDDocNro;
         this.AV18FEError = "" ;
         initialize();
         executePrivate();
         aP4_CAEFA=this.AV9CAEFA;
         aP5_CAEFVD=this.AV10CAEFVD;
         aP6_CAEDNro=this.AV8CAEDNro;
         aP7_CAEHNro=this.AV11CAEHNro;
         aP8_CAENA=this.AV12CAENA;
         aP9_FEIDDocSerie=this.AV20FEIDDocSerie;
         aP10_FEIDDocNro=this.AV19FEIDDocNro;
         aP11_FEError=this.AV18FEError;
      }

      /// <summary>
      /// Identical to execute, except that the error text is returned as the result instead of
      /// through an out parameter.
      /// </summary>
      public string executeUdp( long aP0_EmpresaRUC ,
                                string aP1_CAEUtilizadoTerminal ,
                                short aP2_DGISucCod ,
                                short aP3_FEIDDocTipoCFE ,
                                out DateTime aP4_CAEFA ,
                                ref DateTime aP5_CAEFVD ,
                                ref int aP6_CAEDNro ,
                                ref int aP7_CAEHNro ,
                                ref long aP8_CAENA ,
                                ref string aP9_FEIDDocSerie ,
                                ref int aP10_FEIDDocNro )
      {
         this.AV25EmpresaRUC = aP0_EmpresaRUC;
         this.AV13CAEUtilizadoTerminal = aP1_CAEUtilizadoTerminal;
         this.AV14DGISucCod = aP2_DGISucCod;
         this.AV21FEIDDocTipoCFE = aP3_FEIDDocTipoCFE;
         this.AV9CAEFA = DateTime.MinValue ;
         this.AV10CAEFVD = aP5_CAEFVD;
         this.AV8CAEDNro = aP6_CAEDNro;
         this.AV11CAEHNro = aP7_CAEHNro;
         this.AV12CAENA = aP8_CAENA;
         this.AV20FEIDDocSerie = aP9_FEIDDocSerie;
         this.AV19FEIDDocNro = aP10_FEIDDocNro;
         this.AV18FEError = "" ;
         initialize();
         executePrivate();
         aP4_CAEFA=this.AV9CAEFA;
         aP5_CAEFVD=this.AV10CAEFVD;
         aP6_CAEDNro=this.AV8CAEDNro;
         aP7_CAEHNro=this.AV11CAEHNro;
         aP8_CAENA=this.AV12CAENA;
         aP9_FEIDDocSerie=this.AV20FEIDDocSerie;
         aP10_FEIDDocNro=this.AV19FEIDDocNro;
         return AV18FEError ;
      }

      /// <summary>
      /// Asynchronous variant. It fills a separate instance, copies the submit configuration from
      /// this context, and queues executePrivate on the thread pool. It returns without waiting for
      /// that work to run.
      /// </summary>
      public void executeSubmit( long aP0_EmpresaRUC ,
                                 string aP1_CAEUtilizadoTerminal ,
                                 short aP2_DGISucCod ,
                                 short aP3_FEIDDocTipoCFE ,
                                 out DateTime aP4_CAEFA ,
                                 ref DateTime aP5_CAEFVD ,
                                 ref int aP6_CAEDNro ,
                                 ref int aP7_CAEHNro ,
                                 ref long aP8_CAENA ,
                                 ref string aP9_FEIDDocSerie ,
                                 ref int aP10_FEIDDocNro ,
                                 out string aP11_FEError )
      {
         areservarcaeterminal objareservarcaeterminal;
         objareservarcaeterminal = new areservarcaeterminal();
         objareservarcaeterminal.AV25EmpresaRUC = aP0_EmpresaRUC;
         objareservarcaeterminal.AV13CAEUtilizadoTerminal = aP1_CAEUtilizadoTerminal;
         objareservarcaeterminal.AV14DGISucCod = aP2_DGISucCod;
         objareservarcaeterminal.AV21FEIDDocTipoCFE = aP3_FEIDDocTipoCFE;
         objareservarcaeterminal.AV9CAEFA = DateTime.MinValue ;
         objareservarcaeterminal.AV10CAEFVD = aP5_CAEFVD;
         objareservarcaeterminal.AV8CAEDNro = aP6_CAEDNro;
         objareservarcaeterminal.AV11CAEHNro = aP7_CAEHNro;
         objareservarcaeterminal.AV12CAENA = aP8_CAENA;
         objareservarcaeterminal.AV20FEIDDocSerie = aP9_FEIDDocSerie;
         objareservarcaeterminal.AV19FEIDDocNro = aP10_FEIDDocNro;
         objareservarcaeterminal.AV18FEError = "" ;
         // This must run before initialize, because initialize builds pr_default from that
         // instance's context.
         objareservarcaeterminal.context.SetSubmitInitialConfig(context);
         objareservarcaeterminal.initialize();
         // Work on the pool thread goes through executePrivateCatch. An exception there is logged
         // rather than left to escape the worker thread.
         ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ), objareservarcaeterminal);
         aP4_CAEFA=this.AV9CAEFA;
         aP5_CAEFVD=this.AV10CAEFVD;
         aP6_CAEDNro=this.AV8CAEDNro;
         aP7_CAEHNro=this.AV11CAEHNro;
         aP8_CAENA=this.AV12CAENA;
         aP9_FEIDDocSerie=this.AV20FEIDDocSerie;
         aP10_FEIDDocNro=this.AV19FEIDDocNro;
         aP11_FEError=this.AV18FEError;
      }

      /// <summary>
      /// Runs executePrivate on the instance passed as state. Exceptions are logged to the event
      /// log and the console, and nothing is rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((areservarcaeterminal)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            Console.WriteLine(e.ToString());
         }
      }

      /// <summary>
      /// Core logic. Company lookup, date calculation, parameter check, reservation and commit
      /// happen in that order. cleanup runs at the end when no exception is thrown.
      /// </summary>
      void executePrivate( )
      {
         AV29EmpresaEncontrada = 0;
         /* Using cursor P00AI2 */
         pr_default.execute(0, new Object[] {AV25EmpresaRUC});
         // Status 101 marks the end of the cursor. If several rows share the RUC, each one
         // overwrites AV15EmpresaId, so the last row read wins.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A169EmpresaRUC = P00AI2_A169EmpresaRUC[0];
            A1EmpresaId = P00AI2_A1EmpresaId[0];
            AV29EmpresaEncontrada = 1;
            AV15EmpresaId = A1EmpresaId;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // An unknown RUC leaves EmpresaId as 0. The parameter lookup below still runs with
         // company 0.
         if ( AV29EmpresaEncontrada == 0 )
         {
            AV15EmpresaId = 0;
            AV26error = true;
         }
         AV17FechaHoraActual = DateTimeUtil.ServerNow( context, "DEFAULT");
         // Rebuilds the date from its year, month and day, which drops the time of day. For
         // example, a server time of 14:35 on a given day becomes midnight of that same day.
         AV16fechaActual = context.localUtil.YMDToD( DateTimeUtil.Year( AV17FechaHoraActual), DateTimeUtil.Month( AV17FechaHoraActual), DateTimeUtil.Day( AV17FechaHoraActual));
         new prcgetempresaparm(context ).execute(  AV15EmpresaId,  "USARCAEEXTERNO", out  AV22USARCAEEXTERNO) ;
         // Trimming lets a padded value such as " S " still match exactly "S" in the comparison
         // below.
         AV22USARCAEEXTERNO = StringUtil.Trim( AV22USARCAEEXTERNO);
         if ( ( StringUtil.StrCmp(AV22USARCAEEXTERNO, "S") == 0 ) )
         {
            // Document types 200 and above are skipped without setting FEError, so the caller sees
            // no error and unchanged ref values.
            if ( ( AV21FEIDDocTipoCFE < 200 ) )
            {
               // The out arguments overwrite the AV fields with the reserved range, series, number
               // and dates. AV24CAEOK reports whether a range was found.
               new prcreservarcae(context ).execute(  AV15EmpresaId,  AV21FEIDDocTipoCFE,  DateTimeUtil.ResetTime( AV16fechaActual ),  AV14DGISucCod,  AV13CAEUtilizadoTerminal, out  AV9CAEFA, out  AV10CAEFVD, out  AV8CAEDNro, out  AV11CAEHNro, out  AV12CAENA, out  AV20FEIDDocSerie, out  AV19FEIDDocNro, out  AV24CAEOK) ;
               // Commits under the name "ReservarCAETerminal" straight after the reservation call.
               // This happens whether or not AV24CAEOK is true.
               context.CommitDataStores("ReservarCAETerminal");
               if ( ! AV24CAEOK )
               {
                  AV18FEError = "No existe CAE disponible";
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Closes cursors, and closes the connections only for a standalone instance, then calls
      /// exitApplication. It runs at the end of every executePrivate that finishes without an
      /// exception.
      /// </summary>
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

      /// <summary>
      /// Allocates the one-element buffers that receive the cursor columns. It builds pr_default
      /// with those buffers as cursor 0's output and resets Gx_err. Both execute paths call this
      /// before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         P00AI2_A169EmpresaRUC = new long[1] ;
         P00AI2_A1EmpresaId = new long[1] ;
         AV17FechaHoraActual = DateTime.MinValue;
         AV16fechaActual = DateTime.MinValue;
         AV22USARCAEEXTERNO = "";
         // The order of the buffers here must match the order in which getResults fills buf[0] and
         // buf[1].
         pr_default = new DataStoreProvider(context, new areservarcaeterminal__default(),
            new Object[][] {
                new Object[] {
               P00AI2_A169EmpresaRUC, P00AI2_A1EmpresaId
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV14DGISucCod ;
      private short AV21FEIDDocTipoCFE ;
      /// <summary>
      /// Set to 1 when the lookup cursor returns at least one row and left at 0 otherwise.
      /// executePrivate uses it to decide whether EmpresaId is forced to 0.
      /// </summary>
      private short AV29EmpresaEncontrada ;
      private int AV8CAEDNro ;
      private int AV11CAEHNro ;
      private int AV19FEIDDocNro ;
      private long AV25EmpresaRUC ;
      private long AV12CAENA ;
      private long A169EmpresaRUC ;
      private long A1EmpresaId ;
      private long AV15EmpresaId ;
      private DateTime AV17FechaHoraActual ;
      private DateTime AV10CAEFVD ;
      private DateTime AV16fechaActual ;
      private DateTime AV9CAEFA ;
      private bool AV26error ;
      private bool AV24CAEOK ;
      private String AV13CAEUtilizadoTerminal ;
      private String AV20FEIDDocSerie ;
      private String AV18FEError ;
      private String AV22USARCAEEXTERNO ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-element arrays that getResults overwrites for each fetched row. They hold only the
      /// current row, not a list.
      /// </summary>
      private long[] P00AI2_A169EmpresaRUC ;
      private long[] P00AI2_A1EmpresaId ;
   }

   /// <summary>
   /// Data-access helper for the procedure. It declares one cursor, P00AI2, and copies each fetched
   /// row into the procedure's buffers.
   /// </summary>
   public class areservarcaeterminal__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// For cursor 0, column 1 (EmpresaRUC) goes to buf[0] and column 2 (EmpresaId) goes to
      /// buf[1]. This follows the column order of the SELECT.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                     ((long[]) buf[0])[0] = rslt.getLong(1);
                     ((long[]) buf[1])[0] = rslt.getLong(2);
                     return;
         }
      }

      /// <summary>
      /// Static array of cursor definitions. cursorDefinitions rebuilds it on each getCursors call.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         Object[] prmP00AI2;
         // One Int64 parameter, up to 18 digits with no decimals. The RUC value is bound to
         // :AV25EmpresaRUC in the query.
         prmP00AI2 = new Object[] {
         new ParDef("AV25EmpresaRUC",GXType.Int64,18,0)
         };
         def= new CursorDef[] {
             new CursorDef("P00AI2", "SELECT EmpresaRUC, EmpresaId FROM Empresa WHERE EmpresaRUC = :AV25EmpresaRUC ORDER BY EmpresaRUC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00AI2,1, GxCacheFrequency.OFF ,false,false )
         };
      }
   }

}
