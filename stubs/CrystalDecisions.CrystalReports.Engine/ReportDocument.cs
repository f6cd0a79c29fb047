// Stand-in for Crystal Reports' report engine (CrystalDecisions.CrystalReports.Engine): ReportDocument and
// ReportClass, the base of the generated report classes. No layout is rendered here. A report keeps the
// parameter values and data-source rows it is given; exporting or printing writes them out as a plain
// JSON listing (report name, parameters, rows, subreports), so a run can read what the report was given.
// ExportToStream returns that listing; Export writes it to the file the export options name; PrintToPrinter
// writes it, with the printer settings, into the folder named by SIM_REPORT_DIR (default: <temp>/sim-reports).
// Load reads a file back (such as a listing exported earlier) and carries its text in later listings.
// Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();
        private List<List<KeyValuePair<string, string>>> _rows = new List<List<KeyValuePair<string, string>>>();
        private readonly Dictionary<string, ReportDocument> _subreports = new Dictionary<string, ReportDocument>();
        private readonly ExportOptions _exportOptions = new ExportOptions();
        private readonly PrintOptions _printOptions = new PrintOptions();
        private readonly ReportDefinition _reportDefinition = new ReportDefinition();
        private readonly DataDefinition _dataDefinition = new DataDefinition();
        private string _subreportName;
        private string _loadedFrom;
        private string _loadedText;

        public ExportOptions ExportOptions { get { return _exportOptions; } }
        public PrintOptions PrintOptions { get { return _printOptions; } }
        public ReportDefinition ReportDefinition { get { return _reportDefinition; } }
        public DataDefinition DataDefinition { get { return _dataDefinition; } }

        internal virtual string ReportName
        {
            get { return _subreportName ?? _loadedFrom ?? GetType().Name; }
        }

        /// <summary>Loads a report file; its text is carried into later listings.</summary>
        public void Load(string filename)
        {
            _loadedText = File.ReadAllText(filename, Encoding.UTF8);
            _loadedFrom = Path.GetFileName(filename);
        }

        /// <summary>Takes the rows of the data source, reading each row's values now.</summary>
        public void SetDataSource(IEnumerable enumerable)
        {
            var rows = new List<List<KeyValuePair<string, string>>>();
            if (enumerable != null)
                foreach (object item in enumerable)
                    rows.Add(Listing.Row(item));
            _rows = rows;
        }

        /// <summary>Takes the rows of a table, reading each row's values now.</summary>
        public void SetDataSource(System.Data.DataTable dataTable)
        {
            SetDataSource(dataTable != null ? dataTable.Rows : null);
        }

        public void SetParameterValue(string name, object val)
        {
            string text = Listing.Value(val);
            int i = _parameters.FindIndex(p => p.Key == name);
            if (i >= 0)
                _parameters[i] = new KeyValuePair<string, string>(name, text);
            else
            {
                _parameters.Add(new KeyValuePair<string, string>(name, text));
                _dataDefinition.ParameterFields.Add(new ParameterFieldDefinition(name));
            }
        }

        /// <summary>The subreport of that name; the same one is returned on every call.</summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument sub;
            if (!_subreports.TryGetValue(subreportName, out sub))
            {
                sub = new ReportDocument { _subreportName = subreportName };
                _subreports.Add(subreportName, sub);
            }
            return sub;
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(ToListing(formatType.ToString(), null)));
        }

        /// <summary>Writes the listing where ExportOptions point: the disk file, or for HTML the base folder.</summary>
        public void Export()
        {
            string path = null;
            var html = _exportOptions.FormatOptions as HTMLFormatOptions;
            if (_exportOptions.ExportFormatType == ExportFormatType.HTML40 && html != null)
                path = Path.Combine(html.HTMLBaseFolderName ?? "", html.HTMLFileName ?? ReportName + ".html");
            else if (_exportOptions.DestinationOptions is DiskFileDestinationOptions)
                path = ((DiskFileDestinationOptions)_exportOptions.DestinationOptions).DiskFileName;
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The export options name no destination file.");
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            File.WriteAllText(path, ToListing(_exportOptions.ExportFormatType.ToString(), null), Encoding.UTF8);
        }

        /// <summary>Writes the listing and the print settings as a file in SIM_REPORT_DIR.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string dir = Environment.GetEnvironmentVariable("SIM_REPORT_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetTempPath(), "sim-reports");
            Directory.CreateDirectory(dir);
            var print = new StringBuilder();
            print.Append("{\"printer\": ").Append(Listing.Quote(_printOptions.PrinterName))
                 .Append(", \"copies\": ").Append(nCopies)
                 .Append(", \"collated\": ").Append(collated ? "true" : "false")
                 .Append(", \"startPage\": ").Append(startPageN)
                 .Append(", \"endPage\": ").Append(endPageN)
                 .Append(", \"margins\": [").Append(_printOptions.PageMargins.leftMargin).Append(", ")
                 .Append(_printOptions.PageMargins.topMargin).Append(", ").Append(_printOptions.PageMargins.rightMargin)
                 .Append(", ").Append(_printOptions.PageMargins.bottomMargin).Append("]}");
            string file = Path.Combine(dir, ReportName + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-print.json");
            File.WriteAllText(file, ToListing(null, print.ToString()), Encoding.UTF8);
        }

        /// <summary>Closes the report: its parameters, rows, subreports and loaded file are dropped.</summary>
        public void Close()
        {
            _parameters.Clear();
            _rows = new List<List<KeyValuePair<string, string>>>();
            _subreports.Clear();
            _dataDefinition.ParameterFields.Clear();
            _loadedFrom = null;
            _loadedText = null;
        }

        /// <summary>The listing of what the report holds (the viewer shows this).</summary>
        public override string ToString()
        {
            return ToListing(null, null);
        }

        private string ToListing(string format, string print)
        {
            var sb = new StringBuilder();
            sb.Append("{\n  \"report\": ").Append(Listing.Quote(ReportName));
            if (format != null) sb.Append(",\n  \"format\": ").Append(Listing.Quote(format));
            if (print != null) sb.Append(",\n  \"print\": ").Append(print);
            if (_loadedFrom != null)
            {
                sb.Append(",\n  \"loadedFrom\": ").Append(Listing.Quote(_loadedFrom));
                sb.Append(",\n  \"loaded\": ").Append(Listing.Quote(_loadedText));
            }
            sb.Append(",\n");
            AppendContent(sb, "  ");
            if (_subreports.Count > 0)
            {
                sb.Append(",\n  \"subreports\": {");
                bool first = true;
                foreach (var sub in _subreports)
                {
                    sb.Append(first ? "\n" : ",\n").Append("    ").Append(Listing.Quote(sub.Key)).Append(": {\n");
                    sub.Value.AppendContent(sb, "      ");
                    sb.Append("\n    }");
                    first = false;
                }
                sb.Append("\n  }");
            }
            sb.Append("\n}\n");
            return sb.ToString();
        }

        private void AppendContent(StringBuilder sb, string indent)
        {
            sb.Append(indent).Append("\"parameters\": ").Append(Listing.Object(_parameters)).Append(",\n");
            sb.Append(indent).Append("\"rows\": [");
            for (int i = 0; i < _rows.Count; i++)
                sb.Append(i == 0 ? "\n" : ",\n").Append(indent).Append("  ").Append(Listing.Object(_rows[i]));
            sb.Append(_rows.Count > 0 ? "\n" + indent + "]" : "]");
        }
    }

    /// <summary>Base of the generated report classes, which name their embedded layout.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        internal override string ReportName
        {
            get
            {
                string name = ResourceName;
                return string.IsNullOrEmpty(name) ? base.ReportName : Path.GetFileNameWithoutExtension(name);
            }
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PageMargins PageMargins { get; private set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }
}
