/*
 * Holds one party record of an object as a typed wrapper around a DiPartei data item, and builds a
 * combined location label from staircase, floor and unit number. Every property uses that lazily
 * created data item, which the getters, the setters, LoadProperty and the constructor all share.
 * Setters pass through SetPropValue, while LoadProperty and the constructor write the data item
 * directly; Sortwgsnr has no setter and is filled only by LoadProperty. InternalCheckValue adds a
 * year check for the processing date.
 */
namespace QuaneNo.Base;

using System;
using System.Data;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;

/// <summary>
/// This class is part of the Entity package: WNEntities.MSSQL.0
/// This file (EPartei.cs) was generated from the CodeGenerator tool.
/// The following annotations (//#<name>) will be used by the code generator to create new versions of the file.
/// For the method <name> you can add a postfix e.g. //#AnnotationName+ to insert custom code into the file.
/// The custom code must be written between //#AnnotationName+ and //#AnnotationName-
/// This code will be saved and reinserted into the new generated file.
/// ! Do not remove any annotations !
/// </summary>
public partial class EPartei : RecordId, IPartei
{
    /// <summary>
    /// Backing store for the data item; it stays null until Ditem is first read, which the
    /// constructor already does.
    /// </summary>
    private DiPartei ditem;

	/// <summary>
	/// Joins staircase, floor and unit number with "/", skipping the staircase, or the whole
	/// prefix, when it is empty.
	/// </summary>
	public string StiegeGeschossTuer
	{
		get
		{
            // Only an empty Stiege is skipped, so Stiege "2" with a null Geschoss gives "2/".
            var etage = string.IsNullOrEmpty(Stiege) ? Geschoss : Stiege + "/" + Geschoss;

			// Examples: Stiege "2", Geschoss "3", Wgsnr "5" gives "2/3/5"; empty Stiege gives
			// "3/5"; empty Stiege and Geschoss gives "5"; Stiege "2" with null Geschoss gives
			// "2//5".
			return (string.IsNullOrEmpty(etage) ? Wgsnr : etage + "/" + Wgsnr);
		}
	}
    /// <summary>
    /// Returns the staircase, floor and unit label; subclasses may override it.
    /// </summary>
    public virtual string GetChangeInfo() { return StiegeGeschossTuer; }
    /// <summary>
    /// Creates the data item on first access through CreateDataItem; the as cast yields null if an
    /// override returns a different type.
    /// </summary>
    public DiPartei Ditem => ditem ?? (ditem = CreateDataItem() as DiPartei);
    protected override DiBase CreateDataItem()
    {
        return new DiPartei();
    }
    public override T GetData<T>()
    {
        return Ditem as T;
    }

    protected override int? IdGetter()
    {
        return Ditem.Id;
    }

    protected override void IdSetter(int? value)
    {
        Ditem.Id = value;
    }
    /// <summary>
    /// Defaults are written to the data item directly, bypassing SetPropValue; the two flags start
    /// as false.
    /// </summary>
    public EPartei()
    {
		Ditem.Objekt = null;
		Ditem.Wgsnr = null;
		Ditem.Kehrkarte = false;
		Ditem.Parteinameaufrechnung = false;
        //#InitModule()
    }
    //#Module(Init)
    //#Module(Properties)

    public string Objekt { get => Ditem.Objekt; set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }

    public string Wgsnr { get => Ditem.Wgsnr; set => Ditem.Wgsnr = SetPropValue("Wgsnr", Ditem.Wgsnr, value, true); }

