using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

/// <summary>
/// @brief Datenklasse von "VwAdrbuch". <br /><br />
/// </summary>
/// <seealso cref="MeldaVex.DBConnection.DiId" />
public class DiVwAdrbuch : DiId
{
    #region Properties

    /// <summary>
    /// Eigenschaft Bezeichnung
    /// </summary>
    [DbProperty]
    public string? Bezeichnung { get; set; }

    /// <summary>
    /// Eigenschaft Person
    /// </summary>
    [DbProperty]
    public int? Person { get; set; }

    /// <summary>
    /// Eigenschaft Eintragstyp
    /// </summary>
    [DbProperty]
    public string? Eintragstyp { get; set; }

    /// <summary>
    /// Eigenschaft Verwendung
    /// </summary>
    [DbProperty]
    public int? Verwendung { get; set; }

    /// <summary>
    /// Eigenschaft Personhistoryid
    /// </summary>
    [DbProperty]
    public int? Personhistoryid { get; set; }

    /// <summary>
    /// Eigenschaft Titelname
    /// </summary>
    [DbProperty]
    public string? Titelname { get; set; }

    /// <summary>
    /// Eigenschaft Name1
    /// </summary>
    [DbProperty]
    public string? Name1 { get; set; }

    /// <summary>
    /// Eigenschaft Name2
    /// </summary>
    [DbProperty]
    public string? Name2 { get; set; }

    /// <summary>
    /// Eigenschaft Name3
    /// </summary>
    [DbProperty]
    public string? Name3 { get; set; }

    /// <summary>
    /// Eigenschaft Vorname
    /// </summary>
    [DbProperty]
    public string? Vorname { get; set; }

    /// <summary>
    /// Eigenschaft Titel
    /// </summary>
    [DbProperty]
    public string? Titel { get; set; }

    /// <summary>
    /// Eigenschaft Anrede
    /// </summary>
    [DbProperty]
    public string? Anrede { get; set; }

    /// <summary>
    /// Eigenschaft Adresseid
    /// </summary>
    [DbProperty]
    public int? Adresseid { get; set; }

    /// <summary>
    /// Eigenschaft Tel1
    /// </summary>
    [DbProperty]
    public string? Tel1 { get; set; }

    /// <summary>
    /// Eigenschaft Tel2
    /// </summary>
    [DbProperty]
    public string? Tel2 { get; set; }

    /// <summary>
    /// Eigenschaft Tel3
    /// </summary>
    [DbProperty]
    public string? Tel3 { get; set; }

    /// <summary>
    /// Eigenschaft Fax
    /// </summary>
    [DbProperty]
    public string? Fax { get; set; }

    /// <summary>
    /// Eigenschaft Www
    /// </summary>
    [DbProperty]
    public string? Www { get; set; }

    /// <summary>
    /// Eigenschaft Email
    /// </summary>
    [DbProperty]
    public string? Email { get; set; }

    /// <summary>
    /// Eigenschaft Email2
    /// </summary>
    [DbProperty]
    public string? Email2 { get; set; }

    /// <summary>
    /// Eigenschaft Emailpermission
    /// </summary>
    [DbProperty]
    public short? Emailpermission { get; set; }

    /// <summary>
    /// Eigenschaft Smsindex
    /// </summary>
    [DbProperty]
    public short? Smsindex { get; set; }

    /// <summary>
    /// Eigenschaft Strasse
    /// </summary>
    [DbProperty]
    public string? Strasse { get; set; }

    /// <summary>
    /// Eigenschaft Hnr
    /// </summary>
    [DbProperty]
    public short? Hnr { get; set; }

    /// <summary>
    /// Eigenschaft Hnrtxt
    /// </summary>
    [DbProperty]
    public string? Hnrtxt { get; set; }

    /// <summary>
    /// Eigenschaft Hausnr
    /// </summary>
    [DbProperty]
    public string? Hausnr { get; set; }

    /// <summary>
    /// Eigenschaft Anschrift
    /// </summary>
    [DbProperty]
    public string? Anschrift { get; set; }

