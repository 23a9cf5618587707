/*
 * Wraps one row as a RecordId entity whose values all live in a DiVwTerminerledigt data item,
 * created on first access and cached. Every property setter passes the name, old value and new
 * value through the base SetPropValue and stores what it returns. LoadProperty skips that path and
 * writes reader columns straight into the data item, choosing the target by the name CheckPrefix
 * returns. InternalCheckValue applies year ranges to DATUM, JAHR and DATUMDURCHFUEHRUNG and hands
 * every other name to the base class.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

#nullable enable

/// <summary>
/// The entity keeps no field values of its own; every property reads and writes the same Ditem
/// instance.
/// </summary>
public class EVwTerminerledigt : RecordId
{
    /// <inheritdoc/>
    public DiVwTerminerledigt Ditem => ditem ??= CreateDataItem() as DiVwTerminerledigt;
    private DiVwTerminerledigt ditem;

    /// <summary>
    /// Supplies the concrete type that Ditem casts to.
    /// </summary>
    protected override DiBase CreateDataItem() => new DiVwTerminerledigt();

    /// <summary>
    /// Returns the data item as T, or null when the item is not a T.
    /// </summary>
    public override T GetData<T>() =>
        Ditem as T;

    /// <summary>
    /// The record id is stored in the data item, so the base class's id handling reads and writes
    /// Ditem.Id.
    /// </summary>
    protected override int? IdGetter() => Ditem.Id;

    protected override void IdSetter(int? value) => Ditem.Id = value;
    #region Konstruktoren
    /// <summary>
    /// Starting values are written directly on the data item instead of through the properties, so
    /// SetPropValue is not involved; Jahr and Terminid start at 0, the others at their type's
    /// default.
    /// </summary>
    public EVwTerminerledigt()
    {
        //Initialisierung des nicht nullable DataItems
        Ditem.Datum = default;
        Ditem.Objekt = default;
        Ditem.Hk = default;
        Ditem.Jahr = 0;
        Ditem.Terminid = 0;
        Ditem.Datumdurchfuehrung = default;
    }
    #endregion	// Konstruktoren
    #region Properties
/// <summary>
/// Each property in this region follows the same pattern: the getter reads Ditem and the setter
/// stores the value SetPropValue returns.
/// </summary>
public System.DateTime?  Datum 
    { 
        get => Ditem.Datum;
        // InternalCheckValue accepts years from 1940 on under this name.
        set => Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value);
    }
public string Objekt 
    { 
        get => Ditem.Objekt;
        set => Ditem.Objekt = SetPropValue(nameof(Objekt), Ditem.Objekt, value);
    }
public bool  Hk 
    { 
        get => Ditem.Hk;
        set => Ditem.Hk = SetPropValue(nameof(Hk), Ditem.Hk, value);
    }
public string Mitarbeiter 
    { 
        get => Ditem.Mitarbeiter;
        set => Ditem.Mitarbeiter = SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value);
    }
public short?  Termintyp 
    { 
        get => Ditem.Termintyp;
        set => Ditem.Termintyp = SetPropValue(nameof(Termintyp), Ditem.Termintyp, value);
    }
public string Bezeichnung 
    { 
        get => Ditem.Bezeichnung;
        set => Ditem.Bezeichnung = SetPropValue(nameof(Bezeichnung), Ditem.Bezeichnung, value);
    }
public string Text 
    { 
        get => Ditem.Text;
        set => Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value);
    }
public short?  Zeit 
    { 
        get => Ditem.Zeit;
        set => Ditem.Zeit = SetPropValue(nameof(Zeit), Ditem.Zeit, value);
    }
public string Referenz 
    { 
        get => Ditem.Referenz;
        set => Ditem.Referenz = SetPropValue(nameof(Referenz), Ditem.Referenz, value);
    }
public int?  Referenzid 
    { 
        get => Ditem.Referenzid;
        set => Ditem.Referenzid = SetPropValue(nameof(Referenzid), Ditem.Referenzid, value);
    }
public int?  Pdfid 
    { 
        get => Ditem.Pdfid;
        set => Ditem.Pdfid = SetPropValue(nameof(Pdfid), Ditem.Pdfid, value);
    }
public short?  Archivid 
    { 
        get => Ditem.Archivid;
        set => Ditem.Archivid = SetPropValue(nameof(Archivid), Ditem.Archivid, value);
    }
public short?  Vonzeit 
    { 
        get => Ditem.Vonzeit;
        set => Ditem.Vonzeit = SetPropValue(nameof(Vonzeit), Ditem.Vonzeit, value);
    }
public short?  Biszeit 
    { 
        get => Ditem.Biszeit;
        set => Ditem.Biszeit = SetPropValue(nameof(Biszeit), Ditem.Biszeit, value);
    }
public short?  Reminder 
    { 
        get => Ditem.Reminder;
        set => Ditem.Reminder = SetPropValue(nameof(Reminder), Ditem.Reminder, value);
    }
public int?  Parteiid 
    { 
        get => Ditem.Parteiid;
        set => Ditem.Parteiid = SetPropValue(nameof(Parteiid), Ditem.Parteiid, value);
    }
public short?  Monat 
    { 
        get => Ditem.Monat;
        set => Ditem.Monat = SetPropValue(nameof(Monat), Ditem.Monat, value);
    }
/// <summary>
/// InternalCheckValue accepts only 1800 to 2200 under this name, while the constructor sets 0 on
/// the data item.
/// </summary>
public short?  Jahr 
    { 
        get => Ditem.Jahr;
        set => Ditem.Jahr = SetPropValue(nameof(Jahr), Ditem.Jahr, value);
    }
public int?  Rechid 
    { 
        get => Ditem.Rechid;
        set => Ditem.Rechid = SetPropValue(nameof(Rechid), Ditem.Rechid, value);
    }
public int?  Terminid 
    { 
        get => Ditem.Terminid;
        set => Ditem.Terminid = SetPropValue(nameof(Terminid), Ditem.Terminid, value);
    }
public int?  Erledigtid 
    { 
        get => Ditem.Erledigtid;
        set => Ditem.Erledigtid = SetPropValue(nameof(Erledigtid), Ditem.Erledigtid, value);
    }
public int?  Aufgabenid 
    { 
        get => Ditem.Aufgabenid;
        set => Ditem.Aufgabenid = SetPropValue(nameof(Aufgabenid), Ditem.Aufgabenid, value);
    }
public string Durchgefuehrt 
    { 
        get => Ditem.Durchgefuehrt;
        set => Ditem.Durchgefuehrt = SetPropValue(nameof(Durchgefuehrt), Ditem.Durchgefuehrt, value);
    }
/// <summary>
/// InternalCheckValue rejects years before 1940 under this name.
/// </summary>
public System.DateTime?  Datumdurchfuehrung 
    { 
        get => Ditem.Datumdurchfuehrung;
        set => Ditem.Datumdurchfuehrung = SetPropValue(nameof(Datumdurchfuehrung), Ditem.Datumdurchfuehrung, value);
    }
public string Durchgefuehrtvon 
    { 
        get => Ditem.Durchgefuehrtvon;
        set => Ditem.Durchgefuehrtvon = SetPropValue(nameof(Durchgefuehrtvon), Ditem.Durchgefuehrtvon, value);
    }
public short?  Beginzeit 
    { 
        get => Ditem.Beginzeit;
        set => Ditem.Beginzeit = SetPropValue(nameof(Beginzeit), Ditem.Beginzeit, value);
    }
public short?  Endzeit 
    { 
        get => Ditem.Endzeit;
        set => Ditem.Endzeit = SetPropValue(nameof(Endzeit), Ditem.Endzeit, value);
    }
public short?  Arbeitszeit 
    { 
        get => Ditem.Arbeitszeit;
        set => Ditem.Arbeitszeit = SetPropValue(nameof(Arbeitszeit), Ditem.Arbeitszeit, value);
    }
public string Bemerkung 
    { 
        get => Ditem.Bemerkung;
        set => Ditem.Bemerkung = SetPropValue(nameof(Bemerkung), Ditem.Bemerkung, value);
    }
/// <summary>
/// Filled by LoadProperty with ReadBlobValue, as are Unterschrift2 and Unterschrift3.
/// </summary>
public byte[] Unterschrift 
    { 
        get => Ditem.Unterschrift;
        set => Ditem.Unterschrift = SetPropValue(nameof(Unterschrift), Ditem.Unterschrift, value);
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
public string Utext 
    { 
        get => Ditem.Utext;
        set => Ditem.Utext = SetPropValue(nameof(Utext), Ditem.Utext, value);
    }
public string Ztext 
    { 
        get => Ditem.Ztext;
        set => Ditem.Ztext = SetPropValue(nameof(Ztext), Ditem.Ztext, value);
    }
public int?  Statusid 
    { 
        get => Ditem.Statusid;
        set => Ditem.Statusid = SetPropValue(nameof(Statusid), Ditem.Statusid, value);
    }
    #endregion
    #region LoadProperty
    /// <summary> überschreiben der Default Fx.</summary>
    public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
    {
        // The name returned by CheckPrefix is matched against upper-case column names. Each match
        // reads the column at index with the CommonExtensions reader for the property's type,
        // assigns it to Ditem without SetPropValue, and returns true.
        switch (CheckPrefix(propName))
        {
        case "DATUM":
            // Both date columns use TryGetDateTime, while the other types use the Read*Value
            // helpers.
            Ditem.Datum = CommonExtensions.TryGetDateTime(reader, index);
            return true;
        case "OBJEKT":
            Ditem.Objekt = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "HK":
            Ditem.Hk = CommonExtensions.ReadBoolValue(reader, index);
            return true;
        case "MITARBEITER":
            Ditem.Mitarbeiter = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "TERMINTYP":
            Ditem.Termintyp = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "BEZEICHNUNG":
            Ditem.Bezeichnung = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "TEXT":
            Ditem.Text = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "ZEIT":
            Ditem.Zeit = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "REFERENZ":
            Ditem.Referenz = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "REFERENZID":
            Ditem.Referenzid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "PDFID":
            Ditem.Pdfid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "ARCHIVID":
            Ditem.Archivid = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "VONZEIT":
            Ditem.Vonzeit = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "BISZEIT":
            Ditem.Biszeit = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "REMINDER":
            Ditem.Reminder = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "PARTEIID":
            Ditem.Parteiid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "MONAT":
            Ditem.Monat = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "JAHR":
            Ditem.Jahr = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "RECHID":
            Ditem.Rechid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "TERMINID":
            Ditem.Terminid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "ERLEDIGTID":
            Ditem.Erledigtid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "AUFGABENID":
            Ditem.Aufgabenid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "DURCHGEFUEHRT":
            Ditem.Durchgefuehrt = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "DATUMDURCHFUEHRUNG":
            Ditem.Datumdurchfuehrung = CommonExtensions.TryGetDateTime(reader, index);
            return true;
        case "DURCHGEFUEHRTVON":
            Ditem.Durchgefuehrtvon = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "BEGINZEIT":
            Ditem.Beginzeit = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "ENDZEIT":
            Ditem.Endzeit = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "ARBEITSZEIT":
            Ditem.Arbeitszeit = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "BEMERKUNG":
            Ditem.Bemerkung = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "UNTERSCHRIFT":
            Ditem.Unterschrift = CommonExtensions.ReadBlobValue(reader, index);
            return true;
        case "UNTERSCHRIFT2":
            Ditem.Unterschrift2 = CommonExtensions.ReadBlobValue(reader, index);
            return true;
        case "UNTERSCHRIFT3":
            Ditem.Unterschrift3 = CommonExtensions.ReadBlobValue(reader, index);
            return true;
        case "UTEXT":
            Ditem.Utext = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "ZTEXT":
            Ditem.Ztext = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "STATUSID":
            Ditem.Statusid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        }
        // Names not listed above go to the base class, which decides both the loading and the
        // return value.
        return base.LoadProperty(reader, propName, index);
    }
    #endregion
    #region InternalCheckValue
    /// <summary> Überschreiben der default überprüfung.</summary>
    protected override bool InternalCheckValue (object value, string paramName)
    {
        // A conversion that throws, for example a value that cannot become a DateTime or Int16, is
        // caught below and reported as a failed check.
        try
        {
            // Null passes for every name, so clearing a field is never rejected here.
            if (value == null) return true;
            // Upper-casing lets nameof(Datum) match the "DATUM" case.
            switch (paramName.ToUpper())
            {
            case "DATUM":
                // Example: a date in 1939 breaks out to the final return false, while any date in
                // 1940 returns true.
                if (Convert.ToDateTime(value).Year >= 1940) return true;
                break;
            case "JAHR":
                // Example: 1799 and 2201 fail, 1800 and 2200 pass, and 40000 overflows ToInt16 and
                // fails through the catch.
                if (Convert.ToInt16(value) < 1800 || Convert.ToInt16(value) > 2200) return false;
                return true;
            case "DATUMDURCHFUEHRUNG":
                // This is the same 1940 bound as DATUM, written as an early rejection.
                if (Convert.ToDateTime(value).Year < 1940) return false;
                return true;
            default:
                // Every other name is checked by the base class.
                return base.InternalCheckValue(value, paramName);
            }
        // Reached only from the DATUM case when the year is before 1940.
        return false;
        }
        catch(Exception )
        {
            return false;
        }
    }
    #endregion
}
