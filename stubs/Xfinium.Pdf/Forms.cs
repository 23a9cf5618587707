// Stands in for Xfinium.Pdf.Forms: the AcroForm, its fields (text box, check box, radio button, combo box,
// signature) and their widgets. Values are set through iText's AcroFields, which also draws the appearances;
// flags, names and options are written into the field and widget dictionaries.
using Xfinium.Pdf.Actions;
using Xfinium.Pdf.Annotations;
using Xfinium.Pdf.Graphics;
using ip = iTextSharp.text.pdf;

namespace Xfinium.Pdf.Forms;

public class PdfInteractiveForm
{
    readonly PdfFixedDocument doc;
    internal PdfInteractiveForm(PdfFixedDocument d) => doc = d;
    public PdfFieldCollection Fields => new(doc.FieldList(), -1);
    /// <summary>The fields leave the form at once; their appearances go into the page content on Save.</summary>
    public void FlattenFields() { foreach (var f in doc.FieldList()) doc.Flatten(f); }
    public void FlattenField(PdfField field) => field.Doc.Flatten(field);
}

public class PdfFieldCollection : IEnumerable<PdfField>
{
    readonly List<PdfField> list;
    readonly int page;
    internal PdfFieldCollection(List<PdfField> l, int pageIndex) { list = l; page = pageIndex; }
    public int Count => list.Count;
    public PdfField this[int index] => list[index];
    public PdfField this[string name] => list.FirstOrDefault(f => f.Name == name);
    /// <summary>On a page's collection only that page's widgets go; on the form's the whole field.</summary>
    public void Remove(string name)
    {
        if (this[name] is PdfField f) { f.Doc.RemoveField(f, page); list.Remove(f); }
    }
    public IEnumerator<PdfField> GetEnumerator() => list.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class PdfField
{
    internal PdfFixedDocument Doc;
    /// <summary>The name iText's AcroFields knows the field under until the next save.</summary>
    internal string Key;
    internal string FullName;
    object held;

    internal static PdfField Create(PdfFixedDocument doc, string key, int type)
    {
        PdfField f = type switch
        {
            ip.AcroFields.FIELD_TYPE_TEXT => new PdfTextBoxField(),
            ip.AcroFields.FIELD_TYPE_CHECKBOX => new PdfCheckBoxField(),
            ip.AcroFields.FIELD_TYPE_RADIOBUTTON => new PdfRadioButtonField(),
            ip.AcroFields.FIELD_TYPE_COMBO => new PdfComboBoxField(),
            ip.AcroFields.FIELD_TYPE_SIGNATURE => new PdfSignatureField(),
            _ => new PdfField()
        };
        f.Doc = doc; f.Key = f.FullName = key;
        return f;
    }

    internal ip.AcroFields Af => Doc.Fields;
    internal ip.AcroFields.Item Item => Af.GetFieldItem(Key);
    /// <summary>The terminal field dictionary (the one holding /T and /V).</summary>
    internal ip.PdfDictionary Dict => Item.GetValue(0);
    internal ip.PdfObject Get(ip.PdfName k) => ip.PdfReader.GetPdfObject(Item.GetMerged(0).Get(k));
    /// <summary>Writes a field entry into the field and into iText's merged copies (used for appearances and flattening).</summary>
    internal void Put(ip.PdfName k, ip.PdfObject v)
    {
        var it = Item;
        Set(it.GetValue(0), k, v);
        for (int i = 0; i < it.Size; i++) Set(it.GetMerged(i), k, v);
    }
    internal static void Set(ip.PdfDictionary d, ip.PdfName k, ip.PdfObject v) { if (v == null) d.Remove(k); else d.Put(k, v); }
    internal static ip.PdfString S(string s) => s == null ? null : new ip.PdfString(s, ip.PdfObject.TEXT_UNICODE);
    internal string Str(ip.PdfName k) => Get(k) switch
    {
        ip.PdfString s => s.ToUnicodeString(),
        ip.PdfName n => ip.PdfName.DecodeName(n.ToString()),
        _ => null
    };
    internal int Ff => (Get(ip.PdfName.Ff) as ip.PdfNumber)?.IntValue ?? 0;
    internal void Flag(int bit, bool on) => Put(ip.PdfName.Ff, new ip.PdfNumber(on ? Ff | bit : Ff & ~bit));

    /// <summary>The full name. Setting it writes /T; a name that does not begin with the parents' names is put under them.</summary>
    public string Name
    {
        get => FullName;
        set
        {
            var d = Dict;
            var prefix = "";
            for (var p = d.GetAsDict(ip.PdfName.Parent); p != null; p = p.GetAsDict(ip.PdfName.Parent))
                if (p.GetAsString(ip.PdfName.T) is ip.PdfString t) prefix = t.ToUnicodeString() + "." + prefix;
            var partial = prefix.Length > 0 && value.StartsWith(prefix) ? value.Substring(prefix.Length) : value;
            d.Put(ip.PdfName.T, S(partial));
            FullName = prefix + partial;
        }
    }

    public string AlternateName { get => Str(ip.PdfName.Tu); set => Put(ip.PdfName.Tu, S(value)); }
    public string MappingName { get => Str(ip.PdfName.Tm); set => Put(ip.PdfName.Tm, S(value)); }
    public bool ReadOnly { get => (Ff & 1) != 0; set => Flag(1, value); }

    /// <summary>
    /// Text of /V (null when there is none; setting null clears it). A Stream (an image given to the field) is only kept with the field, so the appearance
    /// drawn from it is not replaced by text.
    /// </summary>
    public virtual object Value
    {
        get => held ?? Str(ip.PdfName.V);
        set
        {
            held = value as Stream;
            if (held != null) return;
            Af.SetField(Key, value?.ToString() ?? "");
            if (value == null) Put(ip.PdfName.V, null);
        }
    }

    public List<PdfFieldWidget> Widgets => Enumerable.Range(0, Item.Size).Select(NewWidget).ToList();
    internal virtual PdfFieldWidget NewWidget(int i) => new PdfFieldWidget(this, i);

    public PdfJavaScriptAction ValidateAction
    {
        get => Js.GetAA(() => Dict, ip.PdfName.V);
        set => Js.Bind(value, () => Dict, ip.PdfName.V, true);
    }

    public PdfJavaScriptAction KeyPressAction
    {
        get => Js.GetAA(() => Dict, ip.PdfName.K);
        set => Js.Bind(value, () => Dict, ip.PdfName.K, true);
    }
}

public class PdfTextBoxField : PdfField
{
    public bool Multiline { get => (Ff & 4096) != 0; set => Flag(4096, value); }
    public string Text { get => Value as string; set => Value = value; }
    internal override PdfFieldWidget NewWidget(int i) => new PdfTextBoxWidget(this, i);
}

public class PdfCheckBoxField : PdfField
{
    IEnumerable<string> States => Widgets.Select(w => w.State).Where(s => s != null);
    public bool Checked
    {
        get => Str(ip.PdfName.V) is string v && v.Length > 0 && v != "Off";
        set => Af.SetField(Key, value ? States.FirstOrDefault() ?? "Yes" : "Off");
    }
    /// <summary>The state name; setting it checks the box when the value is one of the widgets' export values.</summary>
    public override object Value
    {
        get => Str(ip.PdfName.V);
        set => Checked = value != null && States.Contains(value.ToString());
    }
    internal override PdfFieldWidget NewWidget(int i) => new PdfCheckBoxWidget(this, i);
}

public class PdfRadioButtonField : PdfField
{
    /// <summary>The first widget that is switched on, or -1.</summary>
    public int SelectedIndex
    {
        get
        {
            var it = Item;
            for (int i = 0; i < it.Size; i++)
                if (it.GetMerged(i).GetAsName(ip.PdfName.As) is ip.PdfName a && !ip.PdfName.Off.Equals(a)) return i;
            return -1;
        }
        set => Af.SetField(Key, value < 0 ? "Off" : Widgets[value].State ?? "Off");
    }
    internal override PdfFieldWidget NewWidget(int i) => new PdfRadioButtonWidget(this, i);
}

public class PdfComboBoxField : PdfField
{
    /// <summary>The /Opt entries; changing the collection writes /Opt back.</summary>
    public PdfListItemCollection Items
    {
        get
        {
            var l = new List<PdfListItem>();
            if (Get(ip.PdfName.Opt) is ip.PdfArray opt)
                foreach (var o in opt.ArrayList.Select(ip.PdfReader.GetPdfObject))
                    if (o is ip.PdfArray pair && pair.Size >= 2)
                        l.Add(new PdfListItem(pair.GetAsString(1)?.ToUnicodeString(), pair.GetAsString(0)?.ToUnicodeString()));
                    else if (o is ip.PdfString s)
                        l.Add(new PdfListItem(s.ToUnicodeString(), s.ToUnicodeString()));
            return new PdfListItemCollection(this, l);
        }
    }

