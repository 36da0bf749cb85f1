// Steht für System.Data.OleDb.OleDbRowUpdatedEventArgs und OleDbRowUpdatedEventHandler: das RowUpdated-Ereignis des OleDbDataAdapter.
using System.Data.Common;

namespace System.Data.OleDb
{
    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    public class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        /// <summary>
        /// The OleDb class takes these four values directly.
        /// </summary>
        public OleDbRowUpdatedEventArgs(RowUpdatedEventArgs e)
            : base(e.Row, e.Command, e.StatementType, e.TableMapping)
        {
        }
    }
}
