/*
 * Writes a grid's visible columns to a file as a one-sheet spreadsheet XML document. An optional
 * header row of column captions comes first, then one row for each data row, and every cell is
 * typed as a string, so numbers arrive as text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Zeiterfassung
{
	public static class ExcelFunktion
	{
		private const string ns = "urn:schemas-microsoft-com:office:spreadsheet";

		/// <summary>
		/// Speichert die sichtbaren Spalten eines DataGridView als Excel-Tabelle (SpreadsheetML)
		/// </summary>
		public static void DatagridViewtoExcel(DataGridView dgv, string datei, bool überschriften)
		{
			// UTF8Encoding(false) writes no byte-order mark, and an existing file at that path is
			// overwritten.
			using (XmlTextWriter w = new XmlTextWriter(datei, new UTF8Encoding(false)))
			{
				w.Formatting = Formatting.Indented;
				w.WriteStartDocument();
				w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				w.WriteStartElement("", "Workbook", ns);
				// Declaring the ss prefix for the same namespace makes attributes written with ns
				// come out as ss:Name and ss:Type.
				w.WriteAttributeString("xmlns", "ss", null, ns);
				w.WriteStartElement("", "Worksheet", ns);
				w.WriteAttributeString("Name", ns, "Tabelle1");
				w.WriteStartElement("", "Table", ns);
				if (überschriften)
				{
					w.WriteStartElement("", "Row", ns);
					// Columns are taken in collection order, not display order, the same as in the
					// data loop below.
					foreach (DataGridViewColumn spalte in dgv.Columns)
						if (spalte.Visible) schreibeZelle(w, spalte.HeaderText);
					w.WriteEndElement();
				}
				foreach (DataGridViewRow zeile in dgv.Rows)
				{
					// The placeholder row for new entries holds no data and is skipped.
					if (zeile.IsNewRow) continue;
					w.WriteStartElement("", "Row", ns);
					foreach (DataGridViewColumn spalte in dgv.Columns)
						if (spalte.Visible) schreibeZelle(w, Convert.ToString(zeile.Cells[spalte.Index].FormattedValue));
					w.WriteEndElement();
				}
				w.WriteEndDocument();
			}
		}

		private static void schreibeZelle(XmlTextWriter w, string wert)
		{
			w.WriteStartElement("", "Cell", ns);
			w.WriteStartElement("", "Data", ns);
			w.WriteAttributeString("Type", ns, "String");
			w.WriteString(wert);
			w.WriteEndElement();
			w.WriteEndElement();
		}
	}
}
