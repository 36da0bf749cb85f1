/*
 * Reads the column metadata of one table over an OLE DB connection, which it opens only for that
 * query.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Funktionen
{
  internal class DBSchema
  {
      OleDbConnection conn;
      string table="";
      /// <summary>
      /// Positional restrictions for the Columns schema query; a null entry leaves that position
      /// unfiltered.
      /// </summary>
      string[] _restrictions = new string[4];

      public DBSchema(OleDbConnection conn, String table)
      {
          this.conn = conn;
          this.table = table;
      }

      void SetRestrictions(string r1, string r2, string r3, string r4)
      {
          _restrictions[0] = r1;
          _restrictions[1] = r2;
          _restrictions[2] = r3;
          _restrictions[3] = r4;
      }

      /// <summary>
      /// Shorter overloads fill the remaining positions with null.
      /// </summary>
      void SetRestrictions(string r1, string r2, string r3)
      {
          SetRestrictions(r1, r2, r3, null);
      }

      void SetRestrictions(string r1, string r2)
      {
          SetRestrictions(r1, r2, null);
      }

      void SetRestrictions(string r1)
      {
          SetRestrictions(r1, null);
      }

      public DataTable LadeSchema()
      {
          // The third position holds the table name, so catalog, schema and column stay
          // unrestricted.
          SetRestrictions(null, null, table);   // Tabelle

          // The connection must be closed on entry; the finally block closes it again even if
          // GetSchema throws.
          conn.Open();
          try
          {
              return conn.GetSchema("Columns", _restrictions);
          }
          finally
          {
              conn.Close();
          }
      }
  }
}
