using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Returns the value of a company's named parameter, or "" when the company has none.
   /// </summary>
   public class prcgetempresaparm : GXProcedure
   {
      public prcgetempresaparm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_EmpresaId ,
                           string aP1_EmpresaParmNom ,
                           out string aP2_EmpresaParmVal )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9EmpresaParmNom = aP1_EmpresaParmNom;
         this.AV10EmpresaParmVal = "" ;
         initialize();
         executePrivate();
         aP2_EmpresaParmVal=this.AV10EmpresaParmVal;
      }

      void executePrivate( )
      {
         /* Using cursor P00AJ2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9EmpresaParmNom});
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV10EmpresaParmVal = P00AJ2_A3EmpresaParmVal[0];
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
         P00AJ2_A3EmpresaParmVal = new String[] {""} ;
         pr_default = new DataStoreProvider(context, new prcgetempresaparm__default(),
            new Object[][] {
                new Object[] {
               P00AJ2_A3EmpresaParmVal
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private String AV9EmpresaParmNom ;
      private String AV10EmpresaParmVal ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private String[] P00AJ2_A3EmpresaParmVal ;
   }

   public class prcgetempresaparm__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                     ((String[]) buf[0])[0] = rslt.getVarchar(1);
                     return;
         }
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         Object[] prmP00AJ2;
         prmP00AJ2 = new Object[] {
         new ParDef("AV8EmpresaId",GXType.Int64,18,0) ,
         new ParDef("AV9EmpresaParmNom",GXType.VarChar,40,0)
         };
         def= new CursorDef[] {
             new CursorDef("P00AJ2", "SELECT EmpresaParmVal FROM EmpresaParm WHERE EmpresaId = :AV8EmpresaId AND EmpresaParmNom = :AV9EmpresaParmNom ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AJ2,1, GxCacheFrequency.OFF ,false,true )
         };
      }
   }

}
