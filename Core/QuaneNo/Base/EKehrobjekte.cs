/*
 * Wraps one record's field values in a DiKehrobjekte data item that is created on first use and
 * then reused, so the properties, the id accessors and GetData all share that single instance.
 * Getters return the item's field directly. Setters pass the property name, the current value and
 * the new value to SetPropValue and store whatever it returns. LoadProperty fills the item from an
 * IDataReader one column at a time: it picks the field by the name CheckPrefix returns and hands
 * unmatched names to the base class. InternalCheckValue sets a year floor for the date fields and
 * fixed ranges for Modus and Jahr, and passes every other name to the base check.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

using LorleVel;

namespace QuaneNo.Base
{
  /// <summary>
  /// Entity for one sweeping object. Every public property reads and writes a single lazily created
  /// DiKehrobjekte, which holds the actual field values. This class adds loading from a data reader
  /// and value checks on top of it.
  /// </summary>
  public class EKehrobjekte : RecordId
  {
    /// <summary>
    /// Backing field for Ditem. It stays null until first accessed, and is then filled once from
    /// CreateDataItem.
    /// </summary>
    private DiKehrobjekte ditem;
    /// <summary>
    /// Only a getter is exposed, so callers cannot replace the data item. They can still assign its
    /// fields directly, for example Ditem.Modus = 99, and such writes skip SetPropValue as well.
    /// </summary>
    public DiKehrobjekte Ditem
    {
      // Creates the data item on first access, so every property and the id accessors can use
      // Ditem without a null check. The constructor body already relies on this, because it writes
      // to Ditem straight away.
      get 
      {
        // Uses "as", so if CreateDataItem ever returned a different DiBase type, ditem would stay
        // null. Every later access would then try to create it again.
        if (ditem == null)
          ditem = (CreateDataItem() as DiKehrobjekte);
        // After the first call this returns the same instance every time, so a reference taken
        // from Ditem or GetData keeps seeing later property writes and loaded columns.
        return ditem;
      }
    }

    /// <summary>
    /// Factory used by the Ditem getter. It must return a DiKehrobjekte, because the getter casts
    /// the result to that type.
    /// </summary>
    protected override DiBase CreateDataItem()
    {
      // Each call builds a fresh item. The Ditem getter is the caller shown here, and it keeps the
      // first result, so within one entity this runs once unless the cast fails.
      return new DiKehrobjekte();
    }

    /// <summary>
    /// Returns the data item as T. If T is not a type the data item can be converted to, the result
    /// is null rather than an exception.
    /// </summary>
    public override T GetData<T>()
    {
      // When T is DiKehrobjekte or one of its base types, such as DiBase, this returns the cached
      // item itself and not a copy. Changes made through the result therefore show up in the
      // entity's properties.
      return this.Ditem as T;
    }
    

    /// <summary>
    /// The record id is kept on the data item itself, so it travels with the rest of the field
    /// values.
    /// </summary>
    protected override int? IdGetter() 
    { 
      // Going through the Ditem property instead of the ditem field means the item is created here
      // if it does not exist yet, so this does not depend on the constructor having run first.
      return this.Ditem.Id;
    } 
    /// <summary>
    /// Unlike the public properties, the id is written straight to the item without SetPropValue.
    /// InternalCheckValue is not consulted for it, and any int or null is stored as given.
    /// </summary>
    protected override void IdSetter(int? value) 
    { 
      this.Ditem.Id = value;
    }

    /// <summary>
    /// Sets starting values for part of the fields, writing directly to the data item and bypassing
    /// SetPropValue. Fields not listed here, such as Kehrbuch, the Frei and Z series and the dates
    /// other than Bearbeitung, keep whatever DiKehrobjekte gives them.
    /// </summary>
    public EKehrobjekte() :
      base()
    {

        // Nummer, Objekt and Kunde start as null, so their getters return null, not an empty
        // string, until a setter or LoadProperty fills them.
        Ditem.Nummer = null;
        Ditem.Objekt = null;
        Ditem.Kunde = null;
        // Numeric starting values are 0 rather than null, so these nullable fields have a value
        // before any row is loaded.
        Ditem.Bewohner = 0;
        // The literal 0 is an int constant that fits a short, so it converts implicitly to short?
        // here. The same holds for Firma and Modus below.
        Ditem.Preisklasse = 0;
        // default(DateTime?) is null, so Bearbeitung starts with no date rather than
        // DateTime.MinValue, whose year 1 would fail the 1940 check.
        Ditem.Bearbeitung = default(DateTime?);
        // Aliquot is a plain bool, since its property returns bool, so it cannot start as null.
        // False is its starting value, as it is for the other bool fields set below.
        Ditem.Aliquot = false;
        Ditem.Firma = 0;
        Ditem.Modus = 0;
        Ditem.Mitarbeiter = null;
        Ditem.Abrechnen = false;
        Ditem.Kehrkarte = false;
        Ditem.Jahresabschluss = false;
        Ditem.Quittierung = false;
        Ditem.Drucktermine = false;
        Ditem.Druckkehrtermine = false;
        Ditem.Ktmail = false;
        // Aktiviert starts false like the other flags and keeps that value until a setter or a
        // loaded AKTIVIERT column changes it.
        Ditem.Aktiviert = false;
        // Jahr starts at 0, which lies outside the 1800 to 2200 range that InternalCheckValue
        // enforces for this name.
        Ditem.Jahr = 0;
        Ditem.Peradresse = false;
        Ditem.Kehrkunde = false;
        Ditem.Sammelnr = null;
        Ditem.Name1 = null;
        // Adresseid, and Ortid below, start at 0 rather than null, so code testing HasValue on
        // them sees a value before any row is loaded. This class gives 0 no special handling.
        Ditem.Adresseid = 0;
        Ditem.Strasse = null;
        Ditem.Ortid = 0;
        Ditem.Plz = null;
        Ditem.Ort = null;
        Ditem.Staat = null;
        // None of these assignments reads another field, so their order does not matter. Adding or
        // moving one changes only that field's starting value.
        Ditem.Kehrplanankunde = false;
        Ditem.Insketchchim = false;
    }

    /// <summary>
    /// Each property follows the same pattern. The getter reads the data item, and the setter
    /// stores whatever SetPropValue returns under the property's own name. That name string is also
    /// the key InternalCheckValue upper-cases, so it must stay identical to the property name.
    /// </summary>
    public string Nummer
    {
      // The getter does no check and no conversion. It returns the item's field exactly as stored,
      // including values that came in through LoadProperty.
      get { return this.Ditem.Nummer; }
      set
      {
        // The arguments are the literal name, the current item value and the new value, in that
        // order. What lands in the item is SetPropValue's result, not value itself, so the stored
        // string is whatever that call returns.
        Ditem.Nummer = SetPropValue("Nummer",this.Ditem.Nummer, value, true);
      }
    }

    public string Objekt
    {
      get { return this.Ditem.Objekt; }
      set
      {
        Ditem.Objekt = SetPropValue("Objekt",this.Ditem.Objekt, value, true);
      }
    }

    public string Kunde
    {
      get { return this.Ditem.Kunde; }
      set
      {
        Ditem.Kunde = SetPropValue("Kunde",this.Ditem.Kunde, value, true);
      }
    }

    /// <summary>
    /// Bewohner has no case in InternalCheckValue, so an int reaches only the base rules. Null
    /// returns true before the switch.
    /// </summary>
    public int? Bewohner
    {
      get { return this.Ditem.Bewohner; }
      set
      {
        Ditem.Bewohner = SetPropValue("Bewohner",this.Ditem.Bewohner, value, true);
      }
    }

    public short? Preisklasse
    {
      get { return this.Ditem.Preisklasse; }
      set
      {
        Ditem.Preisklasse = SetPropValue("Preisklasse",this.Ditem.Preisklasse, value, true);
      }
    }

    /// <summary>
    /// Subject to the year-from-1940 rule in InternalCheckValue.
    /// </summary>
    public DateTime? Bearbeitung
    {
      get { return this.Ditem.Bearbeitung; }
      set
      {
        // Setting null clears the date. The check accepts null at once, before any conversion to
        // DateTime is tried.
        Ditem.Bearbeitung = SetPropValue("Bearbeitung",this.Ditem.Bearbeitung, value, true);
      }
    }

    public bool Aliquot
    {
      get { return this.Ditem.Aliquot; }
      set
      {
        // A bool can never be null, and Aliquot has no check case, so every true or false
        // assignment is judged by the base rules alone.
        Ditem.Aliquot = SetPropValue("Aliquot",this.Ditem.Aliquot, value, true);
      }
    }

    public short? Firma
    {
      get { return this.Ditem.Firma; }
      set
      {
        // Firma is one of the short? fields with no range rule in this class. A value such as -5
        // passes the switch and is judged only by the base check.
        Ditem.Firma = SetPropValue("Firma",this.Ditem.Firma, value, true);
      }
    }

    /// <summary>
    /// Subject to the 0 to 12 rule in InternalCheckValue.
    /// </summary>
    public short? Modus
    {
      get { return this.Ditem.Modus; }
      set
      {
        // If the check runs on 13, it returns false. What the setter then stores is whatever
        // SetPropValue returns, and that method is not defined in this class.
        Ditem.Modus = SetPropValue("Modus",this.Ditem.Modus, value, true);
      }
    }

    public string Kehrbuch
    {
      get { return this.Ditem.Kehrbuch; }
      set
      {
        Ditem.Kehrbuch = SetPropValue("Kehrbuch",this.Ditem.Kehrbuch, value, true);
      }
    }

    public string Mitarbeiter
    {
      get { return this.Ditem.Mitarbeiter; }
      set
      {
        Ditem.Mitarbeiter = SetPropValue("Mitarbeiter",this.Ditem.Mitarbeiter, value, true);
      }
    }

    /// <summary>
    /// Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are separate fields with separate names. Nothing
    /// here keeps them distinct or in any order.
    /// </summary>
    public string Mitarbeiter2
    {
      get { return this.Ditem.Mitarbeiter2; }
      set
      {
        Ditem.Mitarbeiter2 = SetPropValue("Mitarbeiter2",this.Ditem.Mitarbeiter2, value, true);
      }
    }

    public string Mitarbeiter3
    {
      get { return this.Ditem.Mitarbeiter3; }
      set
      {
        Ditem.Mitarbeiter3 = SetPropValue("Mitarbeiter3",this.Ditem.Mitarbeiter3, value, true);
      }
    }

    public float? Wegzeit
    {
      get { return this.Ditem.Wegzeit; }
      set
      {
        // Wegzeit is a float?, so a double assigned from code must be cast first. Precision beyond
        // about seven significant digits can be lost in that cast.
        Ditem.Wegzeit = SetPropValue("Wegzeit",this.Ditem.Wegzeit, value, true);
      }
    }

    public double? Pauschalbetrag
    {
      get { return this.Ditem.Pauschalbetrag; }
      set
      {
        // Pauschalbetrag is the only double? property in this class. No amount range is checked
        // for it here.
        Ditem.Pauschalbetrag = SetPropValue("Pauschalbetrag",this.Ditem.Pauschalbetrag, value, true);
      }
    }

    public bool Abrechnen
    {
      get { return this.Ditem.Abrechnen; }
      set
      {
        Ditem.Abrechnen = SetPropValue("Abrechnen",this.Ditem.Abrechnen, value, true);
      }
    }

    public string Suchcode
    {
      get { return this.Ditem.Suchcode; }
      set
      {
        Ditem.Suchcode = SetPropValue("Suchcode",this.Ditem.Suchcode, value, true);
      }
    }

    public string Freitext
    {
      get { return this.Ditem.Freitext; }
      set
      {
        Ditem.Freitext = SetPropValue("Freitext",this.Ditem.Freitext, value, true);
      }
    }

    public int? Baujahr
    {
      get { return this.Ditem.Baujahr; }
      set
      {
        // Baujahr has no year floor, unlike the date fields, so a year such as 1500 passes this
        // class's switch. Only the base check can reject it.
        Ditem.Baujahr = SetPropValue("Baujahr",this.Ditem.Baujahr, value, true);
      }
    }

    public short? Geohoehe
    {
      get { return this.Ditem.Geohoehe; }
      set
      {
        // Geohoehe is a short?, so a value outside -32768 to 32767 cannot be assigned from code
        // without an explicit cast.
        Ditem.Geohoehe = SetPropValue("Geohoehe",this.Ditem.Geohoehe, value, true);
      }
    }

    public string Objekttyp
    {
      get { return this.Ditem.Objekttyp; }
      set
      {
        Ditem.Objekttyp = SetPropValue("Objekttyp",this.Ditem.Objekttyp, value, true);
      }
    }

    public int? Besitzer
    {
      get { return this.Ditem.Besitzer; }
      set
      {
        Ditem.Besitzer = SetPropValue("Besitzer",this.Ditem.Besitzer, value, true);
      }
    }

    public float? Objgeb
    {
      get { return this.Ditem.Objgeb; }
      set
      {
        // Objgeb is a float? like Wegzeit and has no check case.
        Ditem.Objgeb = SetPropValue("Objgeb",this.Ditem.Objgeb, value, true);
      }
    }

    public bool Kehrkarte
    {
      get { return this.Ditem.Kehrkarte; }
      set
      {
        Ditem.Kehrkarte = SetPropValue("Kehrkarte",this.Ditem.Kehrkarte, value, true);
      }
    }

    public string Text
    {
      get { return this.Ditem.Text; }
      set
      {
        Ditem.Text = SetPropValue("Text",this.Ditem.Text, value, true);
      }
    }

    /// <summary>
    /// Subject to the year-from-1940 rule in InternalCheckValue.
    /// </summary>
    public DateTime? Aufnahme
    {
      get { return this.Ditem.Aufnahme; }
      set
      {
        Ditem.Aufnahme = SetPropValue("Aufnahme",this.Ditem.Aufnahme, value, true);
      }
    }

    public bool Jahresabschluss
    {
      get { return this.Ditem.Jahresabschluss; }
      set
      {
        Ditem.Jahresabschluss = SetPropValue("Jahresabschluss",this.Ditem.Jahresabschluss, value, true);
      }
    }

    public int? Route
    {
      get { return this.Ditem.Route; }
      set
      {
        // Route, Route2 and Route3 are independent int? fields. Setting one leaves the other two
        // untouched.
        Ditem.Route = SetPropValue("Route",this.Ditem.Route, value, true);
      }
    }

    public int? Route2
    {
      get { return this.Ditem.Route2; }
      set
      {
        Ditem.Route2 = SetPropValue("Route2",this.Ditem.Route2, value, true);
      }
    }

    public int? Route3
    {
      get { return this.Ditem.Route3; }
      set
      {
        Ditem.Route3 = SetPropValue("Route3",this.Ditem.Route3, value, true);
      }
    }

    public bool Quittierung
    {
      get { return this.Ditem.Quittierung; }
      set
      {
        Ditem.Quittierung = SetPropValue("Quittierung",this.Ditem.Quittierung, value, true);
      }
    }

    public int? Gemeindenr
    {
      get { return this.Ditem.Gemeindenr; }
      set
      {
        // Gemeindenr and the later Ortgemeindenr are separate int? fields read from separate
        // columns. Nothing in this class keeps them equal.
        Ditem.Gemeindenr = SetPropValue("Gemeindenr",this.Ditem.Gemeindenr, value, true);
      }
    }

    public bool Drucktermine
    {
      get { return this.Ditem.Drucktermine; }
      set
      {
        Ditem.Drucktermine = SetPropValue("Drucktermine",this.Ditem.Drucktermine, value, true);
      }
    }

    /// <summary>
    /// Subject to the year-from-1940 rule in InternalCheckValue.
    /// </summary>
    public DateTime? Feuerbeschau
    {
      get { return this.Ditem.Feuerbeschau; }
      set
      {
        // A DateTime value is tested by its Year as it is. A string value is first parsed by
        // Convert.ToDateTime using the current culture, so the same text can pass on one machine
        // and fail to parse on another.
        Ditem.Feuerbeschau = SetPropValue("Feuerbeschau",this.Ditem.Feuerbeschau, value, true);
      }
    }

    /// <summary>
    /// Subject to the year-from-1940 rule in InternalCheckValue.
    /// </summary>
    public DateTime? Messung
    {
      get { return this.Ditem.Messung; }
      set
      {
        Ditem.Messung = SetPropValue("Messung",this.Ditem.Messung, value, true);
      }
    }

    public string Vereinbarung
    {
      get { return this.Ditem.Vereinbarung; }
      set
      {
        Ditem.Vereinbarung = SetPropValue("Vereinbarung",this.Ditem.Vereinbarung, value, true);
      }
    }

    public bool Druckkehrtermine
    {
      get { return this.Ditem.Druckkehrtermine; }
      set
      {
        Ditem.Druckkehrtermine = SetPropValue("Druckkehrtermine",this.Ditem.Druckkehrtermine, value, true);
      }
    }

    public bool Ktmail
    {
      get { return this.Ditem.Ktmail; }
      set
      {
        Ditem.Ktmail = SetPropValue("Ktmail",this.Ditem.Ktmail, value, true);
      }
    }

    public short? Hk
    {
      get { return this.Ditem.Hk; }
      set
      {
        Ditem.Hk = SetPropValue("Hk",this.Ditem.Hk, value, true);
      }
    }

    public bool Aktiviert
    {
      get { return this.Ditem.Aktiviert; }
      set
      {
        Ditem.Aktiviert = SetPropValue("Aktiviert",this.Ditem.Aktiviert, value, true);
      }
    }

    /// <summary>
    /// Subject to the 1800 to 2200 rule in InternalCheckValue.
    /// </summary>
    public short? Jahr
    {
      get { return this.Ditem.Jahr; }
      set
      {
        // If the check runs here, 2000 is accepted and 1799 or 2201 are rejected. The
        // constructor's 0 would also be rejected if it were assigned through this setter.
        Ditem.Jahr = SetPropValue("Jahr",this.Ditem.Jahr, value, true);
      }
    }

    public string Objektart
    {
      get { return this.Ditem.Objektart; }
      set
      {
        Ditem.Objektart = SetPropValue("Objektart",this.Ditem.Objektart, value, true);
      }
    }

    public string Internebezeichnung
    {
      get { return this.Ditem.Internebezeichnung; }
      set
      {
        Ditem.Internebezeichnung = SetPropValue("Internebezeichnung",this.Ditem.Internebezeichnung, value, true);
      }
    }

    public bool Peradresse
    {
      get { return this.Ditem.Peradresse; }
      set
      {
        Ditem.Peradresse = SetPropValue("Peradresse",this.Ditem.Peradresse, value, true);
      }
    }

    public bool Kehrkunde
    {
      get { return this.Ditem.Kehrkunde; }
      set
      {
        Ditem.Kehrkunde = SetPropValue("Kehrkunde",this.Ditem.Kehrkunde, value, true);
      }
    }

    /// <summary>
    /// Vonzeit and Biszeit are each checked on their own. Nothing in this class stops Vonzeit from
    /// being larger than Biszeit.
    /// </summary>
    public short? Vonzeit
    {
      get { return this.Ditem.Vonzeit; }
      set
      {
        Ditem.Vonzeit = SetPropValue("Vonzeit",this.Ditem.Vonzeit, value, true);
      }
    }

    public short? Biszeit
    {
      get { return this.Ditem.Biszeit; }
      set
      {
        Ditem.Biszeit = SetPropValue("Biszeit",this.Ditem.Biszeit, value, true);
      }
    }

    public string Sammelnr
    {
      get { return this.Ditem.Sammelnr; }
      set
      {
        Ditem.Sammelnr = SetPropValue("Sammelnr",this.Ditem.Sammelnr, value, true);
      }
    }

    public string Titelname
    {
      get { return this.Ditem.Titelname; }
      set
      {
        Ditem.Titelname = SetPropValue("Titelname",this.Ditem.Titelname, value, true);
      }
    }

    public string Name1
    {
      get { return this.Ditem.Name1; }
      set
      {
        Ditem.Name1 = SetPropValue("Name1",this.Ditem.Name1, value, true);
      }
    }

    public string Name2
    {
      get { return this.Ditem.Name2; }
      set
      {
        Ditem.Name2 = SetPropValue("Name2",this.Ditem.Name2, value, true);
      }
    }

    public string Name3
    {
      get { return this.Ditem.Name3; }
      set
      {
        Ditem.Name3 = SetPropValue("Name3",this.Ditem.Name3, value, true);
      }
    }

    public string Vorname
    {
      get { return this.Ditem.Vorname; }
      set
      {
        Ditem.Vorname = SetPropValue("Vorname",this.Ditem.Vorname, value, true);
      }
    }

    public string Titel
    {
      get { return this.Ditem.Titel; }
      set
      {
        Ditem.Titel = SetPropValue("Titel",this.Ditem.Titel, value, true);
      }
    }

    public string Anrede
    {
      get { return this.Ditem.Anrede; }
      set
      {
        Ditem.Anrede = SetPropValue("Anrede",this.Ditem.Anrede, value, true);
      }
    }

    public int? Adresseid
    {
      get { return this.Ditem.Adresseid; }
      set
      {
        // Adresseid starts at 0 and has no check case, so 0 and negative values both pass this
        // class unchanged.
        Ditem.Adresseid = SetPropValue("Adresseid",this.Ditem.Adresseid, value, true);
      }
    }

    public string Vorwahl
    {
      get { return this.Ditem.Vorwahl; }
      set
      {
        Ditem.Vorwahl = SetPropValue("Vorwahl",this.Ditem.Vorwahl, value, true);
      }
    }

    public string Tel1
    {
      get { return this.Ditem.Tel1; }
      set
      {
        Ditem.Tel1 = SetPropValue("Tel1",this.Ditem.Tel1, value, true);
      }
    }

    public string Tel2
    {
      get { return this.Ditem.Tel2; }
      set
      {
        Ditem.Tel2 = SetPropValue("Tel2",this.Ditem.Tel2, value, true);
      }
    }

    public string Tel3
    {
      get { return this.Ditem.Tel3; }
      set
      {
        Ditem.Tel3 = SetPropValue("Tel3",this.Ditem.Tel3, value, true);
      }
    }

    public short? Smsindex
    {
      get { return this.Ditem.Smsindex; }
      set
      {
        // Smsindex is stored as given. No index range is enforced here.
        Ditem.Smsindex = SetPropValue("Smsindex",this.Ditem.Smsindex, value, true);
      }
    }

    public string Email
    {
      get { return this.Ditem.Email; }
      set
      {
        Ditem.Email = SetPropValue("Email",this.Ditem.Email, value, true);
      }
    }

    public string Email2
    {
      get { return this.Ditem.Email2; }
      set
      {
        Ditem.Email2 = SetPropValue("Email2",this.Ditem.Email2, value, true);
      }
    }

    public short? Emailpermission
    {
      get { return this.Ditem.Emailpermission; }
      set
      {
        // Emailpermission likewise has no range rule, so any short value passes this class's
        // switch.
        Ditem.Emailpermission = SetPropValue("Emailpermission",this.Ditem.Emailpermission, value, true);
      }
    }

    public int? Blz
    {
      get { return this.Ditem.Blz; }
      set
      {
        // Because Blz is an int?, a value written as 01234 can only be held as 1234. Ktonr and
        // Iban, as strings, keep their text exactly as assigned.
        Ditem.Blz = SetPropValue("Blz",this.Ditem.Blz, value, true);
      }
    }

    public string Ktonr
    {
      get { return this.Ditem.Ktonr; }
      set
      {
        Ditem.Ktonr = SetPropValue("Ktonr",this.Ditem.Ktonr, value, true);
      }
    }

    public string Iban
    {
      get { return this.Ditem.Iban; }
      set
      {
        Ditem.Iban = SetPropValue("Iban",this.Ditem.Iban, value, true);
      }
    }

    public string Fax
    {
      get { return this.Ditem.Fax; }
      set
      {
        Ditem.Fax = SetPropValue("Fax",this.Ditem.Fax, value, true);
      }
    }

    public string Strasse
    {
      get { return this.Ditem.Strasse; }
      set
      {
        Ditem.Strasse = SetPropValue("Strasse",this.Ditem.Strasse, value, true);
      }
    }

    public short? Hnr
    {
      get { return this.Ditem.Hnr; }
      set
      {
        // Hnr holds a short? number and Hnrtxt is a separate string. Setting one does not update
        // the other.
        Ditem.Hnr = SetPropValue("Hnr",this.Ditem.Hnr, value, true);
      }
    }

    public string Hnrtxt
    {
      get { return this.Ditem.Hnrtxt; }
      set
      {
        Ditem.Hnrtxt = SetPropValue("Hnrtxt",this.Ditem.Hnrtxt, value, true);
      }
    }

    public string Adresse
    {
      get { return this.Ditem.Adresse; }
      set
      {
        Ditem.Adresse = SetPropValue("Adresse",this.Ditem.Adresse, value, true);
      }
    }

    public string Gebiet
    {
      get { return this.Ditem.Gebiet; }
      set
      {
        Ditem.Gebiet = SetPropValue("Gebiet",this.Ditem.Gebiet, value, true);
      }
    }

    public int? Ortid
    {
      get { return this.Ditem.Ortid; }
      set
      {
        Ditem.Ortid = SetPropValue("Ortid",this.Ditem.Ortid, value, true);
      }
    }

    public string Plz
    {
      get { return this.Ditem.Plz; }
      set
      {
        Ditem.Plz = SetPropValue("Plz",this.Ditem.Plz, value, true);
      }
    }

    public string Ort
    {
      get { return this.Ditem.Ort; }
      set
      {
        Ditem.Ort = SetPropValue("Ort",this.Ditem.Ort, value, true);
      }
    }

    public string Staat
    {
      get { return this.Ditem.Staat; }
      set
      {
        Ditem.Staat = SetPropValue("Staat",this.Ditem.Staat, value, true);
      }
    }

    public int? Ortgemeindenr
    {
      get { return this.Ditem.Ortgemeindenr; }
      set
      {
        Ditem.Ortgemeindenr = SetPropValue("Ortgemeindenr",this.Ditem.Ortgemeindenr, value, true);
      }
    }

    public string Bezirk
    {
      get { return this.Ditem.Bezirk; }
      set
      {
        Ditem.Bezirk = SetPropValue("Bezirk",this.Ditem.Bezirk, value, true);
      }
    }

    public string Selektion
    {
      get { return this.Ditem.Selektion; }
      set
      {
        Ditem.Selektion = SetPropValue("Selektion",this.Ditem.Selektion, value, true);
      }
    }

    /// <summary>
    /// Each of Letztertermin1 to Letztertermin7 has its own year-from-1940 case in
    /// InternalCheckValue. Adding an eighth field needs a matching case there, or it gets only the
    /// base rules.
    /// </summary>
    public DateTime? Letztertermin1
    {
      get { return this.Ditem.Letztertermin1; }
      set
      {
        Ditem.Letztertermin1 = SetPropValue("Letztertermin1",this.Ditem.Letztertermin1, value, true);
      }
    }

    public DateTime? Letztertermin2
    {
      get { return this.Ditem.Letztertermin2; }
      set
      {
        Ditem.Letztertermin2 = SetPropValue("Letztertermin2",this.Ditem.Letztertermin2, value, true);
      }
    }

    public DateTime? Letztertermin3
    {
      get { return this.Ditem.Letztertermin3; }
      set
      {
        Ditem.Letztertermin3 = SetPropValue("Letztertermin3",this.Ditem.Letztertermin3, value, true);
      }
    }

    public DateTime? Letztertermin4
    {
      get { return this.Ditem.Letztertermin4; }
      set
      {
        Ditem.Letztertermin4 = SetPropValue("Letztertermin4",this.Ditem.Letztertermin4, value, true);
      }
    }

    public DateTime? Letztertermin5
    {
      get { return this.Ditem.Letztertermin5; }
      set
      {
        Ditem.Letztertermin5 = SetPropValue("Letztertermin5",this.Ditem.Letztertermin5, value, true);
      }
    }

    public DateTime? Letztertermin6
    {
      get { return this.Ditem.Letztertermin6; }
      set
      {
        Ditem.Letztertermin6 = SetPropValue("Letztertermin6",this.Ditem.Letztertermin6, value, true);
      }
    }

    public DateTime? Letztertermin7
    {
      get { return this.Ditem.Letztertermin7; }
      set
      {
        Ditem.Letztertermin7 = SetPropValue("Letztertermin7",this.Ditem.Letztertermin7, value, true);
      }
    }

    public int? Kennfarbe
    {
      get { return this.Ditem.Kennfarbe; }
      set
      {
        Ditem.Kennfarbe = SetPropValue("Kennfarbe",this.Ditem.Kennfarbe, value, true);
      }
    }

    public short? Fbjahr
    {
      get { return this.Ditem.Fbjahr; }
      set
      {
        // Unlike Jahr, Fbjahr has no range case, so a short such as 1700 passes this class's
        // switch and only the base check can reject it.
        Ditem.Fbjahr = SetPropValue("Fbjahr",this.Ditem.Fbjahr, value, true);
      }
    }

    public string Fbart
    {
      get { return this.Ditem.Fbart; }
      set
      {
        Ditem.Fbart = SetPropValue("Fbart",this.Ditem.Fbart, value, true);
      }
    }

    public string Frei1
    {
      get { return this.Ditem.Frei1; }
      set
      {
        // Frei1 to Frei15 share one pattern and have no check cases. A further Frei field would
        // need both a property here and a matching upper-case label in LoadProperty.
        Ditem.Frei1 = SetPropValue("Frei1",this.Ditem.Frei1, value, true);
      }
    }

    public string Frei2
    {
      get { return this.Ditem.Frei2; }
      set
      {
        Ditem.Frei2 = SetPropValue("Frei2",this.Ditem.Frei2, value, true);
      }
    }

    public string Frei3
    {
      get { return this.Ditem.Frei3; }
      set
      {
        Ditem.Frei3 = SetPropValue("Frei3",this.Ditem.Frei3, value, true);
      }
    }

    public string Frei4
    {
      get { return this.Ditem.Frei4; }
      set
      {
        Ditem.Frei4 = SetPropValue("Frei4",this.Ditem.Frei4, value, true);
      }
    }

    public string Frei5
    {
      get { return this.Ditem.Frei5; }
      set
      {
        Ditem.Frei5 = SetPropValue("Frei5",this.Ditem.Frei5, value, true);
      }
    }

    public string Frei6
    {
      get { return this.Ditem.Frei6; }
      set
      {
        Ditem.Frei6 = SetPropValue("Frei6",this.Ditem.Frei6, value, true);
      }
    }

    public string Frei7
    {
      get { return this.Ditem.Frei7; }
      set
      {
        Ditem.Frei7 = SetPropValue("Frei7",this.Ditem.Frei7, value, true);
      }
    }

    public string Frei8
    {
      get { return this.Ditem.Frei8; }
      set
      {
        Ditem.Frei8 = SetPropValue("Frei8",this.Ditem.Frei8, value, true);
      }
    }

    public string Frei9
    {
      get { return this.Ditem.Frei9; }
      set
      {
        Ditem.Frei9 = SetPropValue("Frei9",this.Ditem.Frei9, value, true);
      }
    }

    public string Frei10
    {
      get { return this.Ditem.Frei10; }
      set
      {
        Ditem.Frei10 = SetPropValue("Frei10",this.Ditem.Frei10, value, true);
      }
    }

    public string Frei11
    {
      get { return this.Ditem.Frei11; }
      set
      {
        Ditem.Frei11 = SetPropValue("Frei11",this.Ditem.Frei11, value, true);
      }
    }

    public string Frei12
    {
      get { return this.Ditem.Frei12; }
      set
      {
        Ditem.Frei12 = SetPropValue("Frei12",this.Ditem.Frei12, value, true);
      }
    }

    public string Frei13
    {
      get { return this.Ditem.Frei13; }
      set
      {
        Ditem.Frei13 = SetPropValue("Frei13",this.Ditem.Frei13, value, true);
      }
    }

    public string Frei14
    {
      get { return this.Ditem.Frei14; }
      set
      {
        Ditem.Frei14 = SetPropValue("Frei14",this.Ditem.Frei14, value, true);
      }
    }

    public string Frei15
    {
      get { return this.Ditem.Frei15; }
      set
      {
        Ditem.Frei15 = SetPropValue("Frei15",this.Ditem.Frei15, value, true);
      }
    }

    public float? Z01
    {
      get { return this.Ditem.Z01; }
      set
      {
        // Z01 to Z15 are float? fields named with a leading zero. The LoadProperty labels use the
        // same spelling, so a column named Z1 would not match Z01.
        Ditem.Z01 = SetPropValue("Z01",this.Ditem.Z01, value, true);
      }
    }

    public float? Z02
    {
      get { return this.Ditem.Z02; }
      set
      {
        Ditem.Z02 = SetPropValue("Z02",this.Ditem.Z02, value, true);
      }
    }

    public float? Z03
    {
      get { return this.Ditem.Z03; }
      set
      {
        Ditem.Z03 = SetPropValue("Z03",this.Ditem.Z03, value, true);
      }
    }

    public float? Z04
    {
      get { return this.Ditem.Z04; }
      set
      {
        Ditem.Z04 = SetPropValue("Z04",this.Ditem.Z04, value, true);
      }
    }

    public float? Z05
    {
      get { return this.Ditem.Z05; }
      set
      {
        Ditem.Z05 = SetPropValue("Z05",this.Ditem.Z05, value, true);
      }
    }

    public float? Z06
    {
      get { return this.Ditem.Z06; }
      set
      {
        Ditem.Z06 = SetPropValue("Z06",this.Ditem.Z06, value, true);
      }
    }

    public float? Z07
    {
      get { return this.Ditem.Z07; }
      set
      {
        Ditem.Z07 = SetPropValue("Z07",this.Ditem.Z07, value, true);
      }
    }

    public float? Z08
    {
      get { return this.Ditem.Z08; }
      set
      {
        Ditem.Z08 = SetPropValue("Z08",this.Ditem.Z08, value, true);
      }
    }

    public float? Z09
    {
      get { return this.Ditem.Z09; }
      set
      {
        Ditem.Z09 = SetPropValue("Z09",this.Ditem.Z09, value, true);
      }
    }

    public float? Z10
    {
      get { return this.Ditem.Z10; }
      set
      {
        Ditem.Z10 = SetPropValue("Z10",this.Ditem.Z10, value, true);
      }
    }

    public float? Z11
    {
      get { return this.Ditem.Z11; }
      set
      {
        Ditem.Z11 = SetPropValue("Z11",this.Ditem.Z11, value, true);
      }
    }

    public float? Z12
    {
      get { return this.Ditem.Z12; }
      set
      {
        Ditem.Z12 = SetPropValue("Z12",this.Ditem.Z12, value, true);
      }
    }

    public float? Z13
    {
      get { return this.Ditem.Z13; }
      set
      {
        Ditem.Z13 = SetPropValue("Z13",this.Ditem.Z13, value, true);
      }
    }

    public float? Z14
    {
      get { return this.Ditem.Z14; }
      set
      {
        Ditem.Z14 = SetPropValue("Z14",this.Ditem.Z14, value, true);
      }
    }

    public float? Z15
    {
      get { return this.Ditem.Z15; }
      set
      {
        Ditem.Z15 = SetPropValue("Z15",this.Ditem.Z15, value, true);
      }
    }

    public string B01
    {
      get { return this.Ditem.B01; }
      set
      {
        // B01 to B15 are strings stored without checks. Like the Z series, they use two-digit
        // numbering.
        Ditem.B01 = SetPropValue("B01",this.Ditem.B01, value, true);
      }
    }

    public string B02
    {
      get { return this.Ditem.B02; }
      set
      {
        Ditem.B02 = SetPropValue("B02",this.Ditem.B02, value, true);
      }
    }

    public string B03
    {
      get { return this.Ditem.B03; }
      set
      {
        Ditem.B03 = SetPropValue("B03",this.Ditem.B03, value, true);
      }
    }

    public string B04
    {
      get { return this.Ditem.B04; }
      set
      {
        Ditem.B04 = SetPropValue("B04",this.Ditem.B04, value, true);
      }
    }

    public string B05
    {
      get { return this.Ditem.B05; }
      set
      {
        Ditem.B05 = SetPropValue("B05",this.Ditem.B05, value, true);
      }
    }

    public string B06
    {
      get { return this.Ditem.B06; }
      set
      {
        Ditem.B06 = SetPropValue("B06",this.Ditem.B06, value, true);
      }
    }

    public string B07
    {
      get { return this.Ditem.B07; }
      set
      {
        Ditem.B07 = SetPropValue("B07",this.Ditem.B07, value, true);
      }
    }

    public string B08
    {
      get { return this.Ditem.B08; }
      set
      {
        Ditem.B08 = SetPropValue("B08",this.Ditem.B08, value, true);
      }
    }

    public string B09
    {
      get { return this.Ditem.B09; }
      set
      {
        Ditem.B09 = SetPropValue("B09",this.Ditem.B09, value, true);
      }
    }

    public string B10
    {
      get { return this.Ditem.B10; }
      set
      {
        Ditem.B10 = SetPropValue("B10",this.Ditem.B10, value, true);
      }
    }

    public string B11
    {
      get { return this.Ditem.B11; }
      set
      {
        Ditem.B11 = SetPropValue("B11",this.Ditem.B11, value, true);
      }
    }

    public string B12
    {
      get { return this.Ditem.B12; }
      set
      {
        Ditem.B12 = SetPropValue("B12",this.Ditem.B12, value, true);
      }
    }

    public string B13
    {
      get { return this.Ditem.B13; }
      set
      {
        Ditem.B13 = SetPropValue("B13",this.Ditem.B13, value, true);
      }
    }

    public string B14
    {
      get { return this.Ditem.B14; }
      set
      {
        Ditem.B14 = SetPropValue("B14",this.Ditem.B14, value, true);
      }
    }

    public string B15
    {
      get { return this.Ditem.B15; }
      set
      {
        Ditem.B15 = SetPropValue("B15",this.Ditem.B15, value, true);
      }
    }

    /// <summary>
    /// Subject to the year-from-1940 rule in InternalCheckValue.
    /// </summary>
    public DateTime? Bestelldatum
    {
      get { return this.Ditem.Bestelldatum; }
      set
      {
        Ditem.Bestelldatum = SetPropValue("Bestelldatum",this.Ditem.Bestelldatum, value, true);
      }
    }

    public string Bestellung1
    {
      get { return this.Ditem.Bestellung1; }
      set
      {
        Ditem.Bestellung1 = SetPropValue("Bestellung1",this.Ditem.Bestellung1, value, true);
      }
    }

    public string Bestellung2
    {
      get { return this.Ditem.Bestellung2; }
      set
      {
        Ditem.Bestellung2 = SetPropValue("Bestellung2",this.Ditem.Bestellung2, value, true);
      }
    }

    public string Bestellung3
    {
      get { return this.Ditem.Bestellung3; }
      set
      {
        Ditem.Bestellung3 = SetPropValue("Bestellung3",this.Ditem.Bestellung3, value, true);
      }
    }

    public string Bestellung4
    {
      get { return this.Ditem.Bestellung4; }
      set
      {
        Ditem.Bestellung4 = SetPropValue("Bestellung4",this.Ditem.Bestellung4, value, true);
      }
    }

    public string Subdir
    {
      get { return this.Ditem.Subdir; }
      set
      {
        // Subdir and Subdircreated are both plain strings. This class does not link one to the
        // other.
        Ditem.Subdir = SetPropValue("Subdir",this.Ditem.Subdir, value, true);
      }
    }

    public string Subdircreated
    {
      get { return this.Ditem.Subdircreated; }
      set
      {
        Ditem.Subdircreated = SetPropValue("Subdircreated",this.Ditem.Subdircreated, value, true);
      }
    }

    public bool Kehrplanankunde
    {
      get { return this.Ditem.Kehrplanankunde; }
      set
      {
        Ditem.Kehrplanankunde = SetPropValue("Kehrplanankunde",this.Ditem.Kehrplanankunde, value, true);
      }
    }

    public string Terminanmerkung
    {
      get { return this.Ditem.Terminanmerkung; }
      set
      {
        Ditem.Terminanmerkung = SetPropValue("Terminanmerkung",this.Ditem.Terminanmerkung, value, true);
      }
    }

    public string Kehrplantext
    {
      get { return this.Ditem.Kehrplantext; }
      set
      {
        Ditem.Kehrplantext = SetPropValue("Kehrplantext",this.Ditem.Kehrplantext, value, true);
      }
    }

    public short? Wunschtag
    {
      get { return this.Ditem.Wunschtag; }
      set
      {
        // Wunschtag is a short? with no range case, so values such as 0 or 99 reach only the base
        // check.
        Ditem.Wunschtag = SetPropValue("Wunschtag",this.Ditem.Wunschtag, value, true);
      }
    }

    public string Mitarbeiternotiz
    {
      get { return this.Ditem.Mitarbeiternotiz; }
      set
      {
        Ditem.Mitarbeiternotiz = SetPropValue("Mitarbeiternotiz",this.Ditem.Mitarbeiternotiz, value, true);
      }
    }

    public bool Insketchchim
    {
      get { return this.Ditem.Insketchchim; }
      set
      {
        Ditem.Insketchchim = SetPropValue("Insketchchim",this.Ditem.Insketchchim, value, true);
      }
    }

    /// <summary>
    /// Subject to the year-from-1940 rule in InternalCheckValue. Bearbeitung, above, is a separate
    /// field with its own case.
    /// </summary>
    public DateTime? Bearbeitungdatum
    {
      get { return this.Ditem.Bearbeitungdatum; }
      set
      {
        // The check for this property is matched by the full upper-cased name BEARBEITUNGDATUM,
        // which differs from BEARBEITUNG, so the two date rules never collide in the switch.
        Ditem.Bearbeitungdatum = SetPropValue("Bearbeitungdatum",this.Ditem.Bearbeitungdatum, value, true);
      }
    }

    public string Bearbeitungkz
    {
      get { return this.Ditem.Bearbeitungkz; }
      set
      {
        // Bearbeitungkz is the last property and, like every string property here, has no case in
        // InternalCheckValue.
        Ditem.Bearbeitungkz = SetPropValue("Bearbeitungkz",this.Ditem.Bearbeitungkz, value, true);
      }
    }

    /// <summary>
    /// Copies one column of the current reader row into the data item, picked by its normalized
    /// column name. Returns true when this class handled the column. Names it does not know go to
    /// the base class, which can still handle shared columns such as the id.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      // The case labels are upper-case column names, so the normalized name from CheckPrefix must
      // match them exactly. A new column needs its label spelled this way, or it silently falls
      // through to the base class.
      switch (CheckPrefix(propName))
      {

        // Values are written straight to the data item, not through the property setters. Loading
        // a row therefore never passes through SetPropValue or the checks in InternalCheckValue.
        case "NUMMER":
          // index is the column's ordinal and is used only for the read, while propName only picks
          // the case. The caller must pass both for the same column, or a value lands in the wrong
          // field.
          this.Ditem.Nummer = reader.ReadStringValue(index);
          // Returning true ends the search here. For any name handled in this switch, the base
          // LoadProperty is not called, even if it also knows that column.
          return true; 
        case "OBJEKT":
          this.Ditem.Objekt = reader.ReadStringValue(index);
          return true; 
        case "KUNDE":
          this.Ditem.Kunde = reader.ReadStringValue(index);
          return true; 
        case "BEWOHNER":
          // Integer columns go through ReadIntValue into int? fields. That reader helper, not this
          // class, decides what a database null becomes.
          this.Ditem.Bewohner = reader.ReadIntValue(index);
          return true; 
        case "PREISKLASSE":
          // ReadShortValue serves every short? field in the switch, among them Firma, Modus, Hk
          // and Jahr.
          this.Ditem.Preisklasse = reader.ReadShortValue(index);
          return true; 
        case "BEARBEITUNG":
          // Date columns are read with TryGetDateTime, while the other types use the Read…Value
          // helpers. This is the same pattern for every DateTime field in this switch.
          this.Ditem.Bearbeitung = reader.TryGetDateTime(index);
          return true; 
        case "ALIQUOT":
          // Aliquot is a non-nullable bool, so the value from ReadBoolValue is assigned to it
          // without any null step.
          this.Ditem.Aliquot = reader.ReadBoolValue(index);
          return true; 
        case "FIRMA":
          this.Ditem.Firma = reader.ReadShortValue(index);
          return true; 
        case "MODUS":
          // A stored Modus of 20 is copied as it is, so a loaded entity can hold a Modus that its
          // own setter check would reject.
          this.Ditem.Modus = reader.ReadShortValue(index);
          return true; 
        case "KEHRBUCH":
          this.Ditem.Kehrbuch = reader.ReadStringValue(index);
          return true; 
        case "MITARBEITER":
          this.Ditem.Mitarbeiter = reader.ReadStringValue(index);
          return true; 
        case "MITARBEITER2":
          this.Ditem.Mitarbeiter2 = reader.ReadStringValue(index);
          return true; 
        case "MITARBEITER3":
          this.Ditem.Mitarbeiter3 = reader.ReadStringValue(index);
          return true; 
        case "WEGZEIT":
          // ReadFloatValue is shared by Wegzeit, Objgeb and all Z columns.
          this.Ditem.Wegzeit = reader.ReadFloatValue(index);
          return true; 
        case "PAUSCHALBETRAG":
          // This is the only ReadDoubleValue call in the switch.
          this.Ditem.Pauschalbetrag = reader.ReadDoubleValue(index);
          return true; 
        case "ABRECHNEN":
          this.Ditem.Abrechnen = reader.ReadBoolValue(index);
          return true; 
        case "SUCHCODE":
          this.Ditem.Suchcode = reader.ReadStringValue(index);
          return true; 
        case "FREITEXT":
          this.Ditem.Freitext = reader.ReadStringValue(index);
          return true; 
        case "BAUJAHR":
          this.Ditem.Baujahr = reader.ReadIntValue(index);
          return true; 
        case "GEOHOEHE":
          this.Ditem.Geohoehe = reader.ReadShortValue(index);
          return true; 
        case "OBJEKTTYP":
          this.Ditem.Objekttyp = reader.ReadStringValue(index);
          return true; 
        case "BESITZER":
          this.Ditem.Besitzer = reader.ReadIntValue(index);
          return true; 
        case "OBJGEB":
          this.Ditem.Objgeb = reader.ReadFloatValue(index);
          return true; 
        case "KEHRKARTE":
          this.Ditem.Kehrkarte = reader.ReadBoolValue(index);
          return true; 
        case "TEXT":
          this.Ditem.Text = reader.ReadStringValue(index);
          return true; 
        case "AUFNAHME":
          // What TryGetDateTime yields for a null or unreadable column is decided by that helper.
          // This case stores its result unchanged.
          this.Ditem.Aufnahme = reader.TryGetDateTime(index);
          return true; 
        case "JAHRESABSCHLUSS":
          this.Ditem.Jahresabschluss = reader.ReadBoolValue(index);
          return true; 
        case "ROUTE":
          this.Ditem.Route = reader.ReadIntValue(index);
          return true; 
        // String cases compare whole strings, so a column named ROUTE2 reaches this case and never
        // the ROUTE case, whatever the order of the labels.
        case "ROUTE2":
          this.Ditem.Route2 = reader.ReadIntValue(index);
          return true; 
        case "ROUTE3":
          this.Ditem.Route3 = reader.ReadIntValue(index);
          return true; 
        case "QUITTIERUNG":
          this.Ditem.Quittierung = reader.ReadBoolValue(index);
          return true; 
        case "GEMEINDENR":
          this.Ditem.Gemeindenr = reader.ReadIntValue(index);
          return true; 
        case "DRUCKTERMINE":
          this.Ditem.Drucktermine = reader.ReadBoolValue(index);
          return true; 
        case "FEUERBESCHAU":
          this.Ditem.Feuerbeschau = reader.TryGetDateTime(index);
          return true; 
        case "MESSUNG":
          this.Ditem.Messung = reader.TryGetDateTime(index);
          return true; 
        case "VEREINBARUNG":
          this.Ditem.Vereinbarung = reader.ReadStringValue(index);
          return true; 
        case "DRUCKKEHRTERMINE":
          this.Ditem.Druckkehrtermine = reader.ReadBoolValue(index);
          return true; 
        case "KTMAIL":
          this.Ditem.Ktmail = reader.ReadBoolValue(index);
          return true; 
        case "HK":
          this.Ditem.Hk = reader.ReadShortValue(index);
          return true; 
        case "AKTIVIERT":
          this.Ditem.Aktiviert = reader.ReadBoolValue(index);
          return true; 
        case "JAHR":
          // A stored Jahr of 1500 is loaded unchanged. Reading it back and assigning it through
          // the Jahr setter would then meet the 1800 floor and fail the check.
          this.Ditem.Jahr = reader.ReadShortValue(index);
          return true; 
        case "OBJEKTART":
          this.Ditem.Objektart = reader.ReadStringValue(index);
          return true; 
        case "INTERNEBEZEICHNUNG":
          this.Ditem.Internebezeichnung = reader.ReadStringValue(index);
          return true; 
        case "PERADRESSE":
          this.Ditem.Peradresse = reader.ReadBoolValue(index);
          return true; 
        case "KEHRKUNDE":
          this.Ditem.Kehrkunde = reader.ReadBoolValue(index);
          return true; 
        case "VONZEIT":
          this.Ditem.Vonzeit = reader.ReadShortValue(index);
          return true; 
        case "BISZEIT":
          this.Ditem.Biszeit = reader.ReadShortValue(index);
          return true; 
        case "SAMMELNR":
          this.Ditem.Sammelnr = reader.ReadStringValue(index);
          return true; 
        case "TITELNAME":
          this.Ditem.Titelname = reader.ReadStringValue(index);
          return true; 
        case "NAME1":
          this.Ditem.Name1 = reader.ReadStringValue(index);
          return true; 
        case "NAME2":
          this.Ditem.Name2 = reader.ReadStringValue(index);
          return true; 
        case "NAME3":
          this.Ditem.Name3 = reader.ReadStringValue(index);
          return true; 
        case "VORNAME":
          this.Ditem.Vorname = reader.ReadStringValue(index);
          return true; 
        case "TITEL":
          this.Ditem.Titel = reader.ReadStringValue(index);
          return true; 
        case "ANREDE":
          this.Ditem.Anrede = reader.ReadStringValue(index);
          return true; 
        case "ADRESSEID":
          this.Ditem.Adresseid = reader.ReadIntValue(index);
          return true; 
        case "VORWAHL":
          this.Ditem.Vorwahl = reader.ReadStringValue(index);
          return true; 
        case "TEL1":
          this.Ditem.Tel1 = reader.ReadStringValue(index);
          return true; 
        case "TEL2":
          this.Ditem.Tel2 = reader.ReadStringValue(index);
          return true; 
        case "TEL3":
          this.Ditem.Tel3 = reader.ReadStringValue(index);
          return true; 
        case "SMSINDEX":
          this.Ditem.Smsindex = reader.ReadShortValue(index);
          return true; 
        case "EMAIL":
          this.Ditem.Email = reader.ReadStringValue(index);
          return true; 
        case "EMAIL2":
          this.Ditem.Email2 = reader.ReadStringValue(index);
          return true; 
        case "EMAILPERMISSION":
          this.Ditem.Emailpermission = reader.ReadShortValue(index);
          return true; 
        case "BLZ":
          this.Ditem.Blz = reader.ReadIntValue(index);
          return true; 
        case "KTONR":
          this.Ditem.Ktonr = reader.ReadStringValue(index);
          return true; 
        case "IBAN":
          this.Ditem.Iban = reader.ReadStringValue(index);
          return true; 
        case "FAX":
          this.Ditem.Fax = reader.ReadStringValue(index);
          return true; 
        case "STRASSE":
          this.Ditem.Strasse = reader.ReadStringValue(index);
          return true; 
        case "HNR":
          this.Ditem.Hnr = reader.ReadShortValue(index);
          return true; 
        case "HNRTXT":
          this.Ditem.Hnrtxt = reader.ReadStringValue(index);
          return true; 
        case "ADRESSE":
          this.Ditem.Adresse = reader.ReadStringValue(index);
          return true; 
        case "GEBIET":
          this.Ditem.Gebiet = reader.ReadStringValue(index);
          return true; 
        case "ORTID":
          this.Ditem.Ortid = reader.ReadIntValue(index);
          return true; 
        case "PLZ":
          this.Ditem.Plz = reader.ReadStringValue(index);
          return true; 
        case "ORT":
          this.Ditem.Ort = reader.ReadStringValue(index);
          return true; 
        case "STAAT":
          this.Ditem.Staat = reader.ReadStringValue(index);
          return true; 
        case "ORTGEMEINDENR":
          this.Ditem.Ortgemeindenr = reader.ReadIntValue(index);
          return true; 
        case "BEZIRK":
          this.Ditem.Bezirk = reader.ReadStringValue(index);
          return true; 
        case "SELEKTION":
          this.Ditem.Selektion = reader.ReadStringValue(index);
          return true; 
        case "LETZTERTERMIN1":
          // Each LETZTERTERMIN label maps to the field with the same digit. If a given column is
          // never passed in, that field keeps the value it already had.
          this.Ditem.Letztertermin1 = reader.TryGetDateTime(index);
          return true; 
        case "LETZTERTERMIN2":
          this.Ditem.Letztertermin2 = reader.TryGetDateTime(index);
          return true; 
        case "LETZTERTERMIN3":
          this.Ditem.Letztertermin3 = reader.TryGetDateTime(index);
          return true; 
        case "LETZTERTERMIN4":
          this.Ditem.Letztertermin4 = reader.TryGetDateTime(index);
          return true; 
        case "LETZTERTERMIN5":
          this.Ditem.Letztertermin5 = reader.TryGetDateTime(index);
          return true; 
        case "LETZTERTERMIN6":
          this.Ditem.Letztertermin6 = reader.TryGetDateTime(index);
          return true; 
        case "LETZTERTERMIN7":
          this.Ditem.Letztertermin7 = reader.TryGetDateTime(index);
          return true; 
        case "KENNFARBE":
          this.Ditem.Kennfarbe = reader.ReadIntValue(index);
          return true; 
        case "FBJAHR":
          this.Ditem.Fbjahr = reader.ReadShortValue(index);
          return true; 
        case "FBART":
          this.Ditem.Fbart = reader.ReadStringValue(index);
          return true; 
        case "FREI1":
          this.Ditem.Frei1 = reader.ReadStringValue(index);
          return true; 
        case "FREI2":
          this.Ditem.Frei2 = reader.ReadStringValue(index);
          return true; 
        case "FREI3":
          this.Ditem.Frei3 = reader.ReadStringValue(index);
          return true; 
        case "FREI4":
          this.Ditem.Frei4 = reader.ReadStringValue(index);
          return true; 
        case "FREI5":
          this.Ditem.Frei5 = reader.ReadStringValue(index);
          return true; 
        case "FREI6":
          this.Ditem.Frei6 = reader.ReadStringValue(index);
          return true; 
        case "FREI7":
          this.Ditem.Frei7 = reader.ReadStringValue(index);
          return true; 
        case "FREI8":
          this.Ditem.Frei8 = reader.ReadStringValue(index);
          return true; 
        case "FREI9":
          this.Ditem.Frei9 = reader.ReadStringValue(index);
          return true; 
        case "FREI10":
          this.Ditem.Frei10 = reader.ReadStringValue(index);
          return true; 
        // FREI11 is matched exactly, so it is never taken for FREI1 even though both start with
        // the same text.
        case "FREI11":
          this.Ditem.Frei11 = reader.ReadStringValue(index);
          return true; 
        case "FREI12":
          this.Ditem.Frei12 = reader.ReadStringValue(index);
          return true; 
        case "FREI13":
          this.Ditem.Frei13 = reader.ReadStringValue(index);
          return true; 
        case "FREI14":
          this.Ditem.Frei14 = reader.ReadStringValue(index);
          return true; 
        case "FREI15":
          this.Ditem.Frei15 = reader.ReadStringValue(index);
          return true; 
        // The Z and B labels keep the leading zero, so CheckPrefix must return Z01, not Z1, for
        // this case to match.
        case "Z01":
          this.Ditem.Z01 = reader.ReadFloatValue(index);
          return true; 
        case "Z02":
          this.Ditem.Z02 = reader.ReadFloatValue(index);
          return true; 
        case "Z03":
          this.Ditem.Z03 = reader.ReadFloatValue(index);
          return true; 
        case "Z04":
          this.Ditem.Z04 = reader.ReadFloatValue(index);
          return true; 
        case "Z05":
          this.Ditem.Z05 = reader.ReadFloatValue(index);
          return true; 
        case "Z06":
          this.Ditem.Z06 = reader.ReadFloatValue(index);
          return true; 
        case "Z07":
          this.Ditem.Z07 = reader.ReadFloatValue(index);
          return true; 
        case "Z08":
          this.Ditem.Z08 = reader.ReadFloatValue(index);
          return true; 
        case "Z09":
          this.Ditem.Z09 = reader.ReadFloatValue(index);
          return true; 
        case "Z10":
          this.Ditem.Z10 = reader.ReadFloatValue(index);
          return true; 
        case "Z11":
          this.Ditem.Z11 = reader.ReadFloatValue(index);
          return true; 
        case "Z12":
          this.Ditem.Z12 = reader.ReadFloatValue(index);
          return true; 
        case "Z13":
          this.Ditem.Z13 = reader.ReadFloatValue(index);
          return true; 
        case "Z14":
          this.Ditem.Z14 = reader.ReadFloatValue(index);
          return true; 
        case "Z15":
          this.Ditem.Z15 = reader.ReadFloatValue(index);
          return true; 
        case "B01":
          this.Ditem.B01 = reader.ReadStringValue(index);
          return true; 
        case "B02":
          this.Ditem.B02 = reader.ReadStringValue(index);
          return true; 
        case "B03":
          this.Ditem.B03 = reader.ReadStringValue(index);
          return true; 
        case "B04":
          this.Ditem.B04 = reader.ReadStringValue(index);
          return true; 
        case "B05":
          this.Ditem.B05 = reader.ReadStringValue(index);
          return true; 
        case "B06":
          this.Ditem.B06 = reader.ReadStringValue(index);
          return true; 
        case "B07":
          this.Ditem.B07 = reader.ReadStringValue(index);
          return true; 
        case "B08":
          this.Ditem.B08 = reader.ReadStringValue(index);
          return true; 
        case "B09":
          this.Ditem.B09 = reader.ReadStringValue(index);
          return true; 
        case "B10":
          this.Ditem.B10 = reader.ReadStringValue(index);
          return true; 
        case "B11":
          this.Ditem.B11 = reader.ReadStringValue(index);
          return true; 
        case "B12":
          this.Ditem.B12 = reader.ReadStringValue(index);
          return true; 
        case "B13":
          this.Ditem.B13 = reader.ReadStringValue(index);
          return true; 
        case "B14":
          this.Ditem.B14 = reader.ReadStringValue(index);
          return true; 
        case "B15":
          this.Ditem.B15 = reader.ReadStringValue(index);
          return true; 
        case "BESTELLDATUM":
          this.Ditem.Bestelldatum = reader.TryGetDateTime(index);
          return true; 
        case "BESTELLUNG1":
          this.Ditem.Bestellung1 = reader.ReadStringValue(index);
          return true; 
        case "BESTELLUNG2":
          this.Ditem.Bestellung2 = reader.ReadStringValue(index);
          return true; 
        case "BESTELLUNG3":
          this.Ditem.Bestellung3 = reader.ReadStringValue(index);
          return true; 
        case "BESTELLUNG4":
          this.Ditem.Bestellung4 = reader.ReadStringValue(index);
          return true; 
        case "SUBDIR":
          this.Ditem.Subdir = reader.ReadStringValue(index);
          return true; 
        case "SUBDIRCREATED":
          this.Ditem.Subdircreated = reader.ReadStringValue(index);
          return true; 
        case "KEHRPLANANKUNDE":
          this.Ditem.Kehrplanankunde = reader.ReadBoolValue(index);
          return true; 
        case "TERMINANMERKUNG":
          this.Ditem.Terminanmerkung = reader.ReadStringValue(index);
          return true; 
        case "KEHRPLANTEXT":
          this.Ditem.Kehrplantext = reader.ReadStringValue(index);
          return true; 
        case "WUNSCHTAG":
          this.Ditem.Wunschtag = reader.ReadShortValue(index);
          return true; 
        case "MITARBEITERNOTIZ":
          this.Ditem.Mitarbeiternotiz = reader.ReadStringValue(index);
          return true; 
        case "INSKETCHCHIM":
          this.Ditem.Insketchchim = reader.ReadBoolValue(index);
          return true; 
        case "BEARBEITUNGDATUM":
          // BEARBEITUNGDATUM has its own label and field, separate from BEARBEITUNG, so a row with
          // both columns fills both.
          this.Ditem.Bearbeitungdatum = reader.TryGetDateTime(index);
          return true; 
        case "BEARBEITUNGKZ":
          this.Ditem.Bearbeitungkz = reader.ReadStringValue(index);
          // Every matched case returns true inside the switch, so no case falls through to the
          // base call below.
          return true; 

      }
      // Reached only when no case above matched the column name.
      return base.LoadProperty(reader, propName, index);
    }
    /// <summary>
    /// Accepts or rejects a value before it is stored under the given property name. Null is always
    /// accepted, whatever the property. Any exception thrown while checking is caught and turned
    /// into a rejection, including exceptions from the base check.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
      // A bare false covers both a failed conversion and an out-of-range value, so a caller cannot
      // tell from the result alone which one happened.
      try
      {
        // Null returns here before paramName is used, so null passes even when paramName is null.
        // For a non-null value, a null paramName makes ToUpper throw, and the catch returns false.
        if (value == null)
          return true;

        // The cases below use the upper-cased property name, so "Modus", "modus" and "MODUS" all
        // reach the same check. A new case must be written in upper case, or it will never match.
        switch (paramName.ToUpper())
        {

          // For every date field in this switch, only years from 1940 onward pass. For example,
          // 1939-12-31 is rejected and 1940-01-01 is accepted. Only the year is compared, so the
          // time of day and the month never matter.
          case "BEARBEITUNG":
            {
              // A string value is parsed by Convert.ToDateTime. A value that cannot be converted
              // throws, and the catch below turns that into false.
              DateTime _val = Convert.ToDateTime(value);
              // Convert.ToDateTime returns a boxed DateTime unchanged and parses a string. For a
              // type such as int it throws, and the catch turns that into false.
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          // Modus must lie between 0 and 12, with both ends included. The constructor default of 0
          // is inside this range.
          case "MODUS":
            {
              // Convert.ToInt16 throws on values outside the short range, such as 70000, and on
              // text that is not a number. Both cases end up as false in the catch below.
              short _val = Convert.ToInt16(value);
              // Convert.ToInt16 rounds a fractional number to the nearest value, with halves going
              // to the even one. So 12.4 and 12.5 both become 12 and pass, while 12.6 becomes 13
              // and fails.
              if(_val >= 0 && _val <= 12)
                return true;
              return false ;

            }
          // Aufnahme repeats the Bearbeitung code line for line. Each date name has its own copy,
          // so changing the 1940 floor means editing every date case.
          case "AUFNAHME":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "FEUERBESCHAU":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "MESSUNG":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          // Jahr must lie between 1800 and 2200, with both ends included. The constructor assigns
          // 0 straight to the data item, which does not go through this method.
          case "JAHR":
            {
              // A value such as 40000 overflows Int16 and throws before the range test runs. It is
              // therefore rejected by the catch, not by the comparison.
              short _val = Convert.ToInt16(value);
              // Both ends count, so 1800 and 2200 pass, while 1799 and 2201 return false. A string
              // such as "2000" is parsed by Convert.ToInt16 before the test.
              if(_val >= 1800 && _val <= 2200)
                return true;
              return false ;

            }
          // The seven Letztertermin cases run identical code, so a value from year 1939 is
          // rejected for any of the seven.
          case "LETZTERTERMIN1":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "LETZTERTERMIN2":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "LETZTERTERMIN3":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "LETZTERTERMIN4":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "LETZTERTERMIN5":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "LETZTERTERMIN6":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          case "LETZTERTERMIN7":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          // Among the Bestell names only Bestelldatum has a case. Bestellung1 to Bestellung4 go to
          // the default branch.
          case "BESTELLDATUM":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }
          // Apart from its label this case matches the BEARBEITUNG one, so the two dates share the
          // same floor but are checked independently.
          case "BEARBEITUNGDATUM":
            {
              DateTime _val = Convert.ToDateTime(value);
              if (_val.Year >= 1940 )
                return true;
              return false ;

            }

          // Properties without a case here, which is every string, bool and most numeric field,
          // are left to the base rules.
          default:
            // The base result is returned as it is, so for any name not listed above this class
            // adds no rule of its own and cannot turn a base rejection into acceptance.
            return base.InternalCheckValue(value, paramName);
        }

      }
      catch (Exception) 
      {
        // Conversion and overflow failures, for example a text date that cannot be parsed or a
        // number too large for a short, count as an invalid value instead of propagating to the
        // caller.
        return false;
      }
    }
    
  }
}
