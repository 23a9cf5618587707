/*
 * Pairs DiVwx_buchung, a data item whose [DbProperty] auto-properties hold one row's column
 * values, with EVwx_buchung, a RecordId entity that creates the item lazily and exposes those
 * values. Most entity setters pass through SetPropValue. Brutto and Jahr are marked ReadOnly on
 * the data item and have only getters on the entity, so within this code only LoadProperty assigns
 * them. LoadProperty writes reader columns straight into the item. InternalCheckValue limits DATUM
 * to years from 1940 and SOLLHABEN to "S" or "H", and defers other names to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

#nullable enable

/// <summary>
/// Holds column values only; every property carries DbProperty, and Brutto and Jahr are
/// additionally marked ReadOnly.
/// </summary>
public class DiVwx_buchung : DiId
{
    [DbProperty]
public System.DateTime?  Datum  
    {
	get;
	set;
    }
    [DbProperty]
public double?  Betrag  
    {
	get;
	set;
    }
    [DbProperty]
public string Kunde  
    {
	get;
	set;
    }
    [DbProperty]
public string Text  
    {
	get;
	set;
    }
    [DbProperty]
public string Belegnr  
    {
	get;
	set;
    }
    [DbProperty]
public int?  Rechnung  
    {
	get;
	set;
    }
    [DbProperty]
public int?  Sollkto  
    {
	get;
	set;
    }
    [DbProperty]
public int?  Habenkto  
    {
	get;
	set;
    }
    [DbProperty]
public short?  Firma  
    {
	get;
	set;
    }
    [DbProperty]
public string Buchungsart  
    {
	get;
	set;
    }
    [DbProperty]
public double?  Ust  
    {
	get;
	set;
    }
    /// <summary>
    /// The entity exposes this without a setter; its value comes from the BRUTTO column in
    /// LoadProperty.
    /// </summary>
    [DbProperty(ReadOnly = true)]
public double?  Brutto  
    {
	get;
	set;
    }
    [DbProperty]
public string Buchungstext  
    {
	get;
	set;
    }
    [DbProperty]
public int?  Adrbuch  
    {
	get;
	set;
    }
    [DbProperty]
public string Lieferant  
    {
	get;
	set;
    }
    [DbProperty]
public int?  Ustid  
    {
	get;
	set;
    }
    [DbProperty(ReadOnly = true)]
public int?  Jahr  
    {
	get;
	set;
    }
    /// <summary>
    /// Unlike the other properties, this attribute receives a bitwise OR of DataBaseTypes flags.
    /// </summary>
    [DbProperty((DataBaseTypes.SqlBit | DataBaseTypes.OleCurrency | DataBaseTypes.FirebirdShort | DataBaseTypes.MySql | DataBaseTypes.MSDsAccess | DataBaseTypes.Npgbool))]
public bool Istust 
    {
	get;
	set;
    }
    [DbProperty]
public string Sollhaben  
    {
	get;
	set;
    }
}
/// <summary>
/// Entity over DiVwx_buchung; all values are read and written through the cached Ditem.
/// </summary>
public class EVwx_buchung : RecordId
{
    /// <inheritdoc/>
    public DiVwx_buchung Ditem => ditem ??= CreateDataItem() as DiVwx_buchung;
    private DiVwx_buchung ditem;

    protected override DiBase CreateDataItem() => new DiVwx_buchung();

    /// <summary>
    /// Returns the data item as T, or null when the item is not a T.
    /// </summary>
    public override T GetData<T>() =>
        Ditem as T;

    /// <summary>
    /// The id lives in the data item, so base id handling goes through Ditem.Id.
    /// </summary>
    protected override int? IdGetter() => Ditem.Id;

    protected override void IdSetter(int? value) => Ditem.Id = value;
    #region Konstruktoren
    /// <summary>
    /// These values are written straight to the data item without SetPropValue; Betrag, Sollkto,
    /// Habenkto, Firma and Ust start at 0, and Datum and Istust at their defaults.
    /// </summary>
    public EVwx_buchung()
    {
        //Initialisierung des nicht nullable DataItems
        Ditem.Datum = default;
        Ditem.Betrag = 0;
        Ditem.Sollkto = 0;
        Ditem.Habenkto = 0;
        Ditem.Firma = 0;
        Ditem.Ust = 0;
        Ditem.Istust = default;
    }
    #endregion	// Konstruktoren
    #region Properties
public System.DateTime?  Datum 
    { 
        get => Ditem.Datum;
        set => Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value);
    }
public double?  Betrag 
    { 
        get => Ditem.Betrag;
        set => Ditem.Betrag = SetPropValue(nameof(Betrag), Ditem.Betrag, value);
    }
public string Kunde 
    { 
        get => Ditem.Kunde;
        set => Ditem.Kunde = SetPropValue(nameof(Kunde), Ditem.Kunde, value);
    }
public string Text 
    { 
        get => Ditem.Text;
        set => Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value);
    }
public string Belegnr 
    { 
        get => Ditem.Belegnr;
        set => Ditem.Belegnr = SetPropValue(nameof(Belegnr), Ditem.Belegnr, value);
    }
public int?  Rechnung 
    { 
        get => Ditem.Rechnung;
        set => Ditem.Rechnung = SetPropValue(nameof(Rechnung), Ditem.Rechnung, value);
    }
public int?  Sollkto 
    { 
        get => Ditem.Sollkto;
        set => Ditem.Sollkto = SetPropValue(nameof(Sollkto), Ditem.Sollkto, value);
    }
public int?  Habenkto 
    { 
        get => Ditem.Habenkto;
        set => Ditem.Habenkto = SetPropValue(nameof(Habenkto), Ditem.Habenkto, value);
    }
public short?  Firma 
    { 
        get => Ditem.Firma;
        set => Ditem.Firma = SetPropValue(nameof(Firma), Ditem.Firma, value);
    }
public string Buchungsart 
    { 
        get => Ditem.Buchungsart;
        set => Ditem.Buchungsart = SetPropValue(nameof(Buchungsart), Ditem.Buchungsart, value);
    }
public double?  Ust 
    { 
        get => Ditem.Ust;
        set => Ditem.Ust = SetPropValue(nameof(Ust), Ditem.Ust, value);
    }
/// <summary>
/// Getter only: the entity cannot change it, and LoadProperty fills it through Ditem.
/// </summary>
public double?  Brutto => Ditem.Brutto;

public string Buchungstext 
    { 
        get => Ditem.Buchungstext;
        set => Ditem.Buchungstext = SetPropValue(nameof(Buchungstext), Ditem.Buchungstext, value);
    }
public int?  Adrbuch 
    { 
        get => Ditem.Adrbuch;
        set => Ditem.Adrbuch = SetPropValue(nameof(Adrbuch), Ditem.Adrbuch, value);
    }
public string Lieferant 
    { 
        get => Ditem.Lieferant;
        set => Ditem.Lieferant = SetPropValue(nameof(Lieferant), Ditem.Lieferant, value);
    }
public int?  Ustid 
    { 
        get => Ditem.Ustid;
        set => Ditem.Ustid = SetPropValue(nameof(Ustid), Ditem.Ustid, value);
    }
/// <summary>
/// Getter only, like Brutto, and loaded as an int from the JAHR column.
/// </summary>
public int?  Jahr => Ditem.Jahr;

public bool Istust 
    { 
        get => Ditem.Istust;
        set => Ditem.Istust = SetPropValue(nameof(Istust), Ditem.Istust, value);
    }
/// <summary>
/// InternalCheckValue accepts only "S" or "H" under this name.
/// </summary>
public string Sollhaben 
    { 
        get => Ditem.Sollhaben;
        set => Ditem.Sollhaben = SetPropValue(nameof(Sollhaben), Ditem.Sollhaben, value);
    }
    #endregion
    #region LoadProperty
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        // Each matched upper-case name is read with the CommonExtensions helper for its type and
        // assigned to Ditem without SetPropValue, then true is returned.
        switch (CheckPrefix(propName))
        {
        case "DATUM":
            Ditem.Datum = CommonExtensions.TryGetDateTime(reader, index);
            return true;
        case "BETRAG":
            Ditem.Betrag = CommonExtensions.ReadDoubleValue(reader, index);
            return true;
        case "KUNDE":
            Ditem.Kunde = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "TEXT":
            Ditem.Text = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "BELEGNR":
            Ditem.Belegnr = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "RECHNUNG":
            Ditem.Rechnung = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "SOLLKTO":
            Ditem.Sollkto = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "HABENKTO":
            Ditem.Habenkto = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "FIRMA":
            Ditem.Firma = CommonExtensions.ReadShortValue(reader, index);
            return true;
        case "BUCHUNGSART":
            Ditem.Buchungsart = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "UST":
            Ditem.Ust = CommonExtensions.ReadDoubleValue(reader, index);
            return true;
        // Loading is the path that sets BRUTTO and JAHR, since the entity has no setters for them.
        case "BRUTTO":
            Ditem.Brutto = CommonExtensions.ReadDoubleValue(reader, index);
            return true;
        case "BUCHUNGSTEXT":
            Ditem.Buchungstext = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "ADRBUCH":
            Ditem.Adrbuch = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "LIEFERANT":
            Ditem.Lieferant = CommonExtensions.ReadStringValue(reader, index);
            return true;
        case "USTID":
            Ditem.Ustid = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "JAHR":
            Ditem.Jahr = CommonExtensions.ReadIntValue(reader, index);
            return true;
        case "ISTUST":
            Ditem.Istust = CommonExtensions.ReadBoolValue(reader, index);
            return true;
        case "SOLLHABEN":
            Ditem.Sollhaben = CommonExtensions.ReadStringValue(reader, index);
            return true;
        }
        // Unlisted names are left to the base class.
        return base.LoadProperty(reader, propName, index);
    }
    #endregion
    #region InternalCheckValue
    protected override bool InternalCheckValue(object value, string paramName)
    {
        try
        {
            // Null passes for every name.
            if (value == null) return true;
            switch (paramName.ToUpper())
            {
            case "DATUM":
                if (Convert.ToDateTime(value).Year >= 1940) return true;
                break;
            case "SOLLHABEN":
                // Equals compares a string value by content, so "S" and "H" pass, while "s", " S"
                // or a non-string value such as a char fall through to return false.
                if (Equals(value, "S") || Equals(value, "H")) return true;
                break;
            default:
                return base.InternalCheckValue(value, paramName);
            }
        // Reached when DATUM is before 1940 or SOLLHABEN is neither "S" nor "H".
        return false;
        }
        catch(Exception )
        {
            // A value that ToDateTime cannot convert ends here as a failed check.
            return false;
        }
    }
    #endregion
}
