// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel); Excel itself is a host
// program that is not to be had here. It holds only what FrmExportFilter calls. The cell values
// written are kept, and SaveAs writes them to the given file as tab-separated rows (row 1 first,
// columns from 1 up to the last one set in that row), so that an export can be read back.
// Formatting (fonts, fills, alignment, merges, borders, widths, page setup) is accepted and dropped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum Constants
    {
        xlCenter = -4108
    }

    public enum XlBordersIndex
    {
        xlEdgeTop = 8,
        xlEdgeBottom = 9
    }

    public enum XlBorderWeight
    {
        xlThin = 2
    }

    public enum XlFileFormat
    {
        xlXMLSpreadsheet = 46
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlPageOrientation
    {
        xlLandscape = 2
    }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public bool Visible { get; set; }
    }

    public class Workbooks
    {
        /// <summary>
        /// A new workbook with one worksheet named "Sheet1", whatever the template.
        /// </summary>
        public _Workbook Add(object Template)
        {
            return new _Workbook();
        }
    }

    public class _Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Sheets Sheets
        {
            get { return sheets; }
        }

        /// <summary>
        /// Writes every worksheet's cell values to Filename as tab-separated rows; the other
        /// arguments make no difference.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            StringBuilder sb = new StringBuilder();
            foreach (_Worksheet sheet in sheets.Items)
            {
                sheet.AppendRows(sb);
            }
            File.WriteAllText(Filename.ToString(), sb.ToString());
        }
    }

    public class Sheets
    {
        internal readonly List<_Worksheet> Items = new List<_Worksheet>();

        public Sheets()
        {
            _Worksheet sheet = new _Worksheet();
            sheet.Name = "Sheet1";
            Items.Add(sheet);
        }

        /// <summary>
        /// A worksheet by its 1-based number or by its name; null when there is none.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                if (Index is int)
                {
                    return Items[(int)Index - 1];
                }
                return Items.Find(s => s.Name == Index.ToString());
            }
        }
    }

    public class _Worksheet
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> values = new SortedDictionary<int, SortedDictionary<int, object>>();
        private readonly PageSetup pageSetup = new PageSetup();

        public string Name { get; set; }

        /// <summary>
        /// All cells: Cells[row, column] reads a cell as a Range and sets a cell's value.
        /// </summary>
        public Range Cells
        {
            get { return new Range(this); }
        }

        public PageSetup PageSetup
        {
            get { return pageSetup; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(this);
        }

        internal void SetValue(int row, int column, object value)
        {
            if (!values.ContainsKey(row))
            {
                values[row] = new SortedDictionary<int, object>();
            }
            values[row][column] = value;
        }

        internal void AppendRows(StringBuilder sb)
        {
            int lastRow = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in values)
            {
                for (; lastRow < row.Key - 1; lastRow++)
                {
                    sb.AppendLine();
                }
                int column = 1;
                foreach (KeyValuePair<int, object> cell in row.Value)
                {
                    for (; column < cell.Key; column++)
                    {
                        sb.Append('\t');
                    }
                    sb.Append(cell.Value);
                }
                sb.AppendLine();
                lastRow = row.Key;
            }
        }
    }

    public class PageSetup
    {
        public XlPageOrientation Orientation { get; set; }
    }

    /// <summary>
    /// A range of a worksheet. Only a value set through the [row, column] indexer is kept.
    /// </summary>
    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly Font font = new Font();
        private readonly Interior interior = new Interior();
        private readonly Borders borders = new Borders();

        internal Range(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet); }
            set { sheet.SetValue(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex), value); }
        }

        public Font Font
        {
            get { return font; }
        }

        public Interior Interior
        {
            get { return interior; }
        }

        public Borders Borders
        {
            get { return borders; }
        }

        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object WrapText { get; set; }
        public object ColumnWidth { get; set; }

        public void Merge(object Across)
        {
        }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Italic { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        public Border this[XlBordersIndex Index]
        {
            get { return new Border(); }
        }
    }

    public class Border
    {
        public object Weight { get; set; }
    }
}
