/*
 * Holds one invoice row, with its customer name, address, bank data and booking amounts, inside a
 * DiVwRechnung data item that every property reads from and writes to. Rows arrive through
 * LoadProperty, which is given a column name and index and copies typed reader values straight
 * into the data item. Public setters route each change through SetPropValue with the property
 * name, and InternalCheckValue holds the per-field value rules. Display strings such as the search
 * name, the address line and the payment reference are built on each read from the stored fields.
 * The IRecAnschrift members map onto the same customer fields, so address code and invoice code
 * share one set of state.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public class EVwRechnung : RecordId, IRecAnschrift
{
    /// <summary>
    /// Backing field for the data item. It is reached only through Ditem, which creates it on first
    /// use, so nothing here has to handle it being unset.
    /// </summary>
    private DiVwRechnung ditem;

    // alt KUNDE_SUCHNAME
    public string KundeSuchname
    {
        // Joins surname, first name and title with single spaces and trims only the ends. Null
        // parts count as empty, so an empty middle part leaves a double space: Kundename1 "A",
        // Kundevorname null and Kundetitel "T" give "A  T".
        get { return (Kundename1 + " " + Kundevorname + " " + Kundetitel).Trim(); }
    }

    // alt KUNDE_TITELVORNAME
    public string KundeTitelname
    {
        // Same parts as KundeSuchname in reverse order. It has the same spacing behaviour, so a
        // missing first name between title and surname leaves two inner spaces.
        get { return (Kundetitel + " " + Kundevorname + " " + Kundename1).Trim(); }
    }

    public string KundeHausnr
    {
        // A Nullable short with no value prints as an empty string, and a null suffix concatenates
        // as empty. Number 12 with suffix "a" gives "12a", and with both unset the result is "".
        get { return Kundehnr.ToString() + Kundehnrtxt; }
    }

    // alt KUNDE_TITELVORNAME
    public string KundeTitelVorname
    {
        // Title and first name only. When both are null the result is "", and when only one is set
        // the trim removes the dangling space.
        get { return (Kundetitel + " " + Kundevorname).Trim(); }
    }

    // Alt KUNDE_STRADRESSE
    public string KundeStrAdresse
    {
        // Builds on KundeHausnr, so an unset house number leaves just the trimmed street name, and
        // a missing street leaves just the number.
        get { return (Kundestrasse + " " + KundeHausnr).Trim(); }
    }

    // Alt KUNDE_ANSCHRIFT
    public string KundeAnschrift
    {
        // The result is not trimmed, and the comma is always present. An empty street part with
        // Plz "1010" and Ort "X" gives ", 1010 X", and all parts empty give ",  ".
        get { return KundeStrAdresse + ", " + Kundeplz + " " + Kundeort; }
    }

    // alt ZAHLUNGSREFERENZ
    public string Zahlungsreferenz
    {
        // Zero-pads year to four digits, company to two and invoice number to six, then
        // concatenates them. Jahr 2100, Firma 3 and Rechnr 42 give "210003000042". The padding
        // does not truncate, so a seven-digit Rechnr lengthens the reference. A null field formats
        // as empty and shortens it.
        get { return $"{Jahr:0000}{Firma:00}{Rechnr:000000}"; }
    }

    // alt RS_GESAMTSPESEN
    public double? GesamtSpesen
    {
        // GetValueOrDefault counts a null part as 0, so the sum always has a value even though the
        // type is nullable. Rk_mahnspesen 5.0 with Rk_verzugszinsen null gives 5.0.
        get { return Rk_mahnspesen.GetValueOrDefault() + Rk_verzugszinsen.GetValueOrDefault(); }
    }

    // alt OFFEN
    public double? GesamtOffen
    {
        // Returns Offen unchanged, including null, so it reflects whatever LoadProperty or the
        // Offen setter last stored.
        get { return Offen; }
    }


    #region overrides

    /// <summary>
    /// The address members in this region forward to the matching Kunde* properties. A write
    /// through the interface therefore takes the same SetPropValue route and changes the same data
    /// item field as a direct write.
    /// </summary>
    public string Strasse
    {
        get { return Kundestrasse; }
        set { Kundestrasse = value; }
    }

    /// <summary>
    /// Read-only because it is derived from three stored parts and has no single field to write
    /// back to.
    /// </summary>
    public string Titelname => KundeTitelname;

    public string Name1
    {
        get { return Kundename1; }
        set { Kundename1 = value; }
    }

    public string Name2
    {
        get { return Kundename2; }
        set { Kundename2 = value; }
    }

    public string Name3
    {
        get { return Kundename3; }
        set { Kundename3 = value; }
    }

    public string Titel
    {
        get { return Kundetitel; }
        set { Kundetitel = value; }
    }

    public string Anrede
    {
        get { return Kundeanrede; }
        set { Kundeanrede = value; }
    }

    public string Vorname
    {
        get { return Kundevorname; }
        set { Kundevorname = value; }
    }

    public short? Hnr
    {
        get { return Kundehnr; }
        set { Kundehnr = value; }
    }

    public string Hnrtxt
    {
        get { return Kundehnrtxt; }
        set { Kundehnrtxt = value; }
    }

    public string Hausnr
    {
        get { return KundeHausnr; }
        // Writing a combined house number splits it through SetHausNr into the numeric Hnr and the
        // text suffix Hnrtxt. Reading it back through KundeHausnr rejoins the two parts.
        set { SetHausNr(value); }
    }

    public string Plz
    {
        get { return Kundeplz; }
        set { Kundeplz = value; }
    }

    public string Ort
    {
        get { return Kundeort; }
        set { Kundeort = value; }
    }

    public string Staat
    {
        get { return Kundestaat; }
        set { Kundestaat = value; }
    }

    public string Bezirk
    {
        get { return Kundebezirk; }
        set { Kundebezirk = value; }
    }

    /// <summary>
    /// No phone field exists on this record, so the interface always receives null here.
    /// </summary>
    public string Tel1 => null;

    /// <summary>
    /// Read-only through the interface. Changes go through Kundeemail.
    /// </summary>
    public string Email => Kundeemail;

    #endregion

    /// <summary>
    /// Splits a combined house number at the index p returned by GetFirstNotNumber. Characters
    /// before p become the short Hnr, and the rest becomes Hnrtxt. With value "12a" and p = 2, Hnr
    /// becomes 12 and Hnrtxt becomes "a".
    /// </summary>
    private void SetHausNr(string value)
    {
        int p = value.GetFirstNotNumber();
        // With p = 0 there is no leading number to parse. Hnr is cleared and the whole input is
        // kept as text, so "a" gives Hnr null and Hnrtxt "a".
        if (p == 0)
        {
            Hnr = null;
            Hnrtxt = value;
            return;
        }

        // Any exception is swallowed, and the old values stay in place for each assignment that
        // was not reached. A leading number too large for a short, such as "99999" with p = 5,
        // throws in short.Parse before either field is written, so both keep their previous
        // values.
        try
        {
            // Hnr is assigned before Hnrtxt. If the Substring call failed, the number would
            // already be updated while the suffix stayed old.
            Hnr = short.Parse(value[0..p]);
            Hnrtxt = value.Substring(p, value.Length-p);
        }
        catch
        {
        }
    }

    #region Properties

    /// <summary>
    /// Created on first access through CreateDataItem, and the result is cast with as to the
    /// concrete type. Every property, the Id accessors and the constructor go through here, so they
    /// all share one instance.
    /// </summary>
    public DiVwRechnung Ditem => ditem ??= CreateDataItem() as DiVwRechnung;

    #endregion 

    #region Constructor

    /// <summary>
    /// Factory the base type calls for the data item. This override always supplies a fresh, empty
    /// DiVwRechnung.
    /// </summary>
    protected override DiBase CreateDataItem()
    {
        return new DiVwRechnung();
    }

    public override T GetData<T>()
    {
        // Hands out the shared data item itself rather than a copy. The result is null when T is
        // not a type that DiVwRechnung can be cast to.
        return Ditem as T;
    }

    protected override int? IdGetter()
    {
        // The record's Id lives on the data item, so reading or writing Id through the base class
        // reads or changes Ditem.Id.
        return Ditem.Id;
    }

    protected override void IdSetter(int? value)
    {
        Ditem.Id = value;
    }

    /// <summary>
    /// Seeds defaults straight on the data item, bypassing the SetPropValue route the public
    /// setters use. Numeric amounts start at 0, flags start at false and several reference fields
    /// start at null. Fields not listed, such as Renr or Rechnungsbetrag, keep whatever
    /// DiVwRechnung itself starts with.
    /// </summary>
    public EVwRechnung()
    {

		// Jahr starts at 0, a value that InternalCheckValue's JAHR range of 1800 to 2200 would
		// reject if it were checked.
		Ditem.Jahr = 0;
		Ditem.Firma = 0;
		Ditem.Rechnr = 0;
		Ditem.Kunde = null;
		Ditem.Datum = null;
		Ditem.Zahlungsart = null;
		Ditem.Nettobetrag = 0;
		Ditem.Sammelrechnung = false;
		Ditem.Ust = 0;
		Ditem.Faellig = null;
		Ditem.Bismonat = 0;
		Ditem.Sammelnr = null;
		Ditem.Kundestaat = null;
		Ditem.Verzugszinsen = 0;
		Ditem.Rueckstand = 0;
		Ditem.Mahnspesen = 0;
		Ditem.Druckstatus = 0;
		Ditem.Eksumme = 0;
		Ditem.Erloes_soll = 0;
		Ditem.Ust_soll = 0;
		Ditem.Rk_mahnspesen = 0;
		Ditem.Rk_verzugszinsen = 0;
		Ditem.Erloes_haben = 0;
		Ditem.Ust_haben = 0;
		Ditem.Rk_storno = 0;
		Ditem.Offen = 0;
		Ditem.Inkasso = false;
		Ditem.Berichtigungsbetrag = 0;
    }

    #endregion

    #region EnPr overrides

    /// <summary>
    /// Each property in this region reads from Ditem and passes the property name, the current
    /// value and the new value to SetPropValue. Whatever SetPropValue returns is what gets stored.
    /// </summary>
    public short? Jahr
    {
        get { return Ditem.Jahr; }
        set { Ditem.Jahr = SetPropValue(nameof(Jahr), Ditem.Jahr, value); }
    }

    public short? Firma
    {
        get { return Ditem.Firma; }
        set { Ditem.Firma = SetPropValue(nameof(Firma), Ditem.Firma, value); }
    }

    public int? Rechnr
    {
        get { return Ditem.Rechnr; }
        set { Ditem.Rechnr = SetPropValue(nameof(Rechnr), Ditem.Rechnr, value); }
    }

    public string Kunde
    {
        get { return Ditem.Kunde; }
        set { Ditem.Kunde = SetPropValue(nameof(Kunde), Ditem.Kunde, value); }
    }

    public DateTime? Datum
    {
        get { return Ditem.Datum; }
        set { Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value); }
    }

    public string Rechnungart
    {
        get { return Ditem.Rechnungart; }
        set { Ditem.Rechnungart = SetPropValue(nameof(Rechnungart), Ditem.Rechnungart, value); }
    }

    public int? Bank
    {
        get { return Ditem.Bank; }
        set { Ditem.Bank = SetPropValue(nameof(Bank), Ditem.Bank, value); }
    }

    public string Zahlungsart
    {
        get { return Ditem.Zahlungsart; }
        set { Ditem.Zahlungsart = SetPropValue(nameof(Zahlungsart), Ditem.Zahlungsart, value); }
    }

    public int? Bankeinzug
    {
        get { return Ditem.Bankeinzug; }
        set { Ditem.Bankeinzug = SetPropValue(nameof(Bankeinzug), Ditem.Bankeinzug, value); }
    }

    public int? Mandatid
    {
        get { return Ditem.Mandatid; }
        set { Ditem.Mandatid = SetPropValue(nameof(Mandatid), Ditem.Mandatid, value); }
    }

    public double? Nettobetrag
    {
        get { return Ditem.Nettobetrag; }
        set { Ditem.Nettobetrag = SetPropValue(nameof(Nettobetrag), Ditem.Nettobetrag, value); }
    }

    /// <summary>
    /// Renr has no setter, so its value comes only from the RENR column in LoadProperty or from
    /// code that writes Ditem directly.
    /// </summary>
    public string Renr
    {
        get { return Ditem.Renr; }
    }

    public string Extrarechnung
    {
        get { return Ditem.Extrarechnung; }
        set { Ditem.Extrarechnung = SetPropValue(nameof(Extrarechnung), Ditem.Extrarechnung, value); }
    }

    public bool Sammelrechnung
    {
        get { return Ditem.Sammelrechnung; }
        set { Ditem.Sammelrechnung = SetPropValue(nameof(Sammelrechnung), Ditem.Sammelrechnung, value); }
    }

    public string Text
    {
        get { return Ditem.Text; }
        set { Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value); }
    }

    public double? Ust
    {
        get { return Ditem.Ust; }
        set { Ditem.Ust = SetPropValue(nameof(Ust), Ditem.Ust, value); }
    }

    public string Status
    {
        get { return Ditem.Status; }
        set { Ditem.Status = SetPropValue(nameof(Status), Ditem.Status, value); }
    }

    public DateTime? Faellig
    {
        get { return Ditem.Faellig; }
        set { Ditem.Faellig = SetPropValue(nameof(Faellig), Ditem.Faellig, value); }
    }

    public short? Vonmonat
    {
        get { return Ditem.Vonmonat; }
        set { Ditem.Vonmonat = SetPropValue(nameof(Vonmonat), Ditem.Vonmonat, value); }
    }

    public short? Objgebmonat
    {
        get { return Ditem.Objgebmonat; }
        set { Ditem.Objgebmonat = SetPropValue(nameof(Objgebmonat), Ditem.Objgebmonat, value); }
    }

    public short? Bismonat
    {
        get { return Ditem.Bismonat; }
        set { Ditem.Bismonat = SetPropValue(nameof(Bismonat), Ditem.Bismonat, value); }
    }

    public string Uebernommen
    {
        get { return Ditem.Uebernommen; }
        set { Ditem.Uebernommen = SetPropValue(nameof(Uebernommen), Ditem.Uebernommen, value); }
    }

    public string Sammelnr
    {
        get { return Ditem.Sammelnr; }
        set { Ditem.Sammelnr = SetPropValue(nameof(Sammelnr), Ditem.Sammelnr, value); }
    }

    public string Kundeanrede
    {
        get { return Ditem.Kundeanrede; }
        set { Ditem.Kundeanrede = SetPropValue(nameof(Kundeanrede), Ditem.Kundeanrede, value); }
    }

    public string Kundetitel
    {
        get { return Ditem.Kundetitel; }
        set { Ditem.Kundetitel = SetPropValue(nameof(Kundetitel), Ditem.Kundetitel, value); }
    }

    public string Kundevorname
    {
        get { return Ditem.Kundevorname; }
        set { Ditem.Kundevorname = SetPropValue(nameof(Kundevorname), Ditem.Kundevorname, value); }
    }

    public string Kundename1
    {
        get { return Ditem.Kundename1; }
        set { Ditem.Kundename1 = SetPropValue(nameof(Kundename1), Ditem.Kundename1, value); }
    }

    public string Kundename2
    {
        get { return Ditem.Kundename2; }
        set { Ditem.Kundename2 = SetPropValue(nameof(Kundename2), Ditem.Kundename2, value); }
    }

    public string Kundename3
    {
        get { return Ditem.Kundename3; }
        set { Ditem.Kundename3 = SetPropValue(nameof(Kundename3), Ditem.Kundename3, value); }
    }

    public string Kundestrasse
    {
        get { return Ditem.Kundestrasse; }
        set { Ditem.Kundestrasse = SetPropValue(nameof(Kundestrasse), Ditem.Kundestrasse, value); }
    }

    public short? Kundehnr
    {
        get { return Ditem.Kundehnr; }
        set { Ditem.Kundehnr = SetPropValue(nameof(Kundehnr), Ditem.Kundehnr, value); }
    }

    public string Kundehnrtxt
    {
        get { return Ditem.Kundehnrtxt; }
        set { Ditem.Kundehnrtxt = SetPropValue(nameof(Kundehnrtxt), Ditem.Kundehnrtxt, value); }
    }

    public string Kundeplz
    {
        get { return Ditem.Kundeplz; }
        set { Ditem.Kundeplz = SetPropValue(nameof(Kundeplz), Ditem.Kundeplz, value); }
    }

    public string Kundeort
    {
        get { return Ditem.Kundeort; }
        set { Ditem.Kundeort = SetPropValue(nameof(Kundeort), Ditem.Kundeort, value); }
    }

    public string Kundestaat
    {
        get { return Ditem.Kundestaat; }
        set { Ditem.Kundestaat = SetPropValue(nameof(Kundestaat), Ditem.Kundestaat, value); }
    }

    public string Kundebezirk
    {
        get { return Ditem.Kundebezirk; }
        set { Ditem.Kundebezirk = SetPropValue(nameof(Kundebezirk), Ditem.Kundebezirk, value); }
    }

    public string Kundeemail
    {
        get { return Ditem.Kundeemail; }
        set { Ditem.Kundeemail = SetPropValue(nameof(Kundeemail), Ditem.Kundeemail, value); }
    }

    public short? Kundeemailpermission
    {
        get { return Ditem.Kundeemailpermission; }
        set { Ditem.Kundeemailpermission = SetPropValue(nameof(Kundeemailpermission), Ditem.Kundeemailpermission, value); }
    }

    public string Fusstext
    {
        get { return Ditem.Fusstext; }
        set { Ditem.Fusstext = SetPropValue(nameof(Fusstext), Ditem.Fusstext, value); }
    }

    public string Beitext
    {
        get { return Ditem.Beitext; }
        set { Ditem.Beitext = SetPropValue(nameof(Beitext), Ditem.Beitext, value); }
    }

    public int? Mahnungid
    {
        get { return Ditem.Mahnungid; }
        set { Ditem.Mahnungid = SetPropValue(nameof(Mahnungid), Ditem.Mahnungid, value); }
    }

    public double? Verzugszinsen
    {
        get { return Ditem.Verzugszinsen; }
        set { Ditem.Verzugszinsen = SetPropValue(nameof(Verzugszinsen), Ditem.Verzugszinsen, value); }
    }

    public double? Rueckstand
    {
        get { return Ditem.Rueckstand; }
        set { Ditem.Rueckstand = SetPropValue(nameof(Rueckstand), Ditem.Rueckstand, value); }
    }

    /// <summary>
    /// Read-only like Renr. It is filled only by LoadProperty from the RECHNUNGSBETRAG column.
    /// </summary>
    public double? Rechnungsbetrag
    {
        get { return Ditem.Rechnungsbetrag; }
    }

    public double? Mahnspesen
    {
        get { return Ditem.Mahnspesen; }
        set { Ditem.Mahnspesen = SetPropValue(nameof(Mahnspesen), Ditem.Mahnspesen, value); }
    }

    /// <summary>
    /// Skonto is the only single-precision amount here, which is why LoadProperty reads it with
    /// ReadFloatValue instead of ReadDoubleValue.
    /// </summary>
    public float? Skonto
    {
        get { return Ditem.Skonto; }
        set { Ditem.Skonto = SetPropValue(nameof(Skonto), Ditem.Skonto, value); }
    }

    public int? Kundeblz
    {
        get { return Ditem.Kundeblz; }
        set { Ditem.Kundeblz = SetPropValue(nameof(Kundeblz), Ditem.Kundeblz, value); }
    }

    public string Kundektonr
    {
        get { return Ditem.Kundektonr; }
        set { Ditem.Kundektonr = SetPropValue(nameof(Kundektonr), Ditem.Kundektonr, value); }
    }

    public string Kundeiban
    {
        get { return Ditem.Kundeiban; }
        set { Ditem.Kundeiban = SetPropValue(nameof(Kundeiban), Ditem.Kundeiban, value); }
    }

    public short? Druckstatus
    {
        get { return Ditem.Druckstatus; }
        set { Ditem.Druckstatus = SetPropValue(nameof(Druckstatus), Ditem.Druckstatus, value); }
    }

    public int? Ertragsgruppe
    {
        get { return Ditem.Ertragsgruppe; }
        set { Ditem.Ertragsgruppe = SetPropValue(nameof(Ertragsgruppe), Ditem.Ertragsgruppe, value); }
    }

    public double? Eksumme
    {
        get { return Ditem.Eksumme; }
        set { Ditem.Eksumme = SetPropValue(nameof(Eksumme), Ditem.Eksumme, value); }
    }

    public DateTime? Lieferdatum
    {
        get { return Ditem.Lieferdatum; }
        set { Ditem.Lieferdatum = SetPropValue(nameof(Lieferdatum), Ditem.Lieferdatum, value); }
    }

    public string Uidnr
    {
        get { return Ditem.Uidnr; }
        set { Ditem.Uidnr = SetPropValue(nameof(Uidnr), Ditem.Uidnr, value); }
    }

    public string Steuernr
    {
        get { return Ditem.Steuernr; }
        set { Ditem.Steuernr = SetPropValue(nameof(Steuernr), Ditem.Steuernr, value); }
    }

    public string Auftragsreferenz
    {
        get { return Ditem.Auftragsreferenz; }
        set { Ditem.Auftragsreferenz = SetPropValue(nameof(Auftragsreferenz), Ditem.Auftragsreferenz, value); }
    }

    public short? Eibstatus
    {
        get { return Ditem.Eibstatus; }
        set { Ditem.Eibstatus = SetPropValue(nameof(Eibstatus), Ditem.Eibstatus, value); }
    }

    public string Eibmessage
    {
        get { return Ditem.Eibmessage; }
        set { Ditem.Eibmessage = SetPropValue(nameof(Eibmessage), Ditem.Eibmessage, value); }
    }

    public string Ico_debtor_id
    {
        get { return Ditem.Ico_debtor_id; }
        set { Ditem.Ico_debtor_id = SetPropValue(nameof(Ico_debtor_id), Ditem.Ico_debtor_id, value); }
    }

    public string Ico_claim_id
    {
        get { return Ditem.Ico_claim_id; }
        set { Ditem.Ico_claim_id = SetPropValue(nameof(Ico_claim_id), Ditem.Ico_claim_id, value); }
    }

    public double? Erloes_soll
    {
        get { return Ditem.Erloes_soll; }
        set { Ditem.Erloes_soll = SetPropValue(nameof(Erloes_soll), Ditem.Erloes_soll, value); }
    }

    public double? Ust_soll
    {
        get { return Ditem.Ust_soll; }
        set { Ditem.Ust_soll = SetPropValue(nameof(Ust_soll), Ditem.Ust_soll, value); }
    }

    public double? Rk_mahnspesen
    {
        get { return Ditem.Rk_mahnspesen; }
        set { Ditem.Rk_mahnspesen = SetPropValue(nameof(Rk_mahnspesen), Ditem.Rk_mahnspesen, value); }
    }

    public double? Rk_verzugszinsen
    {
        get { return Ditem.Rk_verzugszinsen; }
        set { Ditem.Rk_verzugszinsen = SetPropValue(nameof(Rk_verzugszinsen), Ditem.Rk_verzugszinsen, value); }
    }

    public double? Erloes_haben
    {
        get { return Ditem.Erloes_haben; }
        set { Ditem.Erloes_haben = SetPropValue(nameof(Erloes_haben), Ditem.Erloes_haben, value); }
    }

    public double? Ust_haben
    {
        get { return Ditem.Ust_haben; }
        set { Ditem.Ust_haben = SetPropValue(nameof(Ust_haben), Ditem.Ust_haben, value); }
    }

    public double? Rk_storno
    {
        get { return Ditem.Rk_storno; }
        set { Ditem.Rk_storno = SetPropValue(nameof(Rk_storno), Ditem.Rk_storno, value); }
    }

    public double? Offen
    {
        get { return Ditem.Offen; }
        set { Ditem.Offen = SetPropValue(nameof(Offen), Ditem.Offen, value); }
    }

    public int? Rk_buchid
    {
        get { return Ditem.Rk_buchid; }
        set { Ditem.Rk_buchid = SetPropValue(nameof(Rk_buchid), Ditem.Rk_buchid, value); }
    }

    public DateTime? Eingang
    {
        get { return Ditem.Eingang; }
        set { Ditem.Eingang = SetPropValue(nameof(Eingang), Ditem.Eingang, value); }
    }

    public bool Inkasso
    {
        get { return Ditem.Inkasso; }
        set { Ditem.Inkasso = SetPropValue(nameof(Inkasso), Ditem.Inkasso, value); }
    }

    /// <summary>
    /// Soll, Haben, Saldo and Rk_ust have no setters. They take their values only from the matching
    /// columns in LoadProperty.
    /// </summary>
    public double? Soll
    {
        get { return Ditem.Soll; }
    }

    public double? Haben
    {
        get { return Ditem.Haben; }
    }

    public double? Saldo
    {
        get { return Ditem.Saldo; }
    }

    public double? Rk_ust
    {
        get { return Ditem.Rk_ust; }
    }

    public string Berichtigung
    {
        get { return Ditem.Berichtigung; }
        set { Ditem.Berichtigung = SetPropValue(nameof(Berichtigung), Ditem.Berichtigung, value); }
    }

    public double? Berichtigungsbetrag
    {
        get { return Ditem.Berichtigungsbetrag; }
        set { Ditem.Berichtigungsbetrag = SetPropValue(nameof(Berichtigungsbetrag), Ditem.Berichtigungsbetrag, value); }
    }

    public string Umbuchflag
    {
        get { return Ditem.Umbuchflag; }
        set { Ditem.Umbuchflag = SetPropValue(nameof(Umbuchflag), Ditem.Umbuchflag, value); }
    }

    /// <summary>
    /// Maps one reader column onto its data item field by name and returns true when the name is
    /// known. The assignments write Ditem directly instead of through SetPropValue, so loading a
    /// row does not follow the setter path, and the read-only fields can be filled only here.
    /// Unknown names fall through to the base class.
    /// </summary>
    public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
    {
        // The labels are upper-case column names. They are compared with what CheckPrefix returns
        // for propName, not with propName itself.
        switch (CheckPrefix(propName))
        {
            case "JAHR":
                Ditem.Jahr = reader.ReadShortValue(index);
                return true;
			case "FIRMA":
                Ditem.Firma = reader.ReadShortValue(index);
                return true;
			case "RECHNR":
                Ditem.Rechnr = reader.ReadIntValue(index);
                return true;
			case "KUNDE":
                Ditem.Kunde = reader.ReadStringValue(index);
                return true;
			case "DATUM":
                // All four date columns (DATUM, FAELLIG, LIEFERDATUM and EINGANG) are read with
                // TryGetDateTime rather than a Read*Value helper.
                Ditem.Datum = reader.TryGetDateTime(index);
                return true;
			case "RECHNUNGART":
                Ditem.Rechnungart = reader.ReadStringValue(index);
                return true;
			case "BANK":
                Ditem.Bank = reader.ReadIntValue(index);
                return true;
			case "ZAHLUNGSART":
                Ditem.Zahlungsart = reader.ReadStringValue(index);
                return true;
			case "BANKEINZUG":
                Ditem.Bankeinzug = reader.ReadIntValue(index);
                return true;
			case "MANDATID":
                Ditem.Mandatid = reader.ReadIntValue(index);
                return true;
			case "NETTOBETRAG":
                Ditem.Nettobetrag = reader.ReadDoubleValue(index);
                return true;
			case "RENR":
                // The only place in this type where Renr gets a value, because the Renr property
                // is read-only.
                Ditem.Renr = reader.ReadStringValue(index);
                return true;
			case "EXTRARECHNUNG":
                Ditem.Extrarechnung = reader.ReadStringValue(index);
                return true;
			case "SAMMELRECHNUNG":
                Ditem.Sammelrechnung = reader.ReadBoolValue(index);
                return true;
			case "TEXT":
                Ditem.Text = reader.ReadStringValue(index);
                return true;
			case "UST":
                Ditem.Ust = reader.ReadDoubleValue(index);
                return true;
			case "STATUS":
                Ditem.Status = reader.ReadStringValue(index);
                return true;
			case "FAELLIG":
                Ditem.Faellig = reader.TryGetDateTime(index);
                return true;
			case "VONMONAT":
                Ditem.Vonmonat = reader.ReadShortValue(index);
                return true;
			case "OBJGEBMONAT":
                Ditem.Objgebmonat = reader.ReadShortValue(index);
                return true;
			case "BISMONAT":
                Ditem.Bismonat = reader.ReadShortValue(index);
                return true;
			case "UEBERNOMMEN":
                Ditem.Uebernommen = reader.ReadStringValue(index);
                return true;
			case "SAMMELNR":
                Ditem.Sammelnr = reader.ReadStringValue(index);
                return true;
			case "KUNDEANREDE":
                Ditem.Kundeanrede = reader.ReadStringValue(index);
                return true;
			case "KUNDETITEL":
                Ditem.Kundetitel = reader.ReadStringValue(index);
                return true;
			case "KUNDEVORNAME":
                Ditem.Kundevorname = reader.ReadStringValue(index);
                return true;
			case "KUNDENAME1":
                Ditem.Kundename1 = reader.ReadStringValue(index);
                return true;
			case "KUNDENAME2":
                Ditem.Kundename2 = reader.ReadStringValue(index);
                return true;
			case "KUNDENAME3":
                Ditem.Kundename3 = reader.ReadStringValue(index);
                return true;
			case "KUNDESTRASSE":
                Ditem.Kundestrasse = reader.ReadStringValue(index);
                return true;
			case "KUNDEHNR":
                Ditem.Kundehnr = reader.ReadShortValue(index);
                return true;
			case "KUNDEHNRTXT":
                Ditem.Kundehnrtxt = reader.ReadStringValue(index);
                return true;
			case "KUNDEPLZ":
                Ditem.Kundeplz = reader.ReadStringValue(index);
                return true;
			case "KUNDEORT":
                Ditem.Kundeort = reader.ReadStringValue(index);
                return true;
			case "KUNDESTAAT":
                Ditem.Kundestaat = reader.ReadStringValue(index);
                return true;
			case "KUNDEBEZIRK":
                Ditem.Kundebezirk = reader.ReadStringValue(index);
                return true;
			case "KUNDEEMAIL":
                Ditem.Kundeemail = reader.ReadStringValue(index);
                return true;
			case "KUNDEEMAILPERMISSION":
                Ditem.Kundeemailpermission = reader.ReadShortValue(index);
                return true;
			case "FUSSTEXT":
                Ditem.Fusstext = reader.ReadStringValue(index);
                return true;
			case "BEITEXT":
                Ditem.Beitext = reader.ReadStringValue(index);
                return true;
			case "MAHNUNGID":
                Ditem.Mahnungid = reader.ReadIntValue(index);
                return true;
			case "VERZUGSZINSEN":
                Ditem.Verzugszinsen = reader.ReadDoubleValue(index);
                return true;
			case "RUECKSTAND":
                Ditem.Rueckstand = reader.ReadDoubleValue(index);
                return true;
			case "RECHNUNGSBETRAG":
                Ditem.Rechnungsbetrag = reader.ReadDoubleValue(index);
                return true;
			case "MAHNSPESEN":
                Ditem.Mahnspesen = reader.ReadDoubleValue(index);
                return true;
			case "SKONTO":
                // Matches the float type of Skonto, unlike the other amount columns, which are
                // read as double.
                Ditem.Skonto = reader.ReadFloatValue(index);
                return true;
			case "KUNDEBLZ":
                Ditem.Kundeblz = reader.ReadIntValue(index);
                return true;
			case "KUNDEKTONR":
                Ditem.Kundektonr = reader.ReadStringValue(index);
                return true;
			case "KUNDEIBAN":
                Ditem.Kundeiban = reader.ReadStringValue(index);
                return true;
			case "DRUCKSTATUS":
                Ditem.Druckstatus = reader.ReadShortValue(index);
                return true;
			case "ERTRAGSGRUPPE":
                Ditem.Ertragsgruppe = reader.ReadIntValue(index);
                return true;
			case "EKSUMME":
                Ditem.Eksumme = reader.ReadDoubleValue(index);
                return true;
			case "LIEFERDATUM":
                Ditem.Lieferdatum = reader.TryGetDateTime(index);
                return true;
			case "UIDNR":
                Ditem.Uidnr = reader.ReadStringValue(index);
                return true;
			case "STEUERNR":
                Ditem.Steuernr = reader.ReadStringValue(index);
                return true;
			case "AUFTRAGSREFERENZ":
                Ditem.Auftragsreferenz = reader.ReadStringValue(index);
                return true;
			case "EIBSTATUS":
                Ditem.Eibstatus = reader.ReadShortValue(index);
                return true;
			case "EIBMESSAGE":
                Ditem.Eibmessage = reader.ReadStringValue(index);
                return true;
			case "ICO_DEBTOR_ID":
                Ditem.Ico_debtor_id = reader.ReadStringValue(index);
                return true;
			case "ICO_CLAIM_ID":
                Ditem.Ico_claim_id = reader.ReadStringValue(index);
                return true;
			case "ERLOES_SOLL":
                Ditem.Erloes_soll = reader.ReadDoubleValue(index);
                return true;
			case "UST_SOLL":
                Ditem.Ust_soll = reader.ReadDoubleValue(index);
                return true;
			case "RK_MAHNSPESEN":
                Ditem.Rk_mahnspesen = reader.ReadDoubleValue(index);
                return true;
			case "RK_VERZUGSZINSEN":
                Ditem.Rk_verzugszinsen = reader.ReadDoubleValue(index);
                return true;
			case "ERLOES_HABEN":
                Ditem.Erloes_haben = reader.ReadDoubleValue(index);
                return true;
			case "UST_HABEN":
                Ditem.Ust_haben = reader.ReadDoubleValue(index);
                return true;
			case "RK_STORNO":
                Ditem.Rk_storno = reader.ReadDoubleValue(index);
                return true;
			case "OFFEN":
                Ditem.Offen = reader.ReadDoubleValue(index);
                return true;
			case "RK_BUCHID":
                Ditem.Rk_buchid = reader.ReadIntValue(index);
                return true;
			case "EINGANG":
                Ditem.Eingang = reader.TryGetDateTime(index);
                return true;
			case "INKASSO":
                Ditem.Inkasso = reader.ReadBoolValue(index);
                return true;
			case "SOLL":
                Ditem.Soll = reader.ReadDoubleValue(index);
                return true;
			case "HABEN":
                Ditem.Haben = reader.ReadDoubleValue(index);
                return true;
			case "SALDO":
                Ditem.Saldo = reader.ReadDoubleValue(index);
                return true;
			case "RK_UST":
                Ditem.Rk_ust = reader.ReadDoubleValue(index);
                return true;
			case "BERICHTIGUNG":
                Ditem.Berichtigung = reader.ReadStringValue(index);
                return true;
			case "BERICHTIGUNGSBETRAG":
                Ditem.Berichtigungsbetrag = reader.ReadDoubleValue(index);
                return true;
			case "UMBUCHFLAG":
                Ditem.Umbuchflag = reader.ReadStringValue(index);
                return true;

            default:
                // Lets the base class handle column names this type does not define and report
                // whether it recognised them.
                return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>
    /// Returns whether a value is acceptable for the named field. Fields without a case here are
    /// judged by the base class. Any exception while converting or comparing turns into false
    /// instead of reaching the caller.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
        try
        {
            // Null passes for every field, including those with ranges, so clearing a value is
            // never rejected here.
            if (value == null) return true;
            // The field name is upper-cased before matching, so "jahr" and "Jahr" both reach the
            // JAHR rule. A null name throws here and is answered with false by the catch.
            switch (paramName.ToUpper())
			{
				case "JAHR":
                    short sh;
                    // Converts the value with Convert.ToInt16 and accepts 1800 to 2200 inclusive.
                    // The string "2100" passes, 1799 fails, and 70000 overflows the conversion and
                    // ends up as false through the catch.
                    sh = Convert.ToInt16(value);
                    return (sh >= 1800 && sh <= 2200);
				case "DATUM":
                    var d1 = Convert.ToDateTime(value);
                    // Only a lower bound is enforced: any date in 1940 or later passes, and values
                    // that cannot be converted to a date fail through the catch.
                    return (d1.Year >= 1940);
				case "ZAHLUNGSART":
                    // Equals(object, object) here matches only the strings "0" through "5". A
                    // boxed integer 3 is not equal to "3", so numeric values fail this rule.
                    if (Equals(value, "0")) return true;
				    if (Equals(value, "1")) return true;
				    if (Equals(value, "2")) return true;
				    if (Equals(value, "3")) return true;
				    if (Equals(value, "4")) return true;
				    if (Equals(value, "5")) return true;
				    return false;
				case "EXTRARECHNUNG":
                    // Any bool is accepted, and otherwise only the exact upper-case strings "J",
                    // "N" or "X" pass. Lower-case "j" is rejected.
                    if (value is System.Boolean) return true;
				    if (Equals(value, "J")) return true;
				    if (Equals(value, "N")) return true;
				    if (Equals(value, "X")) return true;
				    return false;
				case "FAELLIG":
                    var d2 = Convert.ToDateTime(value);
                    return (d2.Year >= 1940);
				case "BISMONAT":
                    short sh1;
                    sh1 = Convert.ToInt16(value);
                    // Accepts 0 to 12 inclusive. The constructor's default Bismonat of 0 lies
                    // inside this range, and 13 is rejected.
                    return (sh1 >= 0 && sh1 <= 12);
				case "UEBERNOMMEN":
                    // Same rule as EXTRARECHNUNG: any bool, or exactly "J", "N" or "X".
                    if (value is bool) return true;
				    if (Equals(value, "J")) return true;
				    if (Equals(value, "N")) return true;
				    if (Equals(value, "X")) return true;
				    return false;
				case "LIEFERDATUM":
                    var d3 = Convert.ToDateTime(value);
                    return (d3.Year >= 1940);
				case "EINGANG":
                    var d4 = Convert.ToDateTime(value);
                    return (d4.Year >= 1940);

                default:
                    // Fields without a rule here, such as Firma or Rechnr, are judged by the base
                    // class implementation.
                    return base.InternalCheckValue(value, paramName);
            }
        }
        catch (Exception)
        {
            // Conversion and format failures, such as a non-numeric string for JAHR or a non-date
            // for DATUM, end up here and make the value invalid.
            return false;
        }
    }

    #endregion
}