    internal void WriteItems(IEnumerable<PdfListItem> items)
    {
        var a = new ip.PdfArray();
        foreach (var i in items)
            if (i.Value == null || i.Value == i.Name) a.Add(S(i.Name ?? ""));
            else { var p = new ip.PdfArray(); p.Add(S(i.Value)); p.Add(S(i.Name ?? i.Value)); a.Add(p); }
        Put(ip.PdfName.Opt, a);
    }

    /// <summary>The item whose export value (or else text) equals /V, or -1.</summary>
    public int SelectedIndex
    {
        get
        {
            var v = Str(ip.PdfName.V);
            var l = Items;
            var i = l.ToList().FindIndex(x => x.Value == v);
            return i >= 0 || v == null ? i : l.ToList().FindIndex(x => x.Name == v);
        }
        set
        {
            var l = Items;
            if (value < 0 || value >= l.Count) Value = null;
            else Af.SetField(Key, l[value].Value ?? l[value].Name, l[value].Name);
        }
    }

    public PdfListItem SelectedItem => SelectedIndex is int i && i >= 0 ? Items[i] : null;
    public bool Editable { get => (Ff & (1 << 18)) != 0; set => Flag(1 << 18, value); }
}

public class PdfSignatureField : PdfField { }

public class PdfListItem
{
    public PdfListItem(string name, string value) { Name = name; Value = value; }
    public string Name { get; set; }
    public string Value { get; set; }
}

public class PdfListItemCollection : System.Collections.ObjectModel.Collection<PdfListItem>
{
    readonly PdfComboBoxField field;
    internal PdfListItemCollection(PdfComboBoxField f, List<PdfListItem> l) : base(l) => field = f;
    protected override void InsertItem(int index, PdfListItem item) { base.InsertItem(index, item); field.WriteItems(this); }
    protected override void SetItem(int index, PdfListItem item) { base.SetItem(index, item); field.WriteItems(this); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); field.WriteItems(this); }
    protected override void ClearItems() { base.ClearItems(); field.WriteItems(this); }
}