    /// <summary>
    /// Eigenschaft Ortid
    /// </summary>
    [DbProperty]
    public int? Ortid { get; set; }

    /// <summary>
    /// Eigenschaft Plz
    /// </summary>
    [DbProperty]
    public string? Plz { get; set; }

    /// <summary>
    /// Eigenschaft Ort
    /// </summary>
    [DbProperty]
    public string? Ort { get; set; }

    /// <summary>
    /// Eigenschaft Staat
    /// </summary>
    [DbProperty]
    public string? Staat { get; set; }

    /// <summary>
    /// Eigenschaft Bezirk
    /// </summary>
    [DbProperty]
    public string? Bezirk { get; set; }

    /// <summary>
    /// Eigenschaft Gemeindenr
    /// </summary>
    [DbProperty]
    public int? Gemeindenr { get; set; }

    /// <summary>
    /// Eigenschaft Strassenkennziffer
    /// </summary>
    [DbProperty]
    public int? Strassenkennziffer { get; set; }

    /// <summary>
    /// Eigenschaft Ortkennziffer
    /// </summary>
    [DbProperty]
    public int? Ortkennziffer { get; set; }

    #endregion Properties
}

/// <summary>
/// @brief Datenklasse von "VwBankkonto". <br /><br />
/// </summary>
/// <seealso cref="MeldaVex.DBConnection.DiId" />
public class DiVwBankkonto : DiId
{
    #region Properties

    /// <summary>
    /// @brief Eigenschaft Blz
    /// </summary>
    [DbProperty]
    public int? Blz { get; set; }

    /// <summary>
    /// @brief Eigenschaft Ktonr
    /// </summary>
    [DbProperty]
    public string? Ktonr { get; set; }

    /// <summary>
    /// @brief Eigenschaft Konto
    /// </summary>
    [DbProperty]
    public int? Konto { get; set; }

    /// <summary>
    /// @brief Eigenschaft Iban
    /// </summary>
    [DbProperty]
    public string? Iban { get; set; }

    /// <summary>
    /// @brief Eigenschaft Aktiv
    /// </summary>
    [DbProperty(DataBaseTypes.Boolean)]
    public bool Aktiv { get; set; }

    /// <summary>
    /// @brief Eigenschaft Empfaengerzeile1
    /// </summary>
    [DbProperty]
    public string? Empfaengerzeile1 { get; set; }

    /// <summary>
    /// @brief Eigenschaft Empfaengerzeile2
    /// </summary>
    [DbProperty]
    public string? Empfaengerzeile2 { get; set; }

    /// <summary>
    /// @brief Eigenschaft Swift
    /// </summary>
    [DbProperty]
    public string? Swift { get; set; }

    /// <summary>
    /// @brief Eigenschaft Bankname
    /// </summary>
    [DbProperty]
    public string? Bankname { get; set; }

    #endregion Properties
}

/// <summary>
/// @brief Datenklasse von "VwBuchung". <br /><br />
/// </summary>
/// <seealso cref="MeldaVex.DBConnection.DiId" />
public class DiVwBuchung : DiId
{
    #region Properties

    /// <summary>
    /// Eigenschaft Datum
    /// </summary>
    [DbProperty]
    public DateTime? Datum { get; set; }

    /// <summary>
    /// Eigenschaft Firma
    /// </summary>
    [DbProperty]
    public short? Firma { get; set; }

    /// <summary>
    /// Eigenschaft Betrag
    /// </summary>
    [DbProperty]
    public double? Betrag { get; set; }

    /// <summary>
    /// Eigenschaft Ust
    /// </summary>
    [DbProperty]
    public double? Ust { get; set; }

    /// <summary>
    /// Eigenschaft Brutto
    /// </summary>
    [DbProperty(ReadOnly = true)]
    public double? Brutto { get; set; }

    /// <summary>
    /// Eigenschaft Buchungsart
    /// </summary>
    [DbProperty]
    public string? Buchungsart { get; set; }

    /// <summary>
    /// Eigenschaft Sollhaben
    /// </summary>
    [DbProperty]
    public string? Sollhaben { get; set; }

