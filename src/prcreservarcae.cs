using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Takes, locked, the free CAE (no terminal yet) of the company, document type and branch that is
   /// still valid on the given date, lowest first number first, and marks it as used by the
   /// terminal. It does not commit: its caller does.
   /// </summary>
   public class prcreservarcae : GXProcedure
   {
      public prcreservarcae( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_EmpresaId ,
                           short aP1_FEIDDocTipoCFE ,
                           DateTime aP2_fecha ,
                           short aP3_DGISucCod ,
                           string aP4_CAEUtilizadoTerminal ,
                           out DateTime aP5_CAEFA ,
                           out DateTime aP6_CAEFVD ,
                           out int aP7_CAEDNro ,
                           out int aP8_CAEHNro ,
                           out long aP9_CAENA ,
                           out string aP10_FEIDDocSerie ,
                           out int aP11_FEIDDocNro ,
                           out bool aP12_ok )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEIDDocTipoCFE = aP1_FEIDDocTipoCFE;
         this.AV10fecha = aP2_fecha;
         this.AV11DGISucCod = aP3_DGISucCod;
         this.AV12CAEUtilizadoTerminal = aP4_CAEUtilizadoTerminal;
         this.AV13CAEFA = DateTime.MinValue ;
         this.AV14CAEFVD = DateTime.MinValue ;
         this.AV15CAEDNro = 0 ;
         this.AV16CAEHNro = 0 ;
         this.AV17CAENA = 0 ;
         this.AV18FEIDDocSerie = "" ;
         this.AV19FEIDDocNro = 0 ;
         this.AV20ok = false ;
         initialize();
         executePrivate();
         aP5_CAEFA=this.AV13CAEFA;
         aP6_CAEFVD=this.AV14CAEFVD;
         aP7_CAEDNro=this.AV15CAEDNro;
         aP8_CAEHNro=this.AV16CAEHNro;
         aP9_CAENA=this.AV17CAENA;
         aP10_FEIDDocSerie=this.AV18FEIDDocSerie;
         aP11_FEIDDocNro=this.AV19FEIDDocNro;
         aP12_ok=this.AV20ok;
      }

      void executePrivate( )
      {
         /* Using cursor P00AK2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEIDDocTipoCFE, AV11DGISucCod, AV10fecha});
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV17CAENA = P00AK2_A2CAENA[0];
            AV13CAEFA = P00AK2_A4CAEFA[0];
            AV14CAEFVD = P00AK2_A5CAEFVD[0];
            AV15CAEDNro = P00AK2_A6CAEDNro[0];
            AV16CAEHNro = P00AK2_A7CAEHNro[0];
            AV18FEIDDocSerie = P00AK2_A8FEIDDocSerie[0];
            AV19FEIDDocNro = AV15CAEDNro;
            AV20ok = true;
            /* Using cursor P00AK3 */
            pr_default.execute(1, new Object[] {AV12CAEUtilizadoTerminal, AV8EmpresaId, AV17CAENA});
         }
         pr_default.close(0);
         cleanup();
      }

      public void cleanup( )
      {
         exitApplication();
      }

      public override void initialize( )
      {
         P00AK2_A2CAENA = new long[1] ;
         P00AK2_A4CAEFA = new DateTime[1] ;
         P00AK2_A5CAEFVD = new DateTime[1] ;
         P00AK2_A6CAEDNro = new int[1] ;
         P00AK2_A7CAEHNro = new int[1] ;
         P00AK2_A8FEIDDocSerie = new String[] {""} ;
         // The buffer order must match the order in which getResults writes them.
         pr_default = new DataStoreProvider(context, new prcreservarcae__default(),
            new Object[][] {
                new Object[] {
               P00AK2_A2CAENA, P00AK2_A4CAEFA, P00AK2_A5CAEFVD, P00AK2_A6CAEDNro, P00AK2_A7CAEHNro, P00AK2_A8FEIDDocSerie
               }
            }
         );
      }

      private short AV9FEIDDocTipoCFE ;
      private short AV11DGISucCod ;
      private int AV15CAEDNro ;
      private int AV16CAEHNro ;
      private int AV19FEIDDocNro ;
      private long AV8EmpresaId ;
      private long AV17CAENA ;
      private DateTime AV10fecha ;
      private DateTime AV13CAEFA ;
      private DateTime AV14CAEFVD ;
      private bool AV20ok ;
      private String AV12CAEUtilizadoTerminal ;
      private String AV18FEIDDocSerie ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00AK2_A2CAENA ;
      private DateTime[] P00AK2_A4CAEFA ;
      private DateTime[] P00AK2_A5CAEFVD ;
      private int[] P00AK2_A6CAEDNro ;
      private int[] P00AK2_A7CAEHNro ;
      private String[] P00AK2_A8FEIDDocSerie ;
   }

   public class prcreservarcae__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         };
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                     ((long[]) buf[0])[0] = rslt.getLong(1);
                     ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                     ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
                     ((int[]) buf[3])[0] = rslt.getInt(4);
                     ((int[]) buf[4])[0] = rslt.getInt(5);
                     ((String[]) buf[5])[0] = rslt.getVarchar(6);
                     return;
         }
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         Object[] prmP00AK2;
         prmP00AK2 = new Object[] {
         new ParDef("AV8EmpresaId",GXType.Int64,18,0) ,
         new ParDef("AV9FEIDDocTipoCFE",GXType.Int16,4,0) ,
         new ParDef("AV11DGISucCod",GXType.Int16,4,0) ,
         new ParDef("AV10fecha",GXType.Date,8,0)
         };
         Object[] prmP00AK3;
         prmP00AK3 = new Object[] {
         new ParDef("CAEUtilizadoTerminal",GXType.VarChar,40,0) ,
         new ParDef("EmpresaId",GXType.Int64,18,0) ,
         new ParDef("CAENA",GXType.Int64,18,0)
         };
         // The free CAE that is still valid on the date, lowest first number first, locked until
         // the caller commits.
         def= new CursorDef[] {
             new CursorDef("P00AK2", "SELECT CAENA, CAEFA, CAEFVD, CAEDNro, CAEHNro, FEIDDocSerie FROM CAE WHERE EmpresaId = :AV8EmpresaId AND FEIDDocTipoCFE = :AV9FEIDDocTipoCFE AND DGISucCod = :AV11DGISucCod AND CAEFVD >= :AV10fecha AND CAEUtilizadoTerminal = '' ORDER BY CAEDNro LIMIT 1 FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AK2,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("P00AK3", "UPDATE CAE SET CAEUtilizadoTerminal=:CAEUtilizadoTerminal  WHERE EmpresaId = :EmpresaId AND CAENA = :CAENA",false, GxErrorMask.GX_NOMASK, false, this,prmP00AK3,1, GxCacheFrequency.OFF ,false,false )
         };
      }
   }

}
