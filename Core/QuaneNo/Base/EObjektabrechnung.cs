/*
 * Holds one billing record for an object as a typed wrapper around a DiObjektabrechnung data item,
 * and derives display text and a gross amount from its fields. Every property reads from and
 * writes to that data item, which is created lazily and shared by the getters, the setters,
 * LoadProperty and the constructor. Setters pass through SetPropValue, while LoadProperty and the
 * constructor write the data item directly. InternalCheckValue adds a year check for the order
 * date and otherwise defers to the base class.
 */
namespace QuaneNo.Base;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;

/// <summary>
/// This class is part of the Entity package: WNEntities.MSSQL.0
/// This file (EObjektabrechnung.cs) was generated from the CodeGenerator tool.
/// The following annotations (//#<name>) will be used by the code generator to create new versions of the file.
/// For the method <name> you can add a postfix e.g. //#AnnotationName+ to insert custom code into the file.
/// The custom code must be written between //#AnnotationName+ and //#AnnotationName-
/// This code will be saved and reinserted into the new generated file.
/// ! Do not remove any annotations !
/// </summary>
public partial class EObjektabrechnung : RecordId
{
    /// <summary>
    /// Backing store for the data item; it stays null until Ditem is first read, which the
    /// constructor already does.
    /// </summary>
    private DiObjektabrechnung ditem;

    //#Module(Code)
    //#Module(CustomCode)
    // Eigenschaftsdefinitionen:

    public string Suchname => $"{Name1} {Vorname} {Titel}".Trim();

    /// <summary>
    /// Trim only strips outer spaces, so an empty middle part leaves a double space, e.g. Titel
    /// "T", Vorname null, Name1 "N" gives "T  N"; Suchname above behaves the same with the order
    /// reversed.
    /// </summary>
    public string Titelname => $"{Titel} {Vorname} {Name1}".Trim();

    /// <summary>
    /// Combines the numeric house number and its text suffix into one string; the setter splits a
    /// string back into those two fields.
    /// </summary>
    public string Hausnr
    {
        // Concatenating a null short? with a string yields just the text part, so Hnr 12 with
        // Hnrtxt "a" gives "12a" and Hnr null with Hnrtxt "a" gives "a".
        get => Ditem.Hnr + Ditem.Hnrtxt;
        // Unlike the getter, which reads Ditem directly, the setter goes through the Hnr and
        // Hnrtxt properties and so through SetPropValue.
        set => SetHausNr(value);
    }

    private void SetHausNr(string value)
    {
        // d is used as the split position between the leading digits and the rest of the string.
        int d = value.GetFirstNotNumber();
        // A split position of 0 means no leading number, so the whole input is kept as text and
        // the number is cleared.
        if (d == 0)
        {
            Hnr = null;
            Hnrtxt = value;
            return;
        }
        // Any exception from parsing or slicing is swallowed, leaving both Hnr and Hnrtxt
        // unchanged, e.g. "99999a" overflows short and changes nothing.
        try
        {
            // If d is 2 for "12a", Hnr becomes 12 and Hnrtxt becomes "a"; Hnr is assigned before
            // Hnrtxt, and the slices cannot fail once the parse has succeeded.
            Hnr = short.Parse(value[..d]);
            Hnrtxt = value[d ..];
        }
        catch
        {
        }
    }

    public string TitelVorname => $"{Titel} {Vorname}".Trim();

    /// <summary>
    /// Uses the combined Hausnr, so a street "S" with house number "12a" gives "S 12a".
    /// </summary>
    public string StrAdresse => $"{Strasse} {Hausnr}".Trim();

    /// <summary>
    /// Unlike the other composites this is not trimmed, so an empty street and house number still
    /// yields a leading ", " before Plz and Ort.
    /// </summary>
    public string Anschrift => $"{StrAdresse}, {Plz} {Ort}";

    /// <summary>
    /// Gross amount as net amount plus tax.
    /// </summary>
    public double? Brutto
    {
        get
        {
            var b = Betrag;
            var u = Ust;
            // Returns null when either part is null; after construction both are 0, so a new
            // record yields 0, and Betrag 100 with Ust 20 yields 120.
            return b == null || u == null ? null : b.GetValueOrDefault() + u.GetValueOrDefault();
        }
    }