    /// <summary>
    /// Eigenschaft Belegnr
    /// </summary>
    [DbProperty]
    public string? Belegnr { get; set; }

    /// <summary>
    /// Eigenschaft Kunde
    /// </summary>
    [DbProperty]
    public string? Kunde { get; set; }

    /// <summary>
    /// Eigenschaft Rechnung
    /// </summary>
    [DbProperty]
    public int? Rechnung { get; set; }

    /// <summary>
    /// Eigenschaft Adrbuch
    /// </summary>
    [DbProperty]
    public int? Adrbuch { get; set; }

    /// <summary>
    /// Eigenschaft Lieferant
    /// </summary>
    [DbProperty]
    public string? Lieferant { get; set; }

    /// <summary>
    /// Eigenschaft Ustid
    /// </summary>
    [DbProperty]
    public int? Ustid { get; set; }

    /// <summary>
    /// Eigenschaft Sollkto
    /// </summary>
    [DbProperty]
    public int? Sollkto { get; set; }

    /// <summary>
    /// Eigenschaft Habenkto
    /// </summary>
    [DbProperty]
    public int? Habenkto { get; set; }

    /// <summary>
    /// Eigenschaft Text
    /// </summary>
    [DbProperty]
    public string? Text { get; set; }

    /// <summary>
    /// Eigenschaft Buchungstext
    /// </summary>
    [DbProperty]
    public string? Buchungstext { get; set; }

    #endregion Properties
}

public class EVwBankkonto : RecordId
{
    #region Variablen

    private DiVwBankkonto? ditem;

    #endregion Variablen

    #region Properties

    /// <summary>
    /// Creates the data item lazily on first access through the virtual CreateDataItem. The
    /// constructor relies on this, because it writes to Ditem before anything else has set the
    /// field. The null-forgiving operator assumes CreateDataItem returns a DiVwBankkonto; any other
    /// type would leave ditem null.
    /// </summary>
    public DiVwBankkonto Ditem => ditem ?? (ditem = CreateDataItem() as DiVwBankkonto)!;
    /// <summary>
    /// Eigenschaft BLZ
    /// </summary>
    public int? Blz
    {
        get => Ditem.Blz;
        // SetPropValue receives the name, the old value and the new value so the change can be
        // tracked. Its result is what gets stored. The property name must match the column names
        // used in LoadProperty, or tracking and loading will refer to different fields.
        set => Ditem.Blz = SetPropValue(nameof(Blz), Ditem.Blz, value, true);
    }

    /// <summary>
    /// Eigenschaft Kontonummer
    /// </summary>
    public string? Ktonr
    {
        get => Ditem.Ktonr;
        set => Ditem.Ktonr = SetPropValue(nameof(Ktonr), Ditem.Ktonr, value, true);
    }

    /// <summary>
    /// Eigenschaft Konto
    /// </summary>
    public int? Konto
    {
        get => Ditem.Konto;
        set => Ditem.Konto = SetPropValue(nameof(Konto), Ditem.Konto, value, true);
    }

    /// <summary>
    /// Eigenschaft IBAN
    /// </summary>
    public string? Iban
    {
        get => Ditem.Iban;
        set => Ditem.Iban = SetPropValue(nameof(Iban), Ditem.Iban, value, true);
    }

    /// <summary>
    /// Eigenschaft Aktiv
    /// </summary>
    public bool Aktiv
    {
        get => Ditem.Aktiv;
        set => Ditem.Aktiv = SetPropValue(nameof(Aktiv), Ditem.Aktiv, value, true);
    }

    /// <summary>
    /// Eigenschaft Empfaengerzeile1
    /// </summary>
    public string? Empfaengerzeile1
    {
        get => Ditem.Empfaengerzeile1;
        set => Ditem.Empfaengerzeile1 = SetPropValue(nameof(Empfaengerzeile1), Ditem.Empfaengerzeile1, value, true);
    }

    /// <summary>
    /// Eigenschaft Empfängerzeile 2
    /// </summary>
    public string? Empfaengerzeile2
    {
        get => Ditem.Empfaengerzeile2;
        set => Ditem.Empfaengerzeile2 = SetPropValue(nameof(Empfaengerzeile2), Ditem.Empfaengerzeile2, value, true);
    }

