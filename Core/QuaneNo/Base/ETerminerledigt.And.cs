/*
 * Keeps every stored column of the record in one lazily created DiTerminerledigt item, and exposes
 * each column as a property that reads from that item and writes through SetPropValue.
 * LoadProperty fills the item straight from a data reader row. It matches the value CheckPrefix
 * returns for the column name against upper-case names and hands unknown columns to the base
 * class. InternalCheckValue adds rules for DATUM, JAHR and LOCKED before deferring to the base. Id
 * also lives on the item, so all column state, the key included, sits in one object.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

// ReSharper disable once CheckNamespace
namespace QuaneNo.Base;

public partial class ETerminerledigt
{
    /// <summary>
    /// Supplies the item that the Ditem getter creates on first access; the getter casts the result
    /// with as, so it must return a DiTerminerledigt.
    /// </summary>
    protected override DiBase CreateDataItem()
    {
        return new DiTerminerledigt();
    }

    /// <summary>
    /// Returns the cached item itself rather than a new object; if T is not a type the item
    /// converts to by reference, the as cast yields null.
    /// </summary>
    public override T GetData<T>()
    {
        return Ditem as T;
    }

    /// <summary>
    /// The key is read from and written to the data item, so Id and the other columns share one
    /// object and Erledigtid in the other part of the class aliases the same value.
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
    /// These writes go straight to Ditem and bypass SetPropValue; the first of them triggers the
    /// lazy creation of the item through CreateDataItem. Jahr starts at 0, a value
    /// InternalCheckValue rejects for JAHR, which accepts only 1800 to 2200.
    /// </summary>
    public ETerminerledigt()
    {
        Ditem.Objekt = null;
        Ditem.Datum = null;
        Ditem.Jahr = 0;
        Ditem.Termintyp = 0;
    }

    #region Feldeigenschaften

    /// <summary>
    /// Each property below reads straight from Ditem and on set stores whatever SetPropValue
    /// returns for the name, old value and new value, so when that call returns the old value the
    /// field stays as it was.
    /// </summary>
    public string Objekt
    {
        get => Ditem.Objekt;
        set => Ditem.Objekt = SetPropValue(nameof(Objekt), Ditem.Objekt, value);
    }

    public DateTime? Datum
    {
        get => Ditem.Datum;
        set => Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value);
    }

    public short? Jahr
    {
        get => Ditem.Jahr;
        set => Ditem.Jahr = SetPropValue(nameof(Jahr), Ditem.Jahr, value);
    }

    public string Mitarbeiter
    {
        get => Ditem.Mitarbeiter;
        set => Ditem.Mitarbeiter = SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value);
    }

    public short? Zeit
    {
        get => Ditem.Zeit;
        set => Ditem.Zeit = SetPropValue(nameof(Zeit), Ditem.Zeit, value);
    }

    public short? Termintyp
    {
        get => Ditem.Termintyp;
        set => Ditem.Termintyp = SetPropValue(nameof(Termintyp), Ditem.Termintyp, value);
    }

    public int? Statusid
    {
        get => Ditem.Statusid;
        set => Ditem.Statusid = SetPropValue(nameof(Statusid), Ditem.Statusid, value);
    }

    public short? Monat
    {
        get => Ditem.Monat;
        set => Ditem.Monat = SetPropValue(nameof(Monat), Ditem.Monat, value);
    }

    public int? Lastchangeid
    {
        get => Ditem.Lastchangeid;
        set => Ditem.Lastchangeid = SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value);
    }

    public byte[] Unterschrift
    {
        get => Ditem.Unterschrift;
        set => Ditem.Unterschrift = SetPropValue(nameof(Unterschrift), Ditem.Unterschrift, value);
    }

    public string Bemerkung
    {
        get => Ditem.Bemerkung;
        set => Ditem.Bemerkung = SetPropValue(nameof(Bemerkung), Ditem.Bemerkung, value);
    }

    public int? Referenzid
    {
        get => Ditem.Referenzid;
        set => Ditem.Referenzid = SetPropValue(nameof(Referenzid), Ditem.Referenzid, value);
    }

    /// <summary>
    /// Although typed as string, Locked is checked in InternalCheckValue so that a bool passes and
    /// any other value must be J, N or X.
    /// </summary>
    public string Locked
    {
        get => Ditem.Locked;
        set => Ditem.Locked = SetPropValue(nameof(Locked), Ditem.Locked, value);
    }

    public string Utext
    {
        get => Ditem.Utext;
        set => Ditem.Utext = SetPropValue(nameof(Utext), Ditem.Utext, value);
    }

    public int? Aufgabenid
    {
        get => Ditem.Aufgabenid;
        set => Ditem.Aufgabenid = SetPropValue(nameof(Aufgabenid), Ditem.Aufgabenid, value);
    }

    public int? Parteiid
    {
        get => Ditem.Parteiid;
        set => Ditem.Parteiid = SetPropValue(nameof(Parteiid), Ditem.Parteiid, value);
    }

    public string Stringfeld
    {
        get => Ditem.Stringfeld;
        set => Ditem.Stringfeld = SetPropValue(nameof(Stringfeld), Ditem.Stringfeld, value);
    }

    public string Bezeichnung
    {
        get => Ditem.Bezeichnung;
        set => Ditem.Bezeichnung = SetPropValue(nameof(Bezeichnung), Ditem.Bezeichnung, value);
    }

    public string Ztext
    {
        get => Ditem.Ztext;
        set => Ditem.Ztext = SetPropValue(nameof(Ztext), Ditem.Ztext, value);
    }

    public int? Rechid
    {
        get => Ditem.Rechid;
        set => Ditem.Rechid = SetPropValue(nameof(Rechid), Ditem.Rechid, value);
    }

    public string Rechstat
    {
        get => Ditem.Rechstat;
        set => Ditem.Rechstat = SetPropValue(nameof(Rechstat), Ditem.Rechstat, value);
    }

    public short? Archivid
    {
        get => Ditem.Archivid;
        set => Ditem.Archivid = SetPropValue(nameof(Archivid), Ditem.Archivid, value);
    }

    public int? Pdfid
    {
        get => Ditem.Pdfid;
        set => Ditem.Pdfid = SetPropValue(nameof(Pdfid), Ditem.Pdfid, value);
    }

    public byte[] Unterschrift2
    {
        get => Ditem.Unterschrift2;
        set => Ditem.Unterschrift2 = SetPropValue(nameof(Unterschrift2), Ditem.Unterschrift2, value);
    }

    public byte[] Unterschrift3
    {
        get => Ditem.Unterschrift3;
        set => Ditem.Unterschrift3 = SetPropValue(nameof(Unterschrift3), Ditem.Unterschrift3, value);
    }

    /// <summary>
    /// Longitude and Latitude have no rule of their own in InternalCheckValue, so any double passes
    /// unless the base check rejects it.
    /// </summary>
    public double? Longitude
    {
        get => Ditem.Longitude;
        set => Ditem.Longitude = SetPropValue(nameof(Longitude), Ditem.Longitude, value);
    }

    public double? Latitude
    {
        get => Ditem.Latitude;
        set => Ditem.Latitude = SetPropValue(nameof(Latitude), Ditem.Latitude, value);
    }

    public short? Beginzeit
    {
        get => Ditem.Beginzeit;
        set => Ditem.Beginzeit = SetPropValue(nameof(Beginzeit), Ditem.Beginzeit, value);
    }

    public short? Endzeit
    {
        get => Ditem.Endzeit;
        set => Ditem.Endzeit = SetPropValue(nameof(Endzeit), Ditem.Endzeit, value);
    }

    public string Info
    {
        get => Ditem.Info;
        set => Ditem.Info = SetPropValue(nameof(Info), Ditem.Info, value);
    }

    public short? Bearbeitungsstatus
    {
        get => Ditem.Bearbeitungsstatus;
        set => Ditem.Bearbeitungsstatus = SetPropValue(nameof(Bearbeitungsstatus), Ditem.Bearbeitungsstatus, value);
    }

    #region Referenzen

    /// <summary>
    /// Creates the item on first read and caches it in ditem, so every property, LoadProperty and
    /// the Id accessors work on one instance.
    /// </summary>
    public DiTerminerledigt Ditem
    {
        get { return ditem ?? (ditem =  CreateDataItem() as DiTerminerledigt); }
    }
    #endregion
    #endregion
    
    private DiTerminerledigt ditem;

    /// <summary>
    /// Writes each matched column straight into Ditem, so loading does not pass through
    /// SetPropValue. The reader helper follows the property type: ReadShortValue for short?
    /// columns, ReadBlobValue for byte arrays, ReadDoubleValue for coordinates and TryGetDateTime
    /// for DATUM. Returns true for a column handled here; otherwise it returns the base class
    /// result.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        switch (CheckPrefix(propName))
        {
            case "OBJEKT":
                Ditem.Objekt = reader.ReadStringValue(index);
                break;
            case "DATUM":
                Ditem.Datum = reader.TryGetDateTime(index);
                break;
            case "JAHR":
                Ditem.Jahr = reader.ReadShortValue(index);
                break;
            case "MITARBEITER":
                Ditem.Mitarbeiter = reader.ReadStringValue(index);
                break;
            case "ZEIT":
                Ditem.Zeit = reader.ReadShortValue(index);
                break;
            case "TERMINTYP":
                Ditem.Termintyp = reader.ReadShortValue(index);
                break;
            case "STATUSID":
                Ditem.Statusid = reader.ReadIntValue(index);
                break;
            case "MONAT":
                Ditem.Monat = reader.ReadShortValue(index);
                break;
            case "LASTCHANGEID":
                Ditem.Lastchangeid = reader.ReadIntValue(index);
                break;
            case "UNTERSCHRIFT":
                Ditem.Unterschrift = reader.ReadBlobValue(index);
                break;
            case "BEMERKUNG":
                Ditem.Bemerkung = reader.ReadStringValue(index);
                break;
            case "REFERENZID":
                Ditem.Referenzid = reader.ReadIntValue(index);
                break;
            case "LOCKED":
                Ditem.Locked = reader.ReadStringValue(index);
                break;
            case "UTEXT":
                Ditem.Utext = reader.ReadStringValue(index);
                break;
            case "AUFGABENID":
                Ditem.Aufgabenid = reader.ReadIntValue(index);
                break;
            case "PARTEIID":
                Ditem.Parteiid = reader.ReadIntValue(index);
                break;
            case "STRINGFELD":
                Ditem.Stringfeld = reader.ReadStringValue(index);
                break;
            case "BEZEICHNUNG":
                Ditem.Bezeichnung = reader.ReadStringValue(index);
                break;
            case "ZTEXT":
                Ditem.Ztext = reader.ReadStringValue(index);
                break;
            case "RECHID":
                Ditem.Rechid = reader.ReadIntValue(index);
                break;
            case "RECHSTAT":
                Ditem.Rechstat = reader.ReadStringValue(index);
                break;
            case "ARCHIVID":
                Ditem.Archivid = reader.ReadShortValue(index);
                break;
            case "PDFID":
                Ditem.Pdfid = reader.ReadIntValue(index);
                break;
            case "UNTERSCHRIFT2":
                Ditem.Unterschrift2 = reader.ReadBlobValue(index);
                break;
            case "UNTERSCHRIFT3":
                Ditem.Unterschrift3 = reader.ReadBlobValue(index);
                break;
            case "LONGITUDE":
                Ditem.Longitude = reader.ReadDoubleValue(index);
                break;
            case "LATITUDE":
                Ditem.Latitude = reader.ReadDoubleValue(index);
                break;
            case "BEGINZEIT":
                Ditem.Beginzeit = reader.ReadShortValue(index);
                break;
            case "ENDZEIT":
                Ditem.Endzeit = reader.ReadShortValue(index);
                break;
            case "INFO":
                Ditem.Info = reader.ReadStringValue(index);
                break;
            case "BEARBEITUNGSSTATUS":
                Ditem.Bearbeitungsstatus = reader.ReadShortValue(index);
                break;
            // Columns not listed, the key among them, are left to the base class, whose result
            // becomes the return value.
            default:
                return base.LoadProperty(reader, propName, index);
        }
        return true;
    }

    /// <summary>
    /// A null value always passes. The name is upper-cased, so Datum and DATUM reach the same rule.
    /// Any exception from a conversion, or from a null paramName, is caught and reported as an
    /// invalid value.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
        try
        {
            if (value == null)
                return true;
            switch (paramName.ToUpper())
            {
                // Only the year is tested: a date in 1939 returns false, while one in 1940 breaks
                // out of the switch and returns true.
                case "DATUM":
                    if (Convert.ToDateTime(value).Year < 1940) return false;
                    break;
                // Convert.ToInt16 throws for text that is not a number or for a value beyond the
                // short range such as 40000, and the catch turns that into false; otherwise both
                // 1800 and 2200 are accepted and 1799 is not.
                case "JAHR":
                    int valueAsShort = Convert.ToInt16(value);
                    return valueAsShort is >= 1800 and <= 2200;
                // A bool passes unchecked. Any other value passes only if it Equals one of the
                // strings J, N or X, so a char J or a lowercase j is rejected.
                case "LOCKED":
                    if (value is not bool
                    ) //bool könnte vorkommen, wenn Felder aus einem Adapter abgeleitet sind und dadurch einen bool-Wert haben
                    {
                        if (value.Equals("J")) return true;
                        if (value.Equals("N")) return true;
                        return value.Equals("X");
                    }
                    return true;
                default:
                    return base.InternalCheckValue(value, paramName);
            }
            // Reached only after the DATUM check passed.
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

} //class
