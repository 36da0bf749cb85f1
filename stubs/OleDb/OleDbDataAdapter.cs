// Steht für System.Data.OleDb.OleDbDataAdapter: füllt und schreibt Tabellen über einen SqliteDataAdapter.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Sqlite = new SqliteDataAdapter();

        public OleDbDataAdapter()
        {
            Sqlite.RowUpdated += delegate(object sender, RowUpdatedEventArgs e)
            {
                if (RowUpdated != null)
                    RowUpdated(this, new OleDbRowUpdatedEventArgs(e));
            };
        }

        public event OleDbRowUpdatedEventHandler RowUpdated;

        /// <summary>
        /// This stub lets SelectCommand, MissingSchemaAction and MissingMappingAction only be set;
        /// in the public OleDbDataAdapter they can also be read.
        /// </summary>
        public OleDbCommand SelectCommand
        {
            set { Sqlite.SelectCommand = value.Sqlite(); }
        }

        public MissingSchemaAction MissingSchemaAction
        {
            set { Sqlite.MissingSchemaAction = value; }
        }

        public MissingMappingAction MissingMappingAction
        {
            set { Sqlite.MissingMappingAction = value; }
        }

        public DataTableMappingCollection TableMappings
        {
            get { return Sqlite.TableMappings; }
        }

        public int Fill(DataTable dataTable)
        {
            return Sqlite.Fill(dataTable);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Sqlite.Fill(dataSet, srcTable);
        }

        public int Update(DataTable dataTable)
        {
            return Sqlite.Update(dataTable);
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return Sqlite.Update(dataSet, srcTable);
        }
    }
}