    /// <summary>
    /// Creates the data item on first access through CreateDataItem; the as cast yields null if an
    /// override returns a different type.
    /// </summary>
    public DiObjektabrechnung Ditem => ditem ?? (ditem = CreateDataItem() as DiObjektabrechnung);
    protected override DiBase CreateDataItem()
    {
        return new DiObjektabrechnung();
    }
    /// <summary>
    /// Returns the data item as the requested type, or null if it is not of that type.
    /// </summary>
    public override T GetData<T>()
    {
        return Ditem as T;
    }

    /// <summary>
    /// The record id is stored in the data item, so the base class reads and writes the id through
    /// it.
    /// </summary>
    protected override int? IdGetter()
    {
        return Ditem.Id;
    }

    protected override void IdSetter(int? value)
    {
        Ditem.Id = value;
    }
    /// <summary>
    /// Defaults are written to the data item directly, not through the property setters, so they
    /// bypass SetPropValue.
    /// </summary>
    public EObjektabrechnung()
    {
		Ditem.Objekt = null;
		Ditem.Rechnung = 0;
		Ditem.Betrag = 0;
		Ditem.Ust = 0;
		Ditem.Staat = null;
        //#InitModule()
    }
    //#Module(Init)
    //#Module(Properties)

    public string Objekt { get => Ditem.Objekt; set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }

    public int? Rechnung { get => Ditem.Rechnung; set => Ditem.Rechnung = SetPropValue("Rechnung", Ditem.Rechnung, value, true); }

    public double? Betrag { get => Ditem.Betrag; set => Ditem.Betrag = SetPropValue("Betrag", Ditem.Betrag, value, true); }

    public double? Ust { get => Ditem.Ust; set => Ditem.Ust = SetPropValue("Ust", Ditem.Ust, value, true); }

    public string Arbeitsgruppe { get => Ditem.Arbeitsgruppe; set => Ditem.Arbeitsgruppe = SetPropValue("Arbeitsgruppe", Ditem.Arbeitsgruppe, value, true); }

