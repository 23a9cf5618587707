/*
 * Writes one folder of templates: three PDF forms, each linked by its CONFIGFILES property to an
 * XML config, and an FRM form serialized as XML with its own config and a PDF that the form opens.
 * Each config selects a master row by parameter, names further tables, and maps every field by
 * name to an expression. A config's Tf names must match the field names given to WriteForm, and a
 * PDF's CONFIGFILES value must match its config's file name, or the fill finds no mapping. All
 * files are written in one pass and need nothing but the folder.
 */
using System.Xml.Serialization;
using LorleVel;
using PDF.Parser.Frm.Formfields;
using Tests.Pdf;

namespace Tests.FillPdf;

/// <summary>
/// The template folder FillPdf works on in the tests and runs: Befund.pdf (object; its remark is read back with "Einlesen";
/// the imported logo), Kesselbefund.pdf (object, party, fireplace), Messprotokoll.pdf (object, flue) and the form Anlage.frm
/// (three tabs, a mandatory field, an address book search, buttons opening the party, contact and installations windows,
/// the defects list; Anlage.pdf is its preview).
/// </summary>
public static class FillPdfTemplates
{
  public static void Write(string dir)
  {
    // Created first because every write below goes into it; an existing folder and its files are
    // left in place.
    Directory.CreateDirectory(dir);
    // Only Befund sets READONLY to FALSE; the field names listed after the properties are the ones
    // the Tf entries in Befund.xml fill.
    PdfFixture.WriteForm(Path.Combine(dir, "Befund.pdf"), "Befund",
      new() { ["PARAMS"] = "Objekt", ["CONFIGFILES"] = "Befund.xml;", ["READONLY"] = "FALSE" },
      "OBJEKT", "NAME", "STRASSE", "CO_BRENNSTOFF", "CB_OK", "BEMERKUNG", "BILD_Logo");
    // The master row is the object whose number is the Objekt parameter. OBJEKT is joined by that
    // number and FEUERSTAETTE without a condition, so expressions can use [OBJEKT.SPERSON.NAME1]
    // or [FEUERSTAETTE.BRENNSTOFF]. CB_OK is always 'J', and BEMERKUNG's Reference names
    // OBJEKT.FREITEXT as the column its value belongs to. BILD_Logo loads BILD_Logo.png from the
    // template folder, so that image must exist there.
    PdfFixture.WriteConfig(Path.Combine(dir, "Befund.xml"), "SELECT X.ID, X.NUMMER OBJEKT FROM OBJEKT X WHERE X.NUMMER = @Objekt",
      [("OBJEKT", "X.Nummer = @Objekt"), ("FEUERSTAETTE", null)],
      new Tf("OBJEKT", "Value = [MASTER.OBJEKT];"), new Tf("NAME", "Value = [OBJEKT.SPERSON.NAME1];"),
      new Tf("STRASSE", "Value = [OBJEKT.SADRESSE.STRASSE];"), new Tf("CO_BRENNSTOFF", "Value = [FEUERSTAETTE.BRENNSTOFF];"),
      new Tf("CB_OK", "Value = 'J';"), new Tf("BEMERKUNG", "Value = [OBJEKT.FREITEXT];", "Reference = '[OBJEKT.FREITEXT]';"),
      new Tf("BILD_Logo", "Value = IMAGE('BILD_Logo.png');", Type: "Image"));

    // Three parameters, so this form is filled for one fireplace of an object and its party.
    PdfFixture.WriteForm(Path.Combine(dir, "Kesselbefund.pdf"), "Kesselbefund",
      new() { ["PARAMS"] = "Objekt;Partei;Feuerstaette", ["CONFIGFILES"] = "Kesselbefund.xml;" },
      "OBJEKT", "NAME", "PARTEI", "KESSEL", "CO_BRENNSTOFF");
    // The master row is the fireplace with the given @Id. The LEFT JOIN keeps a fireplace that has
    // no party, and WGSNR, which feeds PARTEI, is then null. Boiler type and fuel come from MASTER
    // itself, not from a joined table.
    PdfFixture.WriteConfig(Path.Combine(dir, "Kesselbefund.xml"),
      "SELECT F.ID, F.OBJEKT, F.BEZEICHNUNG, F.KESSELART, F.BRENNSTOFF, P.WGSNR FROM FEUERSTAETTE F LEFT JOIN PARTEI P ON P.ID = F.PARTEIID WHERE F.ID = @Id",
      [("OBJEKT", "X.Nummer = @Objekt")],
      new Tf("OBJEKT", "Value = [MASTER.OBJEKT];"), new Tf("NAME", "Value = [OBJEKT.SPERSON.NAME1];"), new Tf("PARTEI", "Value = [MASTER.WGSNR];"),
      new Tf("KESSEL", "Value = [MASTER.KESSELART];"), new Tf("CO_BRENNSTOFF", "Value = [MASTER.BRENNSTOFF];"));

    // Filled per flue, with the object and the flue as parameters.
    PdfFixture.WriteForm(Path.Combine(dir, "Messprotokoll.pdf"), "Messprotokoll",
      new() { ["PARAMS"] = "Objekt;Rauchfang", ["CONFIGFILES"] = "Messprotokoll.xml;" }, "OBJEKT", "FANG", "DURCHMESSER");
    // The table list is empty, so every field reads the flue row: FANG from BEZEICHNUNG,
    // DURCHMESSER from DURCHMESSER1.
    PdfFixture.WriteConfig(Path.Combine(dir, "Messprotokoll.xml"),
      "SELECT R.ID, R.OBJEKT, R.BEZEICHNUNG, R.DURCHMESSER1 FROM RAUCHFANG R WHERE R.ID = @Id", [],
      new Tf("OBJEKT", "Value = [MASTER.OBJEKT];"), new Tf("FANG", "Value = [MASTER.BEZEICHNUNG];"), new Tf("DURCHMESSER", "Value = [MASTER.DURCHMESSER1];"));

    // Has no PARAMS of its own; it is the PDF that the form's /OPENPDF property names, and its
    // fields share names with the form's fields.
    PdfFixture.WriteForm(Path.Combine(dir, "Anlage.pdf"), "Anlagenaufnahme",
      new() { ["CONFIGFILES"] = "Anlage.xml;" }, "NAME", "PRUEFER", "BEMERKUNG");
    // The form's property keys start with a slash, unlike the PDFs' property dictionaries; /PARAMS
    // Objekt makes the form need an object, as Befund does.
    var frm = new FormConfig
    {
      Name = "Anlage.frm",
      Properties = Props(("/CONFIGFILES", "Anlage.xml;"), ("/PARAMS", "Objekt"), ("/FORMULARNAME", "Anlagenaufnahme"), ("/OPENPDF", "Anlage.pdf")),
    };
    // Name and FieldName are kept equal on every field, since the config's Tf entries and the
    // fixture's Controls lookup both go by field name.
    var allgemein = new FormTab { Name = "Allgemein", FieldName = "Allgemein", Label = "Allgemein", Visible = true };
    allgemein.Fields.Add(new TextFormField { Name = "NAME", FieldName = "NAME", Label = "Bewohner", Visible = true });
    // The only field marked mandatory.
    allgemein.Fields.Add(new TextFormField { Name = "PRUEFER", FieldName = "PRUEFER", Label = "Prüfer", Mandatory = true, Visible = true });
    allgemein.Fields.Add(new TextFormField { Name = "BEMERKUNG", FieldName = "BEMERKUNG", Label = "Bemerkung", Visible = true, RowCount = 3 });
    // Stores J when checked and N when not, the same letter CB_OK is set to in Befund.
    allgemein.Fields.Add(new CheckBoxFormField { Name = "CB_DICHT", FieldName = "CB_DICHT", Label = "Dicht", ValueChecked = "J", ValueUnchecked = "N", Visible = true });
    var adressen = new FormTab { Name = "Adressen", FieldName = "Adressen", Label = "Adressen", Visible = true };
    // Searchable; its entries come from the PREPARELOOKUP in Anlage.xml, which shows ADRESSBUCH's
    // BEZEICHNUNG and keeps its ID.
    adressen.Fields.Add(new ComboBoxFormField { Name = "INSTALLATEUR", FieldName = "INSTALLATEUR", Label = "Installateur", Searchable = true, Visible = true, FieldTag = "10017" });
    adressen.Fields.Add(new ButtonFormField { Name = "BTN_PARTEI", FieldName = "BTN_PARTEI", Label = "Neue Partei", Visible = true });
    adressen.Fields.Add(new ButtonFormField { Name = "BTN_PERSON", FieldName = "BTN_PERSON", Label = "Neuer Kontakt", Visible = true });
    adressen.Fields.Add(new ButtonFormField { Name = "BTN_ANLAGEN", FieldName = "BTN_ANLAGEN", Label = "Feuerungsanlagen", Visible = true });
    var maengel = new FormTab { Name = "Maengel", FieldName = "Maengel", Label = "Mängel", Visible = true };
    // Two columns, from each row's Nummer and Text properties, titled Nr. and Mangel; the rows
    // come from the MANGEL data source set in Anlage.xml.
    maengel.Fields.Add(new ListBoxFormField
    {
      Name = "MAENGEL", FieldName = "MAENGEL", Label = "Mängel", Visible = true,
      ListFields = [new ListItemProperty { PropName = "Nummer", Title = "Nr." }, new ListItemProperty { PropName = "Text", Title = "Mangel" }],
    });
    frm.Tabs.Add(allgemein);
    frm.Tabs.Add(adressen);
    frm.Tabs.Add(maengel);
    // Serialized through XmlSerializer for FormConfig, and the using block closes the file before
    // any test reads it.
    using (var w = new StreamWriter(Path.Combine(dir, "Anlage.frm")))
      new XmlSerializer(typeof(FormConfig)).Serialize(w, frm);
    // Adds OBJEKT by number and ADRESSBUCH, MANGEL and MANGELINHALT without conditions. The Doc
    // strings chain event$call$ pairs, so INSTALLATEUR prepares its lookup on load and hands
    // itself to HANDLEACTION when picked. BTN_ANLAGEN also passes the object that FIND locates by
    // the master's number.
    PdfFixture.WriteConfig(Path.Combine(dir, "Anlage.xml"),
      "SELECT X.ID, X.NUMMER OBJEKT FROM OBJEKT X WHERE X.NUMMER = @Objekt",
      [("OBJEKT", "X.Nummer = @Objekt"), ("ADRESSBUCH", null), ("MANGEL", null), ("MANGELINHALT", null)],
      new Tf("NAME", "Value = [OBJEKT.SPERSON.NAME1];"),
      // The tester entered in the form is kept for its PDF.
      new Tf("PRUEFER", "Value = PRUEFER;", "Pruefer = SETRECORD('PRUEFER', This.FinalValue);"),
      new Tf("BEMERKUNG", "Value = [OBJEKT.FREITEXT];", "Reference = '[OBJEKT.FREITEXT]';"),
      new Tf("INSTALLATEUR", Doc: "ONLOAD$PREPARELOOKUP([This], ADRESSBUCH, 'BEZEICHNUNG', 'ID')$ONACTION$HANDLEACTION(10019, [This])$"),
      new Tf("BTN_PARTEI", Doc: "ONACTION$HANDLEACTION(10018)$"),
      new Tf("BTN_PERSON", Doc: "ONACTION$HANDLEACTION(10021)$"),
      new Tf("BTN_ANLAGEN", Doc: "ONACTION$HANDLEACTION(10022, FIND('OBJEKT.NUMMER', [MASTER.OBJEKT]))$"),
      new Tf("MAENGEL", "Datasource = MANGEL;", "Reference = '[MANGEL]';", "ONADD$HANDLEACTION(10015)$ONEDIT$HANDLEACTION(10015)$"));
    // A defect added in the list gets its id and the object when it joins the defects table.
    PdfFixture.AddDefaults(Path.Combine(dir, "Anlage.xml"), "MANGEL", "ONADD",
      new Tf("ID", Writeback: "Value = GETNEWID();"), new Tf("OBJEKT", Writeback: "Value = [MASTER.OBJEKT];"));
  }

  /// <summary>
  /// Builds a PropertyList by adding the pairs in the order given.
  /// </summary>
  static PropertyList Props(params (string key, string value)[] items)
  {
    var p = new PropertyList();
    foreach (var (k, v) in items)
      p.Add(k, v);
    return p;
  }
}
