// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel); there is no Excel or COM here.
// A workbook holds its sheets and the values put in their cells. Workbook.SaveAs (and Close with
// SaveChanges after a save) writes the cells as UTF-8 CSV at the path given: for each sheet a line
// "# <sheet name>", then its rows from row 1 and column 1 to the last filled cell. A text value's leading
// apostrophe (Excel's text prefix) is not part of the value. Formatting (fonts, fills, borders) and pasted
// pictures are accepted and not written. Written from the callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle
    {
        xlContinuous = 1
    }

    public enum XlBorderWeight
    {
        xlThin = 2
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlFileFormat
    {
        xlOpenXMLWorkbook,
        xlWorkbookDefault
    }

    public class Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return _workbooks; } }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        /// <summary>A new workbook with one sheet.</summary>
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Sheets _sheets;
        private string _savedAs;

        internal Workbook()
        {
            _sheets = new Sheets(this);
            _sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public Sheets Worksheets { get { return _sheets; } }
        public Sheets Sheets { get { return _sheets; } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            _savedAs = (string)Filename;
            Write(_savedAs);
        }

        /// <summary>With SaveChanges true, saves to Filename if given, else where it was saved before.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (!(SaveChanges is bool) || !(bool)SaveChanges) return;
            string path = Filename as string ?? _savedAs;
            if (path != null) Write(path);
        }

        private void Write(string path)
        {
            var sb = new StringBuilder();
            foreach (Worksheet sheet in _sheets.All)
            {
                sb.Append("# ").Append(sheet.Name).Append("\r\n");
                sheet.AppendCsv(sb);
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
    }

    public class Sheets
    {
        private readonly Workbook _workbook;
        private readonly List<Worksheet> _items = new List<Worksheet>();
        private int _added;

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        internal List<Worksheet> All { get { return _items; } }
        internal Worksheet Active { get; set; }

        /// <summary>The sheet at Index (counted from 1) or of that name.</summary>
        [System.Runtime.CompilerServices.IndexerName("Sheet")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index)
        {
            if (Index is string) return _items.Find(s => s.Name == (string)Index);
            return _items[Convert.ToInt32(Index) - 1];
        }

        /// <summary>Adds a sheet before Before, after After, or else before the active sheet; it becomes the active sheet.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            _added++;
            var sheet = new Worksheet(this, "Hoja" + _added);
            Insert(sheet, Before as Worksheet, After as Worksheet);
            Active = sheet;
            return sheet;
        }

        internal void Insert(Worksheet sheet, Worksheet before, Worksheet after)
        {
            int at;
            if (before != null) at = _items.IndexOf(before);
            else if (after != null) at = _items.IndexOf(after) + 1;
            else at = Active == null ? _items.Count : _items.IndexOf(Active);
            _items.Insert(at < 0 ? _items.Count : at, sheet);
        }
    }

    public class Worksheet
    {
        private readonly Sheets _sheets;
        private readonly Dictionary<long, object> _cells = new Dictionary<long, object>();
        private readonly Range _all;

        internal Worksheet(Sheets sheets, string name)
        {
            _sheets = sheets;
            Name = name;
            _all = new Range(this, 1, 1);
        }

        public string Name { get; set; }

        /// <summary>All the sheet's cells; Cells[row, column] (from 1) reads a cell's range or sets its value.</summary>
        public Range Cells { get { return _all; } }

        /// <summary>The range between two A1-style cell references, such as ("A12", "Z12").</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            ParseA1((string)Cell1, out r1, out c1);
            if (Cell2 is string) ParseA1((string)Cell2, out r2, out c2); else { r2 = r1; c2 = c1; }
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2));
        }

        /// <summary>Pastes the clipboard (a picture, with the callers) at Destination; pictures are not kept.</summary>
        public void Paste(object Destination, object Link)
        {
        }

        public void Activate()
        {
            _sheets.Active = this;
        }

        /// <summary>Moves the sheet before Before or after After.</summary>
        public void Move(object Before, object After)
        {
            var before = Before as Worksheet;
            var after = After as Worksheet;
            if (before == this || (before == null && after == this)) return;
            _sheets.All.Remove(this);
            _sheets.Insert(this, before, before == null ? after : null);
        }

        internal object GetValue(int row, int column)
        {
            object value;
            return _cells.TryGetValue(Key(row, column), out value) ? value : null;
        }

        internal void SetValue(int row, int column, object value)
        {
            var text = value as string;
            if (text != null && text.StartsWith("'")) value = text.Substring(1);
            if (value == null) _cells.Remove(Key(row, column)); else _cells[Key(row, column)] = value;
        }

        internal void AppendCsv(StringBuilder sb)
        {
            int rows = 0, columns = 0;
            foreach (long key in _cells.Keys)
            {
                rows = Math.Max(rows, (int)(key >> 32));
                columns = Math.Max(columns, (int)(key & 0xFFFFFFFF));
            }
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= columns; c++)
                {
                    if (c > 1) sb.Append(',');
                    sb.Append(Csv(GetValue(r, c)));
                }
                sb.Append("\r\n");
            }
        }

        private static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }

        private static string Csv(object value)
        {
            if (value == null) return "";
            string text = value is DateTime
                ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                : value is IFormattable ? ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture) : value.ToString();
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        private static void ParseA1(string reference, out int row, out int column)
        {
            column = 0;
            int i = 0;
            reference = reference.Replace("$", "").Trim().ToUpperInvariant();
            while (i < reference.Length && char.IsLetter(reference[i]))
                column = column * 26 + (reference[i++] - 'A' + 1);
            row = int.Parse(reference.Substring(i), CultureInfo.InvariantCulture);
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _row, _column;
        private readonly Font _font = new Font();
        private readonly Interior _interior = new Interior();
        private readonly Borders _borders = new Borders();

        internal Range(Worksheet sheet, int row, int column)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
        }

        /// <summary>Get: the cell at RowIndex, ColumnIndex (from 1, relative to this range) as a Range. Set: that cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = _row + Convert.ToInt32(RowIndex) - 1, c = _column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_sheet, r, c);
            }
            set
            {
                _sheet.SetValue(_row + Convert.ToInt32(RowIndex) - 1, _column + Convert.ToInt32(ColumnIndex) - 1, value);
            }
        }

        public Font Font { get { return _font; } }
        public Interior Interior { get { return _interior; } }
        public Borders Borders { get { return _borders; } }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Size { get; set; }
        public object Color { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }

    /// <summary>A drawing shape; named by the callers (as an alias), no member is used.</summary>
    public class Shape
    {
    }

    /// <summary>A chart data table; named by the callers (as an alias), no member is used.</summary>
    public class DataTable
    {
    }
}