    public string? Swift
    {
        get => Ditem.Swift;
        set => Ditem.Swift = SetPropValue(nameof(Swift), Ditem.Swift, value, true);
    }

    /// <summary>
    /// Eigenschaft Bankname
    /// </summary>
    public string? Bankname
    {
        get => Ditem.Bankname;
        set => Ditem.Bankname = SetPropValue(nameof(Bankname), Ditem.Bankname, value, true);
    }

    #endregion Properties

    #region Konstruktor

    /// <summary>
    /// Defaults are written straight to Ditem, not through the properties, so a new record does not
    /// start with tracked changes. Blz starts at 0 rather than null.
    /// </summary>
    public EVwBankkonto() : base()
    {
        Ditem.Blz = 0;
        Ditem.Aktiv = false;
    }

    #endregion Konstruktor

    #region Methoden

    protected override DiBase? CreateDataItem()
    {
        return new DiVwBankkonto();
    }

    /// <summary>
    /// @brief Liefert das Datenelement der Entität zurück.
    /// </summary>
    public override T GetData<T>()
    {
        // Returns null when T is not a type the data item can be cast to, instead of throwing.
        return Ditem as T;
    }

    /// <summary>
    /// Links the base class id to the data item, so the id is stored and tracked together with the
    /// other fields.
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
    /// Maps one reader column to its field. CheckPrefix normalizes the column name before matching,
    /// and the cases are upper-case. Returning true marks the column as handled. Unknown columns go
    /// to the base class, which can still handle shared columns such as the id.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        switch (CheckPrefix(propName))
        {
            case "BLZ":
                Ditem.Blz = reader.ReadIntValue(index);
                return true;
            case "KTONR":
                Ditem.Ktonr = reader.ReadStringValue(index);
                return true;
            case "KONTO":
                Ditem.Konto = reader.ReadIntValue(index);
                return true;
            case "IBAN":
                Ditem.Iban = reader.ReadStringValue(index);
                return true;
            case "AKTIV":
                Ditem.Aktiv = reader.ReadBoolValue(index);
                return true;
            case "EMPFAENGERZEILE1":
                Ditem.Empfaengerzeile1 = reader.ReadStringValue(index);
                return true;
            case "EMPFAENGERZEILE2":
                Ditem.Empfaengerzeile2 = reader.ReadStringValue(index);
                return true;
            case "SWIFT":
                Ditem.Swift = reader.ReadStringValue(index);
                return true;
            case "BANKNAME":
                Ditem.Bankname = reader.ReadStringValue(index);
                return true;
            default:
                return base.LoadProperty(reader, propName, index);
        }
    }

    #endregion Methoden
}

/// <summary>
/// @brief Entität von "VwBuchung". <br /><br />
/// </summary>
/// <seealso cref="MeldaVex.DBConnection.RecordId" />
public class EVwBuchung : RecordId
{
    #region Variablen

    private DiVwBuchung? ditem;

    #endregion Variablen

    #region Properties

