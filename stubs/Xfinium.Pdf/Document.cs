// Stands in for Xfinium.Pdf's document classes (PdfDocument, PdfFixedDocument, PdfPage, document information,
// viewer preferences, JavaScript blocks). The PDF is read, changed and written by iTextSharp.LGPLv2.Core: a
// PdfReader holds the objects, a PdfStamper writes them on Save, after which the document is read again from
// the saved bytes so it stays usable. Fields, pages and widgets are handles that look their objects up by name
// or index, so they survive that reload.
using Xfinium.Pdf.Actions;
using Xfinium.Pdf.Core.Cos;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Annotations;
using ip = iTextSharp.text.pdf;

namespace Xfinium.Pdf;

public enum PdfDisplayMode { Default, UseNone, UseOutlines, UseThumbs, FullScreen, UseOC, UseAttachments }
public enum PdfPrintScaling { AppDefault, None }
public enum PdfVersion { Version1_4 = 4, Version1_5, Version1_6, Version1_7 }

public class PdfViewerPreferences
{
    public bool CenterWindow { get; set; }
    public bool DisplayDocumentTitle { get; set; }
    public bool HideMenubar { get; set; }
    public bool HideToolbar { get; set; }
    public bool HideWindowUI { get; set; }
    public PdfPrintScaling PrintScaling { get; set; }
}

public class PdfJavaScriptBlock
{
    public string Name { get; set; }
    public string SourceCode { get; set; }
}

/// <summary>The document information dictionary; CosDictionary keys carry the leading slash ("/Title").</summary>
public class PdfDocumentInformation
{
    public PdfCosDictionary CosDictionary { get; } = new();
    string G(string k) => CosDictionary[k]?.ToString();
    void S(string k, string v) => CosDictionary[k] = v == null ? null : new PdfCosString(v);
    public string Title { get => G("/Title"); set => S("/Title", value); }
    public string Subject { get => G("/Subject"); set => S("/Subject", value); }
    public string Author { get => G("/Author"); set => S("/Author", value); }
    public string Creator { get => G("/Creator"); set => S("/Creator", value); }
    public string Producer { get => G("/Producer"); set => S("/Producer", value); }
    public string Keywords { get => G("/Keywords"); set => S("/Keywords", value); }
    public DateTime? CreationDate { get => D("/CreationDate"); set => S("/CreationDate", value == null ? null : new ip.PdfDate(value.Value).ToString()); }
    public DateTime? ModifyDate { get => D("/ModDate"); set => S("/ModDate", value == null ? null : new ip.PdfDate(value.Value).ToString()); }
    DateTime? D(string k) => G(k) is string s ? ip.PdfDate.Decode(s) : null;
}

public abstract class PdfDocument
{
    public abstract void Save(Stream stream);
    public void Save(string fileName)
    {
        using var f = new FileStream(fileName, FileMode.Create);
        Save(f);
    }
}

public class PdfFixedDocument : PdfDocument
{
    ip.PdfReader rd;
    ip.PdfStamper st;
    ip.AcroFields af;
    MemoryStream buf;
    readonly Stream src;
    /// <summary>Field handles by the name iText knew them under when this reader was opened.</summary>
    internal readonly Dictionary<string, PdfField> Cache = new();
    /// <summary>Fields to flatten when the stamper is closed.</summary>
    readonly List<string> flat = new();
    readonly List<PdfPage> pages = new();
    string jsSaved;
    PdfAction open, beforeSave;
    bool openSet, beforeSaveSet, modeSet;
    PdfDisplayMode mode;

    /// <summary>Reads the whole stream, from its start when it can seek.</summary>
    public PdfFixedDocument(Stream stream) : this(ReadAll(stream), -1) => src = stream;

