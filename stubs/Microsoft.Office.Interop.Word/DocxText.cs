// Stand-in for the Word interop assembly (see Word.cs): reads a document's text for Documents.Open.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    internal static class DocxText
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        /// <summary>The body in order: a Range per paragraph and a Table per table. A file that is not a
        /// .docx is read as plain text, one paragraph per line.</summary>
        internal static List<object> Read(string fileName)
        {
            var blocks = new List<object>();
            XDocument xml = null;
            try
            {
                using (var zip = new ZipArchive(File.OpenRead(fileName), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                    if (entry != null)
                        using (Stream s = entry.Open()) xml = XDocument.Load(s);
                }
            }
            catch (InvalidDataException)
            {
            }
            if (xml == null)
            {
                foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
                    blocks.Add(new Range(line));
                return blocks;
            }
            XElement body = xml.Root.Element(W + "body");
            if (body != null) Walk(body, blocks);
            return blocks;
        }

        private static void Walk(XElement parent, List<object> blocks)
        {
            foreach (XElement e in parent.Elements())
            {
                if (e.Name == W + "p")
                    blocks.Add(new Range(Text(e)));
                else if (e.Name == W + "tbl")
                    blocks.Add(ReadTable(e));
                else
                    Walk(e, blocks);
            }
        }

        private static Table ReadTable(XElement tbl)
        {
            XElement caption = tbl.Element(W + "tblPr") == null ? null : tbl.Element(W + "tblPr").Element(W + "tblCaption");
            var table = new Table(caption == null ? null : (string)caption.Attribute(W + "val"));
            foreach (XElement tr in tbl.Elements(W + "tr"))
            {
                var row = new Row();
                foreach (XElement tc in tr.Elements(W + "tc"))
                {
                    var lines = new List<string>();
                    foreach (XElement p in tc.Descendants(W + "p")) lines.Add(Text(p));
                    row.Cells.Add(new Cell(string.Join("\n", lines)));
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static string Text(XElement p)
        {
            var sb = new StringBuilder();
            foreach (XElement e in p.Descendants())
            {
                // Every w:br, whatever its break type, and every w:cr becomes '\n' here, whereas
                // Word's Range.Text gives a manual line break as a vertical tab (char 11) and a
                // page break as a form feed (char 12).
                if (e.Name == W + "t") sb.Append(e.Value);
                else if (e.Name == W + "tab") sb.Append('\t');
                else if (e.Name == W + "br" || e.Name == W + "cr") sb.Append('\n');
            }
            return sb.ToString();
        }
    }
}
