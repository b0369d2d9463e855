using System;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Npgsql;
using Xunit;

// Runs against the database of the README's setup; each test starts from the rows laid out below.
public class ReservarCaeTerminalTests
{
   const string Db = "Host=localhost;Database=cfe;Username=cfe;Password=cfe";
   const long Ruc = 211234560018;
   static readonly string ExeConfig = typeof(areservarcaeterminal).Assembly.Location + ".config";

   public ReservarCaeTerminalTests( )
   {
      Config.ConfigFileName = ExeConfig;
      // Only CAE 20 (valid through today) and then CAE 21 may go to branch 1, type 111; the others
      // have lower numbers, so a filter that let them through would hand them out first.
      Sql(@"DELETE FROM CAE; DELETE FROM EmpresaParm; DELETE FROM Empresa;
         INSERT INTO Empresa VALUES (1, 211234560018);
         INSERT INTO EmpresaParm VALUES (1, 'USARCAEEXTERNO', 'S');
         INSERT INTO CAE (EmpresaId, CAENA, FEIDDocTipoCFE, DGISucCod, FEIDDocSerie, CAEDNro, CAEHNro, CAEFA, CAEFVD) VALUES
          (1, 10, 111, 1, 'A', 1, 50, CURRENT_DATE - 400, CURRENT_DATE - 1),
          (1, 11, 111, 2, 'A', 2, 50, CURRENT_DATE, CURRENT_DATE + 30),
          (1, 12, 101, 1, 'A', 3, 50, CURRENT_DATE, CURRENT_DATE + 30),
          (1, 21, 111, 1, 'B', 201, 300, CURRENT_DATE, CURRENT_DATE + 30),
          (1, 20, 111, 1, 'B', 101, 200, CURRENT_DATE - 10, CURRENT_DATE)");
   }

   static object Sql( string sql, object value = null )
   {
      using (var conn = new NpgsqlConnection(Db))
      {
         conn.Open();
         var cmd = new NpgsqlCommand(sql, conn);
         if (value != null)
            cmd.Parameters.AddWithValue("v", value);
         return cmd.ExecuteScalar();
      }
   }

   // The committed reservations, as CAENA:terminal.
   static string Reserved( )
   {
      return (string)Sql("SELECT coalesce(string_agg(CAENA || ':' || CAEUtilizadoTerminal, ',' ORDER BY CAENA), '') FROM CAE WHERE CAEUtilizadoTerminal <> ''");
   }

   [Fact]
   public void CommandLineReservesForTheTerminalAndAnUnknownRucReservesNothing( )
   {
      Config.ConfigFileName = "missing.config";
      Assert.Equal(0, areservarcaeterminal.Main(new[] {"\\config:" + ExeConfig, "211234560018", "CAJA1", "1", "111"}));
      Assert.Equal("20:CAJA1", Reserved());
      Assert.Equal(0, areservarcaeterminal.Main(new[] {"999", "CAJA9", "1", "111"}));
      Assert.Equal("20:CAJA1", Reserved());
      var context = new GxContext();
      DataStoreUtil.LoadDataStores(context);
      new areservarcaeterminal(context).executeCmdLine(new[] {"211234560018", "CAJA2", "1", "111"});
      context.CloseConnections();
      Assert.Equal("20:CAJA1,21:CAJA2", Reserved());
   }

   [Fact]
   public void ExecuteHandsOutTheLowestValidFreeCaeThenTheNextThenAnError( )
   {
      DateTime fa, fvd = DateTime.MinValue;
      int dnro = 0, hnro = 0, nro = 0;
      long na = 0;
      string serie = "", error;
      new areservarcaeterminal().execute(Ruc, "CAJA1", 1, 111, out fa, ref fvd, ref dnro, ref hnro, ref na, ref serie, ref nro, out error);
      Assert.Equal(new object[] {"", 20L, 101, 200, "B", 101, Sql("SELECT CURRENT_DATE - 10"), Sql("SELECT CURRENT_DATE")}, new object[] {error, na, dnro, hnro, serie, nro, fa, fvd});
      new areservarcaeterminal().execute(Ruc, "CAJA2", 1, 111, out fa, ref fvd, ref dnro, ref hnro, ref na, ref serie, ref nro, out error);
      Assert.Equal(21L, na);
      Assert.Equal("No existe CAE disponible", new areservarcaeterminal().executeUdp(Ruc, "CAJA3", 1, 111, out fa, ref fvd, ref dnro, ref hnro, ref na, ref serie, ref nro));
      Assert.Equal("20:CAJA1,21:CAJA2", Reserved());
   }

   [Theory]
   [InlineData("N", 111, "")]
   [InlineData(null, 111, "")]
   [InlineData("S ", 111, "20:CAJA1")]
   [InlineData("S", 200, "")]
   public void ReservesOnlyWhenTheParameterIsSAndTheTypeIsBelow200( string usarCaeExterno, short tipo, string reserved )
   {
      Sql(usarCaeExterno == null ? "DELETE FROM EmpresaParm" : "UPDATE EmpresaParm SET EmpresaParmVal = @v", usarCaeExterno);
      DateTime fa, fvd = new DateTime(2000, 1, 1);
      int dnro = 7, hnro = 8, nro = 9;
      long na = 6;
      string serie = "X";
      Assert.Equal("", new areservarcaeterminal().executeUdp(Ruc, "CAJA1", 1, tipo, out fa, ref fvd, ref dnro, ref hnro, ref na, ref serie, ref nro));
      Assert.Equal(reserved, Reserved());
      if (reserved == "")
         Assert.Equal(new object[] {DateTime.MinValue, new DateTime(2000, 1, 1), 7, 8, 6L, "X", 9}, new object[] {fa, fvd, dnro, hnro, na, serie, nro});
   }

   [Fact]
   public async Task ExecuteSubmitReturnsAtOnceAndTheQueuedInstanceCommits( )
   {
      // While another transaction holds the CAE rows, the queued reservation waits; the call must not.
      using (var holder = new NpgsqlConnection(Db))
      {
         holder.Open();
         using (var tx = holder.BeginTransaction())
         {
            new NpgsqlCommand("SELECT 1 FROM CAE FOR UPDATE", holder, tx).ExecuteNonQuery();
            var call = Task.Run(( ) => {
               DateTime fa, fvd = DateTime.MinValue;
               int dnro = 0, hnro = 0, nro = 0;
               long na = 0;
               string serie = "", error;
               new areservarcaeterminal().executeSubmit(Ruc, "CAJA1", 1, 111, out fa, ref fvd, ref dnro, ref hnro, ref na, ref serie, ref nro, out error);
            });
            Assert.Same(call, await Task.WhenAny(call, Task.Delay(10000)));
            Assert.Equal("", Reserved());
         }
      }
      for (int i = 0; i < 100 && Reserved() == ""; i++)
         await Task.Delay(100);
      Assert.Equal("20:CAJA1", Reserved());
   }
}