public class PdfFieldWidget
{
    internal readonly PdfField Field;
    internal readonly int I;
    internal PdfFieldWidget(PdfField f, int i) { Field = f; I = i; }
    internal ip.PdfDictionary W => Field.Item.GetWidget(I);
    internal ip.PdfDictionary M => Field.Item.GetMerged(I);
    void Put(ip.PdfName k, ip.PdfObject v) { PdfField.Set(W, k, v); PdfField.Set(M, k, v); }
    int Flags => M.GetAsNumber(ip.PdfName.F)?.IntValue ?? 0;
    void Flag(int bit, bool on) => Put(ip.PdfName.F, new ip.PdfNumber(on ? Flags | bit : Flags & ~bit));

    public bool Invisible { get => (Flags & 1) != 0; set => Flag(1, value); }
    public bool Hidden { get => (Flags & 2) != 0; set => Flag(2, value); }
    public PdfPage Page => Field.Doc.PageAt(Field.Item.GetPage(I) - 1);

    /// <summary>Left/top from the page's top left corner, in points.</summary>
    public PdfVisualRectangle VisualRectangle
    {
        get
        {
            var r = ip.PdfReader.GetNormalizedRectangle(M.GetAsArray(ip.PdfName.Rect));
            var b = Page?.Box ?? new iTextSharp.text.Rectangle(0, 0, 0, r.Top);
            return new PdfVisualRectangle(r.Left - b.Left, b.Top - r.Top, r.Width, r.Height);
        }
    }

