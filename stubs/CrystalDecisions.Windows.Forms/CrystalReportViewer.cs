// Stand-in for Crystal Reports' viewer control (CrystalDecisions.Windows.Forms.CrystalReportViewer): a plain panel
// that holds its ReportSource and shows, read-only, the report's text (the report stand-in's listing of its
// parameters and rows) filling it; a panel, as under Mono a plain Control does not lay its text box out again once
// the box's handle has cut it to one line. The toolbar settings are kept as set. Written from the callers.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Panel
    {
        private readonly TextBox _text = new TextBox();
        private object _reportSource;

        public CrystalReportViewer()
        {
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.ScrollBars = ScrollBars.Both;
            _text.WordWrap = false;
            _text.Dock = DockStyle.Fill;
            Controls.Add(_text);
        }

        /// <summary>The report shown; its text fills the control.</summary>
        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                _text.Text = value == null ? "" : value.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool EnableToolTips { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
    }
}