    internal PdfFixedDocument(byte[] bytes, int onlyPage)
    {
        Load(bytes);
        if (onlyPage >= 0) { rd.SelectPages(new List<int> { onlyPage + 1 }); pages.Clear(); SyncPages(); }
        foreach (var k in rd.Info.Keys) DocumentInformation.CosDictionary[k] = new PdfCosString(rd.Info[k]);
        var cat = rd.Catalog;
        foreach (var kv in (cat.GetAsDict(ip.PdfName.Names)?.GetAsDict(ip.PdfName.Javascript) is ip.PdfDictionary t
                     ? ip.PdfNameTree.ReadTree(t) : new System.util.NullValueDictionary<string, ip.PdfObject>()))
            JavaScriptBlocks.Add(new PdfJavaScriptBlock { Name = kv.Key, SourceCode = Js.Text(kv.Value) });
        jsSaved = JsSig();
        open = Js.Read(cat.Get(ip.PdfName.Openaction));
        beforeSave = Js.Read(cat.GetAsDict(ip.PdfName.Aa)?.Get(ip.PdfName.Ws));
        PdfVersion = (PdfVersion)(rd.PdfVersion - '0');
    }

    internal static byte[] ReadAll(Stream s)
    {
        if (s.CanSeek) s.Position = 0;
        var m = new MemoryStream();
        s.CopyTo(m);
        return m.ToArray();
    }

    void Load(byte[] bytes)
    {
        rd = new ip.PdfReader(bytes);
        st = null; af = null; buf = null;
        flat.Clear();
        SyncPages();
    }

    void SyncPages()
    {
        while (pages.Count < rd.NumberOfPages) pages.Add(new PdfPage(this, pages.Count));
    }

    internal ip.PdfReader Reader => rd;
    internal ip.PdfStamper Stamper => st ??= new ip.PdfStamper(rd, buf = new MemoryStream());
    internal ip.AcroFields Fields => af ??= Stamper.AcroFields;

    public PdfPageCollection Pages => new(this, pages);
    public PdfDocumentInformation DocumentInformation { get; set; } = new();
    public List<PdfJavaScriptBlock> JavaScriptBlocks { get; } = new();
    public PdfViewerPreferences ViewerPreferences { get; set; }
    public PdfVersion PdfVersion { get; set; }
    public PdfDisplayMode DisplayMode { get => mode; set { mode = value; modeSet = true; } }
    public PdfAction OpenAction { get => open; set { open = value; openSet = true; } }
    public PdfAction BeforeSaveAction { get => beforeSave; set { beforeSave = value; beforeSaveSet = true; } }
    /// <summary>Null when the document has no AcroForm.</summary>
    public PdfInteractiveForm Form => rd.Catalog.Get(ip.PdfName.Acroform) == null ? null : new PdfInteractiveForm(this);

    /// <summary>The fields not flattened, in the order iText found their widgets; only those on one page when page &gt;= 0.</summary>
    internal List<PdfField> FieldList(int page = -1)
    {
        var l = new List<PdfField>();
        foreach (var k in Fields.Fields.Keys.ToList())
        {
            if (flat.Contains(k) || page >= 0 && !Fields.GetFieldItem(k).Page.Contains(page + 1)) continue;
            if (!Cache.TryGetValue(k, out var f)) Cache[k] = f = PdfField.Create(this, k, Fields.GetFieldType(k));
            l.Add(f);
        }
        return l;
    }

    internal void RemoveField(PdfField f, int page)
    {
        if (page < 0) Fields.RemoveField(f.Key); else Fields.RemoveField(f.Key, page + 1);
        if (Fields.GetFieldItem(f.Key) == null) Cache.Remove(f.Key);
    }

    internal void Flatten(PdfField f)
    {
        if (!flat.Contains(f.Key)) flat.Add(f.Key);
    }

    internal PdfPage PageAt(int i) => i >= 0 && i < pages.Count ? pages[i] : null;

    string JsSig() => string.Join("\0", JavaScriptBlocks.Select(b => b.Name + "\u0001" + b.SourceCode));