    public string Anrede { get => Ditem.Anrede; set => Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value, true); }

    public string Titel { get => Ditem.Titel; set => Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value, true); }

    public string Vorname { get => Ditem.Vorname; set => Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value, true); }

    public string Name1 { get => Ditem.Name1; set => Ditem.Name1 = SetPropValue("Name1", Ditem.Name1, value, true); }

    public string Name2 { get => Ditem.Name2; set => Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value, true); }

    public string Name3 { get => Ditem.Name3; set => Ditem.Name3 = SetPropValue("Name3", Ditem.Name3, value, true); }

    public string Strasse { get => Ditem.Strasse; set => Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value, true); }

    public short? Hnr { get => Ditem.Hnr; set => Ditem.Hnr = SetPropValue("Hnr", Ditem.Hnr, value, true); }

    public string Hnrtxt { get => Ditem.Hnrtxt; set => Ditem.Hnrtxt = SetPropValue("Hnrtxt", Ditem.Hnrtxt, value, true); }

    public string Plz { get => Ditem.Plz; set => Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value, true); }

    public string Ort { get => Ditem.Ort; set => Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value, true); }

    public string Staat { get => Ditem.Staat; set => Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value, true); }

    public int? Lastchangeid { get => Ditem.Lastchangeid; set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }

    public DateTime? Bestelldatum { get => Ditem.Bestelldatum; set => Ditem.Bestelldatum = SetPropValue("Bestelldatum", Ditem.Bestelldatum, value, true); }

    public string Bestellung1 { get => Ditem.Bestellung1; set => Ditem.Bestellung1 = SetPropValue("Bestellung1", Ditem.Bestellung1, value, true); }

    public string Bestellung2 { get => Ditem.Bestellung2; set => Ditem.Bestellung2 = SetPropValue("Bestellung2", Ditem.Bestellung2, value, true); }

    public string Bestellung3 { get => Ditem.Bestellung3; set => Ditem.Bestellung3 = SetPropValue("Bestellung3", Ditem.Bestellung3, value, true); }

    public string Bestellung4 { get => Ditem.Bestellung4; set => Ditem.Bestellung4 = SetPropValue("Bestellung4", Ditem.Bestellung4, value, true); }
    /// <summary>
    /// Maps one reader column onto the matching data item field by its upper-case name and returns
    /// true when handled; names not listed here go to the base class.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        // The cases compare against upper-case column names, so CheckPrefix must produce that form
        // for a match.
        switch (CheckPrefix(propName))
        {
            case "OBJEKT": // string
                Ditem.Objekt = reader.ReadStringValue(index);
                return true;
            case "RECHNUNG": // int
                Ditem.Rechnung = reader.ReadIntValue(index);
                return true;
            case "BETRAG": // double
                Ditem.Betrag = reader.ReadDoubleValue(index);
                return true;
            case "UST": // double
                Ditem.Ust = reader.ReadDoubleValue(index);
                return true;
            case "ARBEITSGRUPPE": // string
                Ditem.Arbeitsgruppe = reader.ReadStringValue(index);
                return true;
            case "ANREDE": // string
                Ditem.Anrede = reader.ReadStringValue(index);
                return true;
            case "TITEL": // string
                Ditem.Titel = reader.ReadStringValue(index);
                return true;
            case "VORNAME": // string
                Ditem.Vorname = reader.ReadStringValue(index);
                return true;
            case "NAME1": // string
                Ditem.Name1 = reader.ReadStringValue(index);
                return true;
            case "NAME2": // string
                Ditem.Name2 = reader.ReadStringValue(index);
                return true;
            case "NAME3": // string
                Ditem.Name3 = reader.ReadStringValue(index);
                return true;
            case "STRASSE": // string
                Ditem.Strasse = reader.ReadStringValue(index);
                return true;
            case "HNR": // short
                Ditem.Hnr = reader.ReadShortValue(index);
                return true;
            case "HNRTXT": // string
                Ditem.Hnrtxt = reader.ReadStringValue(index);
                return true;
            case "PLZ": // string
                Ditem.Plz = reader.ReadStringValue(index);
                return true;
            case "ORT": // string
                Ditem.Ort = reader.ReadStringValue(index);
                return true;
            case "STAAT": // string
                Ditem.Staat = reader.ReadStringValue(index);
                return true;
            case "LASTCHANGEID": // int
                Ditem.Lastchangeid = reader.ReadIntValue(index);
                return true;
            case "BESTELLDATUM": // datetime
                // The order date uses TryGetDateTime instead of a Read…Value helper.
                Ditem.Bestelldatum = reader.TryGetDateTime(index);
                return true;
            case "BESTELLUNG1": // string
                Ditem.Bestellung1 = reader.ReadStringValue(index);
                return true;
            case "BESTELLUNG2": // string
                Ditem.Bestellung2 = reader.ReadStringValue(index);
                return true;
            case "BESTELLUNG3": // string
                Ditem.Bestellung3 = reader.ReadStringValue(index);
                return true;
            case "BESTELLUNG4": // string
                Ditem.Bestellung4 = reader.ReadStringValue(index);
                return true;
        }
        // Columns not named above, such as the id, are left to the base class.
        return base.LoadProperty(reader, propName, index);
    }
    /// <summary>
    /// Returns whether a value may be stored in the named property: null is always accepted, the
    /// order date must be from 1940 or later, and everything else defers to the base check.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
        try
        {
            if (value == null)
            {
                return true;
            }
            // Upper-casing the name makes the match case-insensitive, e.g. "Bestelldatum" matches
            // "BESTELLDATUM".
            switch (paramName.ToUpper())
            {
                case "BESTELLDATUM":
                    // A value that Convert.ToDateTime cannot handle throws and is turned into
                    // false by the catch below.
                    return Convert.ToDateTime(value).Year >= 1940;
                default:
                    return base.InternalCheckValue(value, paramName);
            }
        }
        catch (Exception)
        {
            // Any exception, including from a null paramName or from the base check, counts as an
            // invalid value.
            return false;
        }
    }
    //#End Module(Properties)
}
//#EndFile
