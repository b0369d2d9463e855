// Stand-in for the runtime's data layer: only the members that the programs call, written from
// those callers. A data store keeps one PostgreSQL connection (Npgsql) with an open transaction,
// shared by every procedure on the same context until the context commits or closes it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Configuration;
using Npgsql;

namespace GeneXus.Data.NTier {
   public interface IGxDataStore
   {
      NpgsqlCommand Command( string sql );
      void Commit( );
      void Close( );
   }

   public class GxDataStore : IGxDataStore
   {
      readonly string connectionString;
      NpgsqlConnection connection;
      NpgsqlTransaction transaction;

      public GxDataStore( string connectionString )
      {
         this.connectionString = connectionString;
      }

      // Opens the connection and a transaction when first needed.
      public NpgsqlCommand Command( string sql )
      {
         if (connection == null)
         {
            connection = new NpgsqlConnection(connectionString);
            connection.Open();
         }
         if (transaction == null)
            transaction = connection.BeginTransaction();
         return new NpgsqlCommand(sql, connection, transaction);
      }

      public void Commit( )
      {
         transaction?.Commit();
         transaction = null;
      }

      public void Close( )
      {
         transaction?.Rollback();
         transaction = null;
         connection?.Close();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      // One store per config key Connection-<name>, holding an Npgsql connection string.
      public static void LoadDataStores( IGxContext context )
      {
         foreach (var add in XDocument.Load(Config.ConfigFileName).Descendants("appSettings").Elements("add"))
         {
            var key = (string)add.Attribute("key");
            if (key.StartsWith("Connection-"))
               ((GxContext)context).stores[key.Substring(11)] = new GxDataStore((string)add.Attribute("value"));
         }
      }
   }

   public interface IFieldGetter
   {
      long getLong( int i );
      int getInt( int i );
      string getVarchar( int i );
      DateTime getGXDate( int i );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public abstract class DataStoreHelperBase
   {
   }

   public interface ICursor
   {
      CursorDef Def { get; }
   }

   public class Cursor : ICursor
   {
      public CursorDef Def { get; }

      public Cursor( CursorDef def )
      {
         Def = def;
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def) { }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def) { }
   }

   public class CursorDef
   {
      public readonly string Statement;
      public readonly Object[] Parameters;

      public CursorDef( string name, string statement, bool nested, GxErrorMask errorMask, bool hasOutput, IDataStoreHelper helper, Object[] parameters, int fetchSize, GxCacheFrequency cache, bool option1, bool option2 )
      {
         Statement = statement;
         Parameters = parameters;
      }
   }

   public class ParDef
   {
      public readonly string Name;
      public readonly GXType Type;

      public ParDef( string name, GXType type, int length, int decimals )
      {
         Name = name;
         Type = type;
      }
   }

   // Each type binds as the ADO.NET DbType of the same value.
   public enum GXType { Int16 = (int)DbType.Int16, Int64 = (int)DbType.Int64, Date = (int)DbType.Date, VarChar = (int)DbType.String }

   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }

   public enum GxCacheFrequency { OFF }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      short getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   // Runs the helper's cursors on the context's "Default" store. A for-each cursor reads all its
   // rows when executed and hands them to the helper one at a time; status 101 means no more rows.
   public class DataStoreProvider : IDataStoreProvider, IFieldGetter
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Object[][] buffers;
      readonly ICursor[] cursors;
      readonly List<object[]>[] rows;
      readonly int[] next;
      object[] row;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         rows = new List<object[]>[cursors.Length];
         next = new int[cursors.Length];
      }

      public void execute( int cursor, Object[] parms )
      {
         var def = cursors[cursor].Def;
         using (var cmd = context.GetDataStore("Default").Command(def.Statement))
         {
            for (int i = 0; i < parms.Length; i++)
            {
               var par = (ParDef)def.Parameters[i];
               var p = cmd.Parameters.AddWithValue(par.Name, parms[i]);
               p.DbType = (DbType)par.Type;
            }
            if (!(cursors[cursor] is ForEachCursor))
            {
               cmd.ExecuteNonQuery();
               return;
            }
            rows[cursor] = new List<object[]>();
            using (var reader = cmd.ExecuteReader())
               while (reader.Read())
               {
                  var values = new object[reader.FieldCount];
                  reader.GetValues(values);
                  rows[cursor].Add(values);
               }
         }
         next[cursor] = 0;
         readNext(cursor);
      }

      public short getStatus( int cursor )
      {
         return (short)(next[cursor] > rows[cursor].Count ? 101 : 0);
      }

      public void readNext( int cursor )
      {
         if (next[cursor]++ < rows[cursor].Count)
         {
            row = rows[cursor][next[cursor] - 1];
            helper.getResults(cursor, this, buffers[cursor]);
         }
      }

      public void close( int cursor )
      {
         rows[cursor] = null;
      }

      public long getLong( int i ) { return Convert.ToInt64(row[i - 1]); }
      public int getInt( int i ) { return Convert.ToInt32(row[i - 1]); }
      public string getVarchar( int i ) { return (string)row[i - 1]; }
      public DateTime getGXDate( int i ) { return (DateTime)row[i - 1]; }
   }
}