    /// <summary>Writes the document-level settings, closes the stamper and reads the result back in.</summary>
    internal byte[] Commit()
    {
        var s = Stamper;
        var cat = rd.Catalog;
        var info = new System.util.NullValueDictionary<string, string>();
        foreach (var k in rd.Info.Keys) info[k] = null;
        foreach (var k in DocumentInformation.CosDictionary.Keys) info[k.Substring(1)] = DocumentInformation.CosDictionary[k].ToString();
        s.MoreInfo = info;
        if (JsSig() != jsSaved)
        {
            var names = cat.GetAsDict(ip.PdfName.Names);
            if (JavaScriptBlocks.Count == 0) names?.Remove(ip.PdfName.Javascript);
            else
            {
                if (names == null) cat.Put(ip.PdfName.Names, names = new ip.PdfDictionary());
                var map = new System.util.NullValueDictionary<string, ip.PdfObject>();
                foreach (var b in JavaScriptBlocks) map[b.Name ?? ""] = s.Writer.AddToBody(Js.Dict(b.SourceCode)).IndirectReference;
                names.Put(ip.PdfName.Javascript, s.Writer.AddToBody(ip.PdfNameTree.WriteTree(map, s.Writer)).IndirectReference);
            }
            jsSaved = JsSig();
        }
        if (openSet) Js.Set(cat, ip.PdfName.Openaction, open);
        if (beforeSaveSet)
        {
            var aa = cat.GetAsDict(ip.PdfName.Aa);
            if (aa == null && beforeSave != null) cat.Put(ip.PdfName.Aa, aa = new ip.PdfDictionary());
            if (aa != null) Js.Set(aa, ip.PdfName.Ws, beforeSave);
        }
        if (modeSet)
        {
            if (mode == PdfDisplayMode.Default) cat.Remove(ip.PdfName.Pagemode);
            else cat.Put(ip.PdfName.Pagemode, new ip.PdfName(mode.ToString()));
        }
        if (ViewerPreferences is PdfViewerPreferences v)
        {
            var d = new ip.PdfDictionary();
            d.Put(ip.PdfName.Centerwindow, new ip.PdfBoolean(v.CenterWindow));
            d.Put(ip.PdfName.Displaydoctitle, new ip.PdfBoolean(v.DisplayDocumentTitle));
            d.Put(ip.PdfName.Hidemenubar, new ip.PdfBoolean(v.HideMenubar));
            d.Put(ip.PdfName.Hidetoolbar, new ip.PdfBoolean(v.HideToolbar));
            d.Put(ip.PdfName.Hidewindowui, new ip.PdfBoolean(v.HideWindowUI));
            d.Put(ip.PdfName.Printscaling, v.PrintScaling == PdfPrintScaling.None ? ip.PdfName.None : ip.PdfName.Appdefault);
            cat.Put(ip.PdfName.Viewerpreferences, d);
        }
        if ((int)PdfVersion > rd.PdfVersion - '0') cat.Put(ip.PdfName.Version, new ip.PdfName("1." + (int)PdfVersion));
        if (flat.Count > 0)
        {
            s.FormFlattening = true;
            foreach (var k in flat) s.PartialFormFlattening(k);
        }
        s.Close();
        var bytes = buf.ToArray();
        Reload(bytes, Cache.Values.ToList());
        return bytes;
    }

    /// <summary>Reads the saved bytes back in; the live handles are keyed again by their present names.</summary>
    void Reload(byte[] bytes, List<PdfField> live)
    {
        var gone = new HashSet<string>(flat);
        Load(bytes);
        Cache.Clear();
        foreach (var f in live)
        {
            if (gone.Contains(f.Key)) continue;
            f.Doc = this;
            f.Key = f.FullName;
            if (!Cache.ContainsKey(f.Key)) Cache[f.Key] = f;
        }
    }

    /// <summary>Appends a page taken from another document (PdfFile.ExtractPage), with its fields.</summary>
    internal void AddPage(PdfPage page)
    {
        var other = page.Doc;
        var a = Commit();
        var b = other.Commit();
        var ms = new MemoryStream();
        var copy = new ip.PdfCopyFields(ms);
        copy.AddDocument(new ip.PdfReader(a));
        copy.AddDocument(new ip.PdfReader(b), new List<int> { page.Index + 1 });
        copy.Close();
        int idx = pages.Count;
        Reload(ms.ToArray(), Cache.Values.Concat(other.Cache.Values).ToList());
        page.Doc = this;
        page.Index = idx;
        pages[idx] = page;
        // The copy keeps pages and fields only; the document-level entries are written again.
        jsSaved = null;
        openSet = beforeSaveSet = true;
    }