    /// <summary>
    /// Creates the data item lazily through CreateDataItem, in the same way as EVwBankkonto.Ditem.
    /// The constructor's writes depend on it, and it assumes the override returns a DiVwBuchung.
    /// </summary>
    public DiVwBuchung Ditem => ditem ?? (ditem = CreateDataItem() as DiVwBuchung)!;
    /// <summary>
    /// Eigenschaft Datum
    /// </summary>
    public DateTime? Datum
    {
        get => Ditem.Datum;
        set => Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value, true);
    }

    /// <summary>
    /// Eigenschaft Firma
    /// </summary>
    public short? Firma
    {
        get => Ditem.Firma;
        set => Ditem.Firma = SetPropValue(nameof(Firma), Ditem.Firma, value, true);
    }

    /// <summary>
    /// Eigenschaft Betrag
    /// </summary>
    public double? Betrag
    {
        get => Ditem.Betrag;
        set => Ditem.Betrag = SetPropValue(nameof(Betrag), Ditem.Betrag, value, true);
    }

    /// <summary>
    /// Eigenschaft Ust
    /// </summary>
    public double? Ust
    {
        get => Ditem.Ust;
        set => Ditem.Ust = SetPropValue(nameof(Ust), Ditem.Ust, value, true);
    }

    /// <summary>
    /// Eigenschaft Brutto
    /// </summary>
    public double? Brutto => Ditem.Brutto;

    /// <summary>
    /// Eigenschaft Buchungsart
    /// </summary>
    public string? Buchungsart
    {
        get => Ditem.Buchungsart;
        set => Ditem.Buchungsart = SetPropValue(nameof(Buchungsart), Ditem.Buchungsart, value, true);
    }

    /// <summary>
    /// Eigenschaft Sollhaben
    /// </summary>
    public string? Sollhaben
    {
        get => Ditem.Sollhaben;
        set => Ditem.Sollhaben = SetPropValue(nameof(Sollhaben), Ditem.Sollhaben, value, true);
    }

    /// <summary>
    /// Eigenschaft Belegnr
    /// </summary>
    public string? Belegnr
    {
        get => Ditem.Belegnr;
        set => Ditem.Belegnr = SetPropValue(nameof(Belegnr), Ditem.Belegnr, value, true);
    }

    /// <summary>
    /// Eigenschaft Kunde
    /// </summary>
    public string? Kunde
    {
        get => Ditem.Kunde;
        set => Ditem.Kunde = SetPropValue(nameof(Kunde), Ditem.Kunde, value, true);
    }

    /// <summary>
    /// Eigenschaft Rechnung
    /// </summary>
    public int? Rechnung
    {
        get => Ditem.Rechnung;
        set => Ditem.Rechnung = SetPropValue(nameof(Rechnung), Ditem.Rechnung, value, true);
    }

    /// <summary>
    /// Eigenschaft Adrbuch
    /// </summary>
    public int? Adrbuch
    {
        get => Ditem.Adrbuch;
        set => Ditem.Adrbuch = SetPropValue(nameof(Adrbuch), Ditem.Adrbuch, value, true);
    }

    /// <summary>
    /// Eigenschaft Lieferant
    /// </summary>
    public string? Lieferant
    {
        get => Ditem.Lieferant;
        set => Ditem.Lieferant = SetPropValue(nameof(Lieferant), Ditem.Lieferant, value, true);
    }

    /// <summary>
    /// Eigenschaft Ustid
    /// </summary>
    public int? Ustid
    {
        get => Ditem.Ustid;
        set => Ditem.Ustid = SetPropValue(nameof(Ustid), Ditem.Ustid, value, true);
    }

    /// <summary>
    /// Eigenschaft Sollkto
    /// </summary>
    public int? Sollkto
    {
        get => Ditem.Sollkto;
        set => Ditem.Sollkto = SetPropValue(nameof(Sollkto), Ditem.Sollkto, value, true);
    }

    /// <summary>
    /// Eigenschaft Habenkto
    /// </summary>
    public int? Habenkto
    {
        get => Ditem.Habenkto;
        set => Ditem.Habenkto = SetPropValue(nameof(Habenkto), Ditem.Habenkto, value, true);
    }

    /// <summary>
    /// Eigenschaft Text
    /// </summary>
    public string? Text
    {
        get => Ditem.Text;
        set => Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value, true);
    }

    /// <summary>
    /// Eigenschaft Buchungstext
    /// </summary>
    public string? Buchungstext
    {
        get => Ditem.Buchungstext;
        set => Ditem.Buchungstext = SetPropValue(nameof(Buchungstext), Ditem.Buchungstext, value, true);
    }

    #endregion Properties

    #region Konstruktor

    /// <summary>
    /// Defaults are written straight to Ditem, bypassing SetPropValue and the value checks. As a
    /// result, a new booking has no tracked changes and its numeric fields start at 0 instead of
    /// null. Datum stays null, which InternalCheckValue accepts.
    /// </summary>
    public EVwBuchung() : base()
    {
        Ditem.Datum = null;
        Ditem.Firma = 0;
        Ditem.Betrag = 0;
        Ditem.Ust = 0;
        Ditem.Sollkto = 0;
        Ditem.Habenkto = 0;
    }

    #endregion Konstruktor

    #region Methoden

    protected override DiBase? CreateDataItem()
    {
        return new DiVwBuchung();
    }

    /// <summary>
    /// @brief Liefert das Datenelement der Entität zurück.
    /// </summary>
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
    /// Maps one reader column to its field, in the same way as EVwBankkonto. Brutto is filled only
    /// here, because it is marked read-only on the data item and the entity offers no setter for
    /// it.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        switch (CheckPrefix(propName))
        {
            case "DATUM":
                // The date uses TryGetDateTime rather than a Read*Value helper, so a missing or
                // unreadable date ends up in the nullable Datum, matching the constructor's
                // default of null.
                Ditem.Datum = reader.TryGetDateTime(index);
                return true;
            case "FIRMA":
                Ditem.Firma = reader.ReadShortValue(index);
                return true;
            case "BETRAG":
                Ditem.Betrag = reader.ReadDoubleValue(index);
                return true;
            case "UST":
                Ditem.Ust = reader.ReadDoubleValue(index);
                return true;
            // Brutto is only read from the database and never written back ([DbProperty(ReadOnly =
            // true)]). Changing Betrag or Ust on the entity does not update it until the record is
            // loaded again.
            case "BRUTTO":
                Ditem.Brutto = reader.ReadDoubleValue(index);
                return true;
            case "BUCHUNGSART":
                Ditem.Buchungsart = reader.ReadStringValue(index);
                return true;
            case "SOLLHABEN":
                Ditem.Sollhaben = reader.ReadStringValue(index);
                return true;
            case "BELEGNR":
                Ditem.Belegnr = reader.ReadStringValue(index);
                return true;
            case "KUNDE":
                Ditem.Kunde = reader.ReadStringValue(index);
                return true;
            case "RECHNUNG":
                Ditem.Rechnung = reader.ReadIntValue(index);
                return true;
            case "ADRBUCH":
                Ditem.Adrbuch = reader.ReadIntValue(index);
                return true;
            case "LIEFERANT":
                Ditem.Lieferant = reader.ReadStringValue(index);
                return true;
            case "USTID":
                Ditem.Ustid = reader.ReadIntValue(index);
                return true;
            case "SOLLKTO":
                Ditem.Sollkto = reader.ReadIntValue(index);
                return true;
            case "HABENKTO":
                Ditem.Habenkto = reader.ReadIntValue(index);
                return true;
            case "TEXT":
                Ditem.Text = reader.ReadStringValue(index);
                return true;
            case "BUCHUNGSTEXT":
                Ditem.Buchungstext = reader.ReadStringValue(index);
                return true;
            default:
                return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>
    /// Validates a value before it is stored. A null value always passes, so Datum and Sollhaben
    /// may be cleared. Any exception raised while checking, for example a value that
    /// Convert.ToDateTime cannot turn into a date, is caught and reported as an invalid value
    /// (false) instead of being thrown to the caller.
    /// </summary>
    protected override bool InternalCheckValue(object? value, string paramName)
    {
        try
        {
            if (value == null) return true;
            // The parameter name is upper-cased so that callers passing nameof(Datum) or "DATUM"
            // reach the same case. Names not listed here are handed to the base class check.
            switch (paramName.ToUpper())
            {
                case "DATUM":
                    // Only the year is compared, so 1 January 1940 is accepted and 31 December
                    // 1939 is rejected. A string such as "1950-03-01" is converted first and
                    // passes.
                    if (Convert.ToDateTime(value).Year >= 1940) return true;
                    break;
                case "SOLLHABEN":
                    // Equals compares the boxed value with the string literal, so only exact,
                    // upper-case "S" or "H" pass. Lower-case "s", " S" with a space, and the char
                    // 'S' all fall through to false.
                    if (Equals(value, "S") || Equals(value, "H")) return true;
                    break;
                default:
                    return base.InternalCheckValue(value, paramName);
            }

            // Reached only when a DATUM or SOLLHABEN value failed its rule; every passing path
            // returns earlier.
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    #endregion Methoden
}