    /// <summary>The size from /DA (0 for automatic size).</summary>
    public PdfFont Font
    {
        get
        {
            var da = (ip.PdfReader.GetPdfObject(M.Get(ip.PdfName.Da)) as ip.PdfString)?.ToUnicodeString();
            var size = da == null ? null : ip.AcroFields.SplitDAelements(da)[ip.AcroFields.DA_SIZE];
            return new PdfFont { Size = size == null ? 0 : Convert.ToDouble(size) };
        }
    }

    PdfAnnotationAppearance normal;
    /// <summary>Setting draws the appearance into /AP /N; null removes /N.</summary>
    public PdfAnnotationAppearance NormalAppearance
    {
        get => normal;
        set
        {
            normal = value;
            var ap = W.GetAsDict(ip.PdfName.Ap);
            if (value == null) { ap?.Remove(ip.PdfName.N); return; }
            var writer = Field.Doc.Stamper.Writer;
            var app = value.Render(writer);
            if (ap == null) Put(ip.PdfName.Ap, ap = new ip.PdfDictionary());
            else if (M.GetAsDict(ip.PdfName.Ap) != ap) M.Put(ip.PdfName.Ap, ap);
            ap.Put(ip.PdfName.N, app.IndirectReference);
            writer.ReleaseTemplate(app);
        }
    }

    public PdfAction MouseUp
    {
        get => Js.GetAA(() => W, ip.PdfName.U);
        set => Js.Bind(value as PdfJavaScriptAction, () => W, ip.PdfName.U, true);
    }

    /// <summary>The on-state of a check box or radio button widget (the /AP /N entry other than Off).</summary>
    internal string State
    {
        get
        {
            var n = W.GetAsDict(ip.PdfName.Ap)?.GetAsDict(ip.PdfName.N);
            var k = n?.Keys.FirstOrDefault(x => !ip.PdfName.Off.Equals(x));
            return k == null ? null : ip.PdfName.DecodeName(k.ToString());
        }
        set
        {
            var old = State;
            if (old == null || value == null || old == value) return;
            ip.PdfName o = new(old), v = new(value);
            foreach (var k in new[] { ip.PdfName.N, ip.PdfName.D })
                if (W.GetAsDict(ip.PdfName.Ap)?.GetAsDict(k) is ip.PdfDictionary s && s.Get(o) is ip.PdfObject x) { s.Remove(o); s.Put(v, x); }
            if (o.Equals(M.GetAsName(ip.PdfName.As))) Put(ip.PdfName.As, v);
            if (o.Equals(Field.Get(ip.PdfName.V))) Field.Put(ip.PdfName.V, v);
        }
    }
}

public class PdfTextBoxWidget : PdfFieldWidget
{
    internal PdfTextBoxWidget(PdfField f, int i) : base(f, i) { }
    /// <summary>From /Q: 0 left, 1 centre, 2 right.</summary>
    public PdfStringHorizontalAlign Align => (PdfStringHorizontalAlign)(M.GetAsNumber(ip.PdfName.Q)?.IntValue ?? 0);
}

public class PdfCheckBoxWidget : PdfFieldWidget
{
    internal PdfCheckBoxWidget(PdfField f, int i) : base(f, i) { }
    public string ExportValue { get => State; set => State = value; }
}

public class PdfRadioButtonWidget : PdfFieldWidget
{
    internal PdfRadioButtonWidget(PdfField f, int i) : base(f, i) { }
    public string ExportValue { get => State; set => State = value; }
}
