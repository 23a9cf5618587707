// Stands in for Xfinium.Pdf.Core.PdfFile (a PDF file read for page extraction) and the Xfinium.Pdf.Core.Cos
// objects the callers use for the document information dictionary (string values and names).
namespace Xfinium.Pdf.Core
{
    public class PdfFile
    {
        readonly byte[] bytes;
        /// <summary>Reads the whole stream, from its start when it can seek; the stream stays open.</summary>
        public PdfFile(Stream stream) => bytes = PdfFixedDocument.ReadAll(stream);
        /// <summary>A page with its fields, in a document of its own until it is added to another document.</summary>
        public PdfPage ExtractPage(int pageIndex) => new PdfFixedDocument(bytes, pageIndex).Pages[0];
    }
}

namespace Xfinium.Pdf.Core.Cos
{
    public abstract class PdfCosObject { }

    public class PdfCosString : PdfCosObject
    {
        public PdfCosString(string value) => Value = value;
        public string Value { get; set; }
        public override string ToString() => Value;
    }

    public class PdfCosName : PdfCosObject
    {
        public PdfCosName(string value) => Value = value;
        public string Value { get; set; }
        public override string ToString() => Value;
    }

    /// <summary>Keys are kept with a leading slash, as "/Title"; a key given without one gets it.</summary>
    public class PdfCosDictionary
    {
        readonly Dictionary<string, PdfCosObject> d = new();
        static string K(string k) => k.StartsWith("/") ? k : "/" + k;
        public PdfCosObject this[string key]
        {
            get => d.TryGetValue(K(key), out var v) ? v : null;
            set { if (value == null) d.Remove(K(key)); else d[K(key)] = value; }
        }
        public ICollection<string> Keys => d.Keys.ToList();
        public string GetKeyValueAsString(PdfCosName key, string defaultValue) => this[key.Value]?.ToString() ?? defaultValue;
    }
}