    public int? Person { get => Ditem.Person; set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true); }

    public string Kunde { get => Ditem.Kunde; set => Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true); }

    public string Stiege { get => Ditem.Stiege; set => Ditem.Stiege = SetPropValue("Stiege", Ditem.Stiege, value, true); }

    public string Geschoss { get => Ditem.Geschoss; set => Ditem.Geschoss = SetPropValue("Geschoss", Ditem.Geschoss, value, true); }

    /// <summary>
    /// Read-only here, so the value can only come from the reader through LoadProperty.
    /// </summary>
    public string Sortwgsnr => Ditem.Sortwgsnr;

    public string Outlookid { get => Ditem.Outlookid; set => Ditem.Outlookid = SetPropValue("Outlookid", Ditem.Outlookid, value, true); }

    public short? Lfdnr { get => Ditem.Lfdnr; set => Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value, true); }

    public bool Kehrkarte { get => Ditem.Kehrkarte; set => Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value, true); }

    public int? Lastchangeid { get => Ditem.Lastchangeid; set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }

    public string Objekttyp { get => Ditem.Objekttyp; set => Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value, true); }

    public string Freitext { get => Ditem.Freitext; set => Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value, true); }

    public int? Gwz1 { get => Ditem.Gwz1; set => Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value, true); }

    public int? Gwz2 { get => Ditem.Gwz2; set => Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value, true); }

    public int? Gwz3 { get => Ditem.Gwz3; set => Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value, true); }

    public bool Parteinameaufrechnung { get => Ditem.Parteinameaufrechnung; set => Ditem.Parteinameaufrechnung = SetPropValue("Parteinameaufrechnung", Ditem.Parteinameaufrechnung, value, true); }

    public DateTime? Bearbeitungdatum { get => Ditem.Bearbeitungdatum; set => Ditem.Bearbeitungdatum = SetPropValue("Bearbeitungdatum", Ditem.Bearbeitungdatum, value, true); }

    public string Bearbeitungkz { get => Ditem.Bearbeitungkz; set => Ditem.Bearbeitungkz = SetPropValue("Bearbeitungkz", Ditem.Bearbeitungkz, value, true); }
    /// <summary>
    /// Maps one reader column onto the matching data item field by its upper-case name and returns
    /// true when handled; unknown names go to the base class.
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
            case "WGSNR": // string
                Ditem.Wgsnr = reader.ReadStringValue(index);
                return true;
            case "PERSON": // int
                Ditem.Person = reader.ReadIntValue(index);
                return true;
            case "KUNDE": // string
                Ditem.Kunde = reader.ReadStringValue(index);
                return true;
            case "STIEGE": // string
                Ditem.Stiege = reader.ReadStringValue(index);
                return true;
            case "GESCHOSS": // string
                Ditem.Geschoss = reader.ReadStringValue(index);
                return true;
            case "SORTWGSNR": // string
                // This is the only place where Sortwgsnr is assigned in this class.
                Ditem.Sortwgsnr = reader.ReadStringValue(index);
                return true;
            case "OUTLOOKID": // string
                Ditem.Outlookid = reader.ReadStringValue(index);
                return true;
            case "LFDNR": // short
                Ditem.Lfdnr = reader.ReadShortValue(index);
                return true;
            case "KEHRKARTE": // bool
                // Both flag columns are read with ReadBoolValue, matching the non-nullable bool
                // fields.
                Ditem.Kehrkarte = reader.ReadBoolValue(index);
                return true;
            case "LASTCHANGEID": // int
                Ditem.Lastchangeid = reader.ReadIntValue(index);
                return true;
            case "OBJEKTTYP": // string
                Ditem.Objekttyp = reader.ReadStringValue(index);
                return true;
            case "FREITEXT": // string
                Ditem.Freitext = reader.ReadStringValue(index);
                return true;
            case "GWZ1": // int
                Ditem.Gwz1 = reader.ReadIntValue(index);
                return true;
            case "GWZ2": // int
                Ditem.Gwz2 = reader.ReadIntValue(index);
                return true;
            case "GWZ3": // int
                Ditem.Gwz3 = reader.ReadIntValue(index);
                return true;
            case "PARTEINAMEAUFRECHNUNG": // bool
                Ditem.Parteinameaufrechnung = reader.ReadBoolValue(index);
                return true;
            case "BEARBEITUNGDATUM": // datetime
                Ditem.Bearbeitungdatum = reader.TryGetDateTime(index);
                return true;
            case "BEARBEITUNGKZ": // string
                Ditem.Bearbeitungkz = reader.ReadStringValue(index);
                return true;
        }
        // Columns not named above, such as the id, are left to the base class.
        return base.LoadProperty(reader, propName, index);
    }
    /// <summary>
    /// Returns whether a value may be stored in the named property: null is always accepted, the
    /// processing date must be from 1940 or later, and everything else defers to the base check.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
        try
        {
            if (value == null)
            {
                return true;
            }
            // Upper-casing the name makes the match case-insensitive; a null paramName throws here
            // and ends in the catch.
            switch (paramName.ToUpper())
            {
                case "BEARBEITUNGDATUM":
                    // A date in 1939 returns false and one in 1940 returns true; a value that
                    // cannot be converted throws and ends in the catch.
                    return Convert.ToDateTime(value).Year >= 1940;
                default:
                    return base.InternalCheckValue(value, paramName);
            }
        }
        catch (Exception)
        {
            // Any exception, including one from the base check, counts as an invalid value.
            return false;
        }
    }
    //#End Module(Properties)
}
//#EndFile
