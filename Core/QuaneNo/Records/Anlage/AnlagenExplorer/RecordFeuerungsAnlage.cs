/*
 * Holds one flat explorer row that can describe a party, a flue or a fireplace. It is either read
 * column by column from a data reader or copied from an explorer node. The node constructor tests
 * the node's interface to choose which group of fields to fill, and it records the node's ExpTyp.
 * Public setters go through SetPropValue, while LoadProperty and one constructor assignment write
 * the backing fields directly. NewFangNr and NewFeuerNr are plain properties seeded with the
 * current designation, so a renamed number can be held apart from the loaded one.
 */
using System.Data;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.AnlagenExplorer
{
  public class RecordFeuerungsAnlage : RecordId
  {
    private string? objekt;
    private string? fangNr;
    private string? fangName;
    private string? feuerNr;
    private string? feuerName;
    private string? brennstoffart;
    private string? w_Lage;
    private float? nennleistungMax;
    private string? fangSystem;
    private string? fangType;
    private string? anschluss;
    private int? lfdNr;
    private string? stiege;
    private string? geschoss;
    private string? wgsNr;
    private string? titel;
    private string? vorname;
    private string? name1;
    /// <summary>
    /// A non-nullable bool, so it reads false until a value is loaded or set.
    /// </summary>
    private bool altanlage;
    private short? fTyp;
    private int? fangId;
    private int? feuerId;
    private int? parteiId;
    private int? personId;
    private string? kesselhersteller;
    private short? w_baujahr;
    private string? w_type;

    /// <summary>
    /// Used for rows read through LoadProperty, and ExpTyp then keeps its default, Feuerstaette.
    /// </summary>
    public RecordFeuerungsAnlage()
    {
    }
    /// <summary>
    /// Copies the node's Id and Objekt in every case, then fills one group of fields. A node that
    /// matches none of the three shapes below gets only those two values, and ExpTyp stays
    /// Feuerstaette.
    /// </summary>
    public RecordFeuerungsAnlage(IExpRec record)
    {
      Id = record.Id;
      Objekt = record.Objekt;
      // IExpFeuer is tested first because it also implements IExpFangFeuer. With the order
      // swapped, a fireplace would land in the flue branch and lose its fuel and flue number.
      if (record is IExpFeuer feu)
      {
        FeuerId = feu.Id;
        FeuerNr = feu.Bezeichnung;
        FeuerName = feu.Typbezeichnung;
        NewFeuerNr = feu.Bezeichnung;
        // Writes the backing field directly rather than calling the FangNr setter, so this
        // assignment does not pass through SetPropValue.
        fangNr = feu.Rauchfang;
        Altanlage = feu.Alt;
        Brennstoffart = feu.Brennstoffart;
        ParteiId = feu.Parteiid;
        ExpTyp = feu.ExpTyp;
        return;
      }
      // Reached for flues and any other IExpFangFeuer that is not a fireplace. FeuerNr and
      // FeuerName are cleared so that a flue row carries no fireplace data.
      if (record is IExpFangFeuer fang)
      {
        FangId = fang.Id;
        FeuerNr = null;
        FeuerName = null;
        FangNr = fang.Bezeichnung;
        NewFangNr = fang.Bezeichnung;
        FangName = fang.Typbezeichnung;
        ParteiId = fang.Parteiid;
        ExpTyp = fang.ExpTyp;
        // Only IExpFang nodes supply a type code, and other IExpFangFeuer nodes leave FTyp null.
        if (fang is IExpFang ext)
        {
          FTyp = ext.Ftyp;
        }
      }
      else if (record is ExpPartei p)
      {
        // This branch runs only when the node is not an IExpFangFeuer. The party's own Id goes
        // into ParteiId as well as into Id.
        PersonId = p.PersonId;
        ParteiId = p.Id;
        Vorname = p.Vorname;
        Name1 = p.Name1;
        Titel = p.Titel;
        LfdNr = p.Lfdnr;
        Geschoss = p.Geschoss;
        Stiege = p.Stiege;
        WgsNr = p.Wgsnr;
        ExpTyp = p.ExpTyp;
      }
    }
    /// <summary>
    /// Set only by the node constructor, and the private setter keeps it unchanged afterwards.
    /// </summary>
    public ExpTyp ExpTyp { get; private set; }

    /// <summary>
    /// Neither property goes through SetPropValue or is read by LoadProperty; the node constructor
    /// seeds each with the current number.
    /// </summary>
    public string? NewFangNr { get; set; }
    public string? NewFeuerNr { get; set; }
    public int? PersonId
    {
      get { return personId; }
      set { personId = SetPropValue(nameof(PersonId), personId, value, true); }
    }
    public int? ParteiId
    {
      get { return parteiId; }
      set { parteiId = SetPropValue(nameof(ParteiId), parteiId, value, true); }
    }
    public int? FangId
    {
      get { return fangId; }
      set { fangId = SetPropValue(nameof(FangId), fangId, value, true); }
    }
    public int? FeuerId
    {
      get { return feuerId; }
      set { feuerId = SetPropValue(nameof(FeuerId), feuerId, value, true); }
    }
    public short? FTyp
    {
      get { return fTyp; }
      set { fTyp = SetPropValue(nameof(FTyp), fTyp, value, true); }
    }
    public bool Altanlage
    {
      get { return altanlage; }
      set { altanlage = SetPropValue(nameof(Altanlage), altanlage, value, true); }
    }

    public string? Objekt
    {
      get { return objekt; }
      set { objekt = SetPropValue(nameof(Objekt), objekt, value, true); }
    }
    public string? FangNr
    {
      get { return fangNr; }
      set { fangNr = SetPropValue(nameof(FangNr), fangNr, value, true); }
    }
    public string? FangName
    {
      get { return fangName; }
      set { fangName = SetPropValue(nameof(FangName), fangName, value, true); }
    }
    public string? FeuerNr
    {
      get { return feuerNr; }
      set { feuerNr = SetPropValue(nameof(FeuerNr), feuerNr, value, true); }
    }
    public string? FeuerName
    {
      get { return feuerName; }
      set { feuerName = SetPropValue(nameof(FeuerName), feuerName, value, true); }
    }
    public string? Brennstoffart
    {
      get { return brennstoffart; }
      set { brennstoffart = SetPropValue(nameof(Brennstoffart), brennstoffart, value, true); }
    }
    public string? W_Lage
    {
      get { return w_Lage; }
      set { w_Lage = SetPropValue(nameof(W_Lage), w_Lage, value, true); }
    }
    public float? NennleistungMax
    {
      get { return nennleistungMax; }
      // Passes "Nennleistung_Max" instead of nameof, which matches, apart from case, the column
      // that LoadProperty reads.
      set { nennleistungMax = SetPropValue("Nennleistung_Max", nennleistungMax, value, true); }
    }
    public string? FangSystem
    {
      get { return fangSystem; }
      set { fangSystem = SetPropValue(nameof(FangSystem), fangSystem, value, true); }
    }
    public string? FangType
    {
      get { return fangType; }
      // Passes "Fangtype" instead of nameof, which matches, apart from case, the FANGTYPE column.
      set { fangType = SetPropValue("Fangtype", fangType, value, true); }
    }
    public string? Anschluss
    {
      get { return anschluss; }
      set { anschluss = SetPropValue(nameof(Anschluss), anschluss, value, true); }
    }
    public int? LfdNr
    {
      get { return lfdNr; }
      set { lfdNr = SetPropValue(nameof(LfdNr), lfdNr, value, true); }
    }

    public string? Stiege
    {
      get { return stiege; }
      set { stiege = SetPropValue(nameof(Stiege), stiege, value, true); }
    }
    public string? Geschoss
    {
      get { return geschoss; }
      set { geschoss = SetPropValue(nameof(Geschoss), geschoss, value, true); }
    }
    public string? WgsNr
    {
      get { return wgsNr; }
      set { wgsNr = SetPropValue(nameof(WgsNr), wgsNr, value, true); }
    }
    public string? Titel
    {
      get { return titel; }
      set { titel = SetPropValue(nameof(Titel), titel, value, true); }
    }
    public string? Vorname
    {
      get { return vorname; }
      set { vorname = SetPropValue(nameof(Vorname), vorname, value, true); }
    }
    public string? Name1
    {
      get { return name1; }
      set { name1 = SetPropValue(nameof(Name1), name1, value, true); }
    }
    public string? Kesselhersteller
    {
      get => kesselhersteller;
      set => kesselhersteller = SetPropValue(nameof(Kesselhersteller), kesselhersteller, value, true);
    }

    public string? W_Type
    {
      get { return w_type; }
      set { w_type = SetPropValue(nameof(W_Type), w_type, value, true); }
    }
    public short? W_Baujahr
    {
      get => w_baujahr;
      set => w_baujahr = SetPropValue(nameof(W_Baujahr), w_baujahr, value, true);
    }
    /// <summary>
    /// Maps to bit 0 of FTyp. A null FTyp reads as false, because null &amp; 1 is null and null ==
    /// 1 is false. Setting first turns null into 0, then sets or clears only that bit: 6 set true
    /// gives 7, 7 set false gives 6, and null set false gives 0. Every write goes through the FTyp
    /// setter, so starting from null causes two SetPropValue calls.
    /// </summary>
    public bool IstAbgasleitung
    {
      get { return (FTyp & 1) == 1; }
      set
      {
        if (FTyp == null)
          FTyp = 0;
        if (value)
          FTyp |= 1;
        else
          FTyp &= ~1;
      }
    }
    /// <summary>
    /// Compares the column name exactly against upper-case labels and writes the backing fields
    /// directly, bypassing the setters. Handled columns return true. Any other name, including a
    /// differently cased one, is passed to the base class, and its result is returned.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (propName)
      {
        // Objekt-Eigenschaften
        case "OBJEKT":
          objekt = reader.ReadStringValue(index);
          break;
        // Partei-Eigenschaften
        case "PARTEIID":
          parteiId = reader.ReadIntValue(index);
          break;
        case "PERSONID":
          personId = reader.ReadIntValue(index);
          break;
        // Fang-Eigenschaften
        case "FANGNR":
          fangNr = reader.ReadStringValue(index);
          break;
        case "FANGID":
          fangId = reader.ReadIntValue(index);
          break;
        case "FANGNAME":
          fangName = reader.ReadStringValue(index);
          break;
        // Feuer-Eigenschaften
        case "FEUERNR":
          feuerNr = reader.ReadStringValue(index);
          break;
        case "FEUERID":
          feuerId = reader.ReadIntValue(index);
          break;
        case "FEUERNAME":
          feuerName = reader.ReadStringValue(index);
          break;
        case "ALTANLAGE":
          altanlage = reader.ReadBoolValue(index);
          break;
        case "FTYP":
          fTyp = reader.ReadShortValue(index);
          break;
        case "BRENNSTOFFART":
          brennstoffart = reader.ReadStringValue(index);
          break;
        case "W_LAGE":
          w_Lage = reader.ReadStringValue(index);
          break;
        case "NENNLEISTUNG_MAX":
          nennleistungMax = reader.ReadFloatValue(index);
          break;
        case "FANGSYSTEM":
          fangSystem = reader.ReadStringValue(index);
          break;
        case "FANGTYPE":
          fangType = reader.ReadStringValue(index);
          break;
        case "ANSCHLUSS":
          anschluss = reader.ReadStringValue(index);
          break;
        // Adress-Eigenschaften
        case "LFDNR":
          lfdNr = reader.ReadIntValue(index);
          break;
        case "STIEGE":
          stiege = reader.ReadStringValue(index);
          break;
        case "GESCHOSS":
          geschoss = reader.ReadStringValue(index);
          break;
        case "WGSNR":
          wgsNr = reader.ReadStringValue(index);
          break;
        case "TITEL":
          titel = reader.ReadStringValue(index);
          break;
        case "VORNAME":
          vorname = reader.ReadStringValue(index);
          break;
        case "NAME1":
          name1 = reader.ReadStringValue(index);
          break;
        // Kesseldaten
        case "KESSELHERSTELLER":
          kesselhersteller = reader.ReadStringValue(index);
          break;
        case "W_BAUJAHR":
          w_baujahr = reader.ReadShortValue(index);
          break;
        case "W_TYPE":
          w_type = reader.ReadStringValue(index);
          break;


        default:
          return base.LoadProperty(reader, propName, index);
      }
      return true;
    }
  }
}
