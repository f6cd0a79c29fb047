// Stand-in for Crystal Reports' CrystalDecisions.Shared: the export options, export formats and the
// parameter-field and request-context types the reports and their callers name. Written from the callers.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        CrystalReport,
        RichText,
        WordForWindows,
        Excel,
        PortableDocFormat,
        HTML40
    }

    public enum ExportDestinationType
    {
        DiskFile
    }

    /// <summary>Where and in what format ReportDocument.Export writes.</summary>
    /// <summary>Page margins in twips (1/1440 inch), as PrintOptions.ApplyPageMargins takes them.</summary>
    public struct PageMargins
    {
        public int leftMargin;
        public int topMargin;
        public int rightMargin;
        public int bottomMargin;

        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        /// <summary>A DiskFileDestinationOptions for a disk export.</summary>
        public object DestinationOptions { get; set; }
        /// <summary>Format-specific options, such as HTMLFormatOptions.</summary>
        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class HTMLFormatOptions
    {
        /// <summary>The folder the HTML export is written into.</summary>
        public string HTMLBaseFolderName { get; set; }
        public string HTMLFileName { get; set; }
        public bool HTMLEnableSeparatedPages { get; set; }
        public bool HTMLHasPageNavigator { get; set; }
        public int FirstPageNumber { get; set; }
        public int LastPageNumber { get; set; }
    }

    /// <summary>A report's parameter field, as the generated report classes return it.</summary>
    public interface IParameterField
    {
        string Name { get; }
    }

    /// <summary>The request a cached report is asked for; the cache-key hook receives it.</summary>
    public class RequestContext
    {
    }
}