    public override void Save(Stream stream)
    {
        var b = Commit();
        if (stream == src && stream.CanSeek) { stream.Position = 0; stream.SetLength(0); }
        stream.Write(b, 0, b.Length);
    }
}

public class PdfPage
{
    internal PdfFixedDocument Doc;
    internal int Index;
    internal PdfPage(PdfFixedDocument doc, int index) { Doc = doc; Index = index; }
    internal iTextSharp.text.Rectangle Box => Doc.Reader.GetPageSize(Index + 1);
    internal double Width => Box.Width;
    internal double Height => Box.Height;
    public PdfFieldCollection Fields => new(Doc.FieldList(Index), Index);
    public PdfGraphics Graphics => new(() => Doc.Stamper.GetOverContent(Index + 1), Box.Left, Box.Top);
    public PdfAnnotationCollection Annotations => new(this);
}

public class PdfPageCollection : IEnumerable<PdfPage>
{
    readonly PdfFixedDocument doc;
    readonly List<PdfPage> list;
    internal PdfPageCollection(PdfFixedDocument d, List<PdfPage> l) { doc = d; list = l; }
    public int Count => list.Count;
    public PdfPage this[int index] => list[index];
    public void Add(PdfPage page) => doc.AddPage(page);
    public IEnumerator<PdfPage> GetEnumerator() => list.ToList().GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>JavaScript action dictionaries.</summary>
internal static class Js
{
    internal static ip.PdfDictionary Dict(string script)
    {
        var d = new ip.PdfDictionary(ip.PdfName.Action);
        d.Put(ip.PdfName.S, ip.PdfName.Javascript);
        d.Put(ip.PdfName.Js, new ip.PdfString(script ?? "", ip.PdfObject.TEXT_UNICODE));
        return d;
    }

    internal static string Text(ip.PdfObject action)
    {
        var js = ip.PdfReader.GetPdfObject((ip.PdfReader.GetPdfObject(action) as ip.PdfDictionary)?.Get(ip.PdfName.Js));
        return js is ip.PrStream ps ? new ip.PdfString(ip.PdfReader.GetStreamBytes(ps)).ToUnicodeString()
             : (js as ip.PdfString)?.ToUnicodeString();
    }

    /// <summary>A JavaScript action read from an action entry; null for none or other kinds.</summary>
    internal static PdfJavaScriptAction Read(ip.PdfObject o) =>
        ip.PdfReader.GetPdfObject(o) is ip.PdfDictionary d && ip.PdfName.Javascript.Equals(d.GetAsName(ip.PdfName.S))
            ? new PdfJavaScriptAction { Script = Text(d) } : null;

    internal static void Set(ip.PdfDictionary owner, ip.PdfName key, PdfAction a)
    {
        if (a is PdfJavaScriptAction j) owner.Put(key, Dict(j.Script)); else owner.Remove(key);
    }

    /// <summary>The action under /AA key of the owner, bound so that changing its Script writes through.</summary>
    internal static PdfJavaScriptAction GetAA(Func<ip.PdfDictionary> owner, ip.PdfName key) =>
        Bind(Read(owner().GetAsDict(ip.PdfName.Aa)?.Get(key)), owner, key, false);

    internal static PdfJavaScriptAction Bind(PdfJavaScriptAction a, Func<ip.PdfDictionary> owner, ip.PdfName key, bool write)
    {
        void Put(string script)
        {
            var d = owner();
            var aa = d.GetAsDict(ip.PdfName.Aa);
            if (script == null) { aa?.Remove(key); return; }
            if (aa == null) d.Put(ip.PdfName.Aa, aa = new ip.PdfDictionary());
            aa.Put(key, Dict(script));
        }
        if (write) Put(a?.Script ?? (a == null ? null : ""));
        if (a != null) a.Sink = Put;
        return a;
    }
}
