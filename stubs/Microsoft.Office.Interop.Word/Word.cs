// Stand-in for the Word interop assembly (Microsoft.Office.Interop.Word); there is no Word or COM here.
// Documents.Open reads the document's text: a .docx's paragraphs and tables (word/document.xml), or any
// other file as plain text lines. Find.Execute replaces text in it, table rows can be added and cells
// filled, and SaveAs2 writes the content after those changes as a plain UTF-8 text file at the path given
// (one line per paragraph; each table row as its cells separated by tabs). Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        private readonly Documents _documents;

        public Application()
        {
            _documents = new Documents(this);
        }

        public bool Visible { get; set; }
        public Documents Documents { get { return _documents; } }

        /// <summary>The selection of the active document (the one last opened or activated).</summary>
        public Selection Selection
        {
            get { return new Selection(ActiveDocument); }
        }

        internal Document ActiveDocument { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents
    {
        private readonly Application _application;

        internal Documents(Application application)
        {
            _application = application;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
            ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding,
            ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog,
            ref object XMLTransform)
        {
            var document = new Document(_application, (string)FileName);
            _application.ActiveDocument = document;
            return document;
        }
    }

    public class Document
    {
        private readonly Application _application;
        // The body in order: paragraphs (Range) and tables (Table).
        private readonly List<object> _blocks;
        private readonly Tables _tables = new Tables();

        internal Document(Application application, string fileName)
        {
            _application = application;
            _blocks = DocxText.Read(fileName);
            foreach (object block in _blocks)
                if (block is Table) _tables.Add((Table)block);
        }

        public Tables Tables { get { return _tables; } }

        public void Activate()
        {
            _application.ActiveDocument = this;
        }

        /// <summary>A range over the document's text from Start to End (a copy: setting its Text leaves the document as it is).</summary>
        public Range Range(ref object Start, ref object End)
        {
            string text = ContentText();
            int start = Math.Max(0, Math.Min(text.Length, Start == null || Start is System.Reflection.Missing ? 0 : Convert.ToInt32(Start)));
            int end = Math.Max(start, Math.Min(text.Length, End == null || End is System.Reflection.Missing ? text.Length : Convert.ToInt32(End)));
            return new Range(text.Substring(start, end - start));
        }

        /// <summary>Writes the document's content as plain text to FileName.</summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            File.WriteAllText((string)FileName, ContentText(), System.Text.Encoding.UTF8);
        }

        /// <summary>Every range holding text: the paragraphs and the table cells, in document order.</summary>
        internal IEnumerable<Range> TextRanges()
        {
            foreach (object block in _blocks)
            {
                if (block is Range)
                    yield return (Range)block;
                else
                    foreach (Row row in ((Table)block).Rows)
                        foreach (Cell cell in row.Cells)
                            yield return cell.Range;
            }
        }

        private string ContentText()
        {
            var sb = new StringBuilder();
            foreach (object block in _blocks)
            {
                if (block is Range)
                    sb.Append(((Range)block).Text).Append(Environment.NewLine);
                else
                    foreach (Row row in ((Table)block).Rows)
                    {
                        var cells = new List<string>();
                        foreach (Cell cell in row.Cells) cells.Add(cell.Range.Text);
                        sb.Append(string.Join("\t", cells)).Append(Environment.NewLine);
                    }
            }
            return sb.ToString();
        }
    }

    public class Selection
    {
        private readonly Document _document;

        internal Selection(Document document)
        {
            _document = document;
        }

        public Find Find { get { return new Find(_document); } }
    }

    public class Find
    {
        private readonly Document _document;

        internal Find(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Finds FindText in the document and, with Replace 1 (one) or 2 (all), puts ReplaceWith in its place.
        /// MatchCase is honoured; MatchWholeWord only for a FindText of letters and digits alone (Word applies
        /// it to words only). Returns whether the text was found.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = FindText as string;
            if (string.IsNullOrEmpty(find) || _document == null) return false;
            string with = ReplaceWith == null || ReplaceWith is System.Reflection.Missing ? null : ReplaceWith.ToString();
            int replace = Replace is int ? (int)Replace : 0;
            var comparison = Flag(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool wholeWord = Flag(MatchWholeWord);
            foreach (char c in find) if (!char.IsLetterOrDigit(c)) wholeWord = false;

            bool found = false;
            foreach (Range range in _document.TextRanges())
            {
                string text = range.Text ?? "";
                int at = 0;
                var sb = new StringBuilder();
                while (true)
                {
                    int i = text.IndexOf(find, at, comparison);
                    while (i >= 0 && wholeWord && !IsWholeWord(text, i, find.Length))
                        i = text.IndexOf(find, i + 1, comparison);
                    if (i < 0) break;
                    found = true;
                    if (with == null || replace == 0) return true;
                    sb.Append(text, at, i - at).Append(with);
                    at = i + find.Length;
                    if (replace == 1) break;
                }
                if (at > 0)
                    range.Text = sb.Append(text, at, text.Length - at).ToString();
                if (found && replace != 2) return true;
            }
            return found;
        }

        private static bool Flag(object value)
        {
            return value is bool && (bool)value;
        }

        private static bool IsWholeWord(string text, int index, int length)
        {
            bool before = index == 0 || !char.IsLetterOrDigit(text[index - 1]);
            bool after = index + length >= text.Length || !char.IsLetterOrDigit(text[index + length]);
            return before && after;
        }
    }

    public class Range
    {
        internal Range(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class Tables : IEnumerable
    {
        private readonly List<Table> _items = new List<Table>();

        internal void Add(Table table) { _items.Add(table); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class Table
    {
        private readonly Rows _rows = new Rows();

        internal Table(string title)
        {
            Title = title;
        }

        /// <summary>The table's title (alternative-text title in the document).</summary>
        public string Title { get; set; }
        public Rows Rows { get { return _rows; } }
    }

    public class Rows : IEnumerable
    {
        private readonly List<Row> _items = new List<Row>();

        /// <summary>Row Index, counted from 1.</summary>
        public Row this[int Index] { get { return _items[Index - 1]; } }

        /// <summary>Adds a row of as many empty cells as the last row has, before BeforeRow or at the end.</summary>
        public Row Add(ref object BeforeRow)
        {
            int cells = _items.Count > 0 ? _items[_items.Count - 1].Cells.Count : 1;
            var row = new Row();
            for (int i = 0; i < cells; i++) row.Cells.Add(new Cell(""));
            int at = BeforeRow is Row ? _items.IndexOf((Row)BeforeRow) : -1;
            if (at >= 0) _items.Insert(at, row); else _items.Add(row);
            return row;
        }

        internal void Add(Row row) { _items.Add(row); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class Row
    {
        private readonly Cells _cells = new Cells();

        public Cells Cells { get { return _cells; } }
    }

    public class Cells : IEnumerable
    {
        private readonly List<Cell> _items = new List<Cell>();

        /// <summary>Cell Index, counted from 1.</summary>
        public Cell this[int Index] { get { return _items[Index - 1]; } }

        internal int Count { get { return _items.Count; } }
        internal void Add(Cell cell) { _items.Add(cell); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class Cell
    {
        private readonly Range _range;

        internal Cell(string text)
        {
            _range = new Range(text);
        }

        public Range Range { get { return _range; } }
    }

    /// <summary>A border; named by the callers (as an alias), no member is used.</summary>
    public class Border
    {
    }
}
