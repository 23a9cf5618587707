using System.Collections.Generic;
using System.IO;
using MeldaVex.DBConnection;

namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// A report template with the settings read from its document properties: /PRINTER, /FILTER
    /// (key=value pairs, e.g. TABLE=PARTEI), /PREVIEW, /ONLYPRINT and /VERSION.
    /// </summary>
    public class RecordBefundVorlage : RecordId
    {
        public RecordBefundVorlage(int id, FileInfo fileInfo, string printer, Dictionary<string, string> filters,
            bool preview, bool onlyPrint, string version)
        {
            Id = id;
            FileInfo = fileInfo;
            Printer = printer;
            Filters = filters ?? new Dictionary<string, string>();
            Preview = preview;
            OnlyPrint = onlyPrint;
            Version = version;
        }

        public FileInfo FileInfo { get; }
        public string Printer { get; }
        public Dictionary<string, string> Filters { get; }
        public bool Preview { get; }
        public bool OnlyPrint { get; }
        public string Version { get; }
    }
}
