/*
 * Wraps a DiPlanleistung item as a RecordId record that exposes a wide set of columns. Ditem
 * creates the item on first access, and the constructor triggers this while seeding defaults, so
 * every property, the id accessors and GetData share one instance. Data comes in through
 * LoadProperty, which maps each upper-case column name to the matching Read* helper and writes the
 * item directly. Data goes out through setters that store whatever SetPropValue returns.
 * InternalCheckValue holds the value rules: ranges for Jahresmodus and Jahrnext, a 1940 floor for
 * Letztekehrung, and a J/N/X-or-bool set for Extra and Verbergen.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class EPlanleistung : RecordId
    {
       
        #region ABSTRACT & VIRTUAL

        private DiPlanleistung ditem;
        public DiPlanleistung Ditem
        {
           // The first read of Ditem calls CreateDataItem and caches the result. If that call
           // returned something other than a DiPlanleistung, the as cast would give null, the
           // field would stay null and every later access would call CreateDataItem again.
           get => ditem ??= CreateDataItem() as DiPlanleistung; 
        } 
        /// <summary>
        /// Must stay in step with the field type above, because Ditem casts this result to
        /// DiPlanleistung.
        /// </summary>
        protected override DiBase CreateDataItem()
       {
            return new DiPlanleistung();
       }
    
        /// <summary>
        /// Returns the same DiPlanleistung instance that the properties read and write, so changes
        /// made through it show up in this record; a T the item cannot be cast to gives null.
        /// </summary>
        public override T GetData<T>()
        {
          return Ditem as T;
        }

        /// <summary>
        /// The record's id is the item's Id, so the record and its data item cannot hold different
        /// ids.
        /// </summary>
        protected override int? IdGetter() => Ditem.Id;

        protected override void IdSetter(int? value) => Ditem.Id = value;
        
       #endregion

    /// <summary>
    ///  Initializes a new instance of the <see cref="EPlanleistung"/> class.
    ///  </summary>
    public EPlanleistung()
    {            
           // Seeds defaults by writing Ditem directly, without SetPropValue. Objekt, Kunde and
           // Kehrungplan become null, Aktiviert and Geloescht become false, and Jahresmodus,
           // Jahrnext, Lfdnr, Stk and Gm become 0 rather than null. Properties not listed here,
           // such as Pauschale or Letztekehrung, keep the null they start with in DiPlanleistung.
           Ditem.Objekt = null;  
           Ditem.Kunde = null;  
           Ditem.Aktiviert = default;  
           Ditem.Jahresmodus = 0;  
           Ditem.Jahrnext = 0;  
           Ditem.Kehrungplan = null;  
           Ditem.Lfdnr = 0;  
           Ditem.Stk = 0;  
           Ditem.Gm = 0;  
           Ditem.Geloescht = default;  
    }


    /// <summary>
    /// Gets or sets objekt.
    /// </summary>
    public string Objekt 
    { 
        get => Ditem.Objekt;
        set
        {
           // Each setter passes the property name, the item's current value and the new value to
           // SetPropValue and stores its return value. What ends up in the item is therefore
           // SetPropValue's result, not the raw argument.
           Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets rauchfang.
    /// </summary>
    public string Rauchfang 
    { 
        get => Ditem.Rauchfang;
        set
        {
           Ditem.Rauchfang = SetPropValue("Rauchfang", Ditem.Rauchfang, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets feuerstaette.
    /// </summary>
    public string Feuerstaette 
    { 
        get => Ditem.Feuerstaette;
        set
        {
           Ditem.Feuerstaette = SetPropValue("Feuerstaette", Ditem.Feuerstaette, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets tarifplan.
    /// </summary>
    public string Tarifplan 
    { 
        get => Ditem.Tarifplan;
        set
        {
           Ditem.Tarifplan = SetPropValue("Tarifplan", Ditem.Tarifplan, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets kunde.
    /// </summary>
    public string Kunde 
    { 
        get => Ditem.Kunde;
        set
        {
           Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets aktiviert.
    /// </summary>
    public bool Aktiviert 
    { 
        get => Ditem.Aktiviert;
        set
        {
           // Aktiviert and Geloescht are plain bool, so unlike the nullable numeric properties
           // they have no null state.
           Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets jahresmodus.
    /// </summary>
    public short? Jahresmodus 
    { 
        get => Ditem.Jahresmodus;
        set
        {
           // The name "Jahresmodus" upper-cases to the JAHRESMODUS label in InternalCheckValue,
           // which holds the 0 to 30 rule. Renaming one without the other would separate them.
           Ditem.Jahresmodus = SetPropValue("Jahresmodus", Ditem.Jahresmodus, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets jahrnext.
    /// </summary>
    public short? Jahrnext 
    { 
        get => Ditem.Jahrnext;
        set
        {
           // Pairs with the JAHRNEXT label, whose rule accepts 1800 through 2200.
           Ditem.Jahrnext = SetPropValue("Jahrnext", Ditem.Jahrnext, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets kehrungplan.
    /// </summary>
    public string Kehrungplan 
    { 
        get => Ditem.Kehrungplan;
        set
        {
           Ditem.Kehrungplan = SetPropValue("Kehrungplan", Ditem.Kehrungplan, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets parteiid.
    /// </summary>
    public int? Parteiid 
    { 
        get => Ditem.Parteiid;
        set
        {
           Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets lfdnr.
    /// </summary>
    public short? Lfdnr 
    { 
        get => Ditem.Lfdnr;
        set
        {
           Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets erschwernis.
    /// </summary>
    public string Erschwernis 
    { 
        get => Ditem.Erschwernis;
        set
        {
           Ditem.Erschwernis = SetPropValue("Erschwernis", Ditem.Erschwernis, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets brennstoff.
    /// </summary>
    public string Brennstoff 
    { 
        get => Ditem.Brennstoff;
        set
        {
           Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets text.
    /// </summary>
    public string Text 
    { 
        get => Ditem.Text;
        set
        {
           Ditem.Text = SetPropValue("Text", Ditem.Text, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets stk.
    /// </summary>
    public float? Stk 
    { 
        get => Ditem.Stk;
        set
        {
           Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets gm.
    /// </summary>
    public float? Gm 
    { 
        get => Ditem.Gm;
        set
        {
           Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets pauschale.
    /// </summary>
    public double? Pauschale 
    { 
        get => Ditem.Pauschale;
        set
        {
           // Pauschale is the only double in this class. Stk, Gm, Zuschlag and Gebzuschlag are
           // float, and LoadProperty reads each one with the helper for its type.
           Ditem.Pauschale = SetPropValue("Pauschale", Ditem.Pauschale, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets zuschlag.
    /// </summary>
    public float? Zuschlag 
    { 
        get => Ditem.Zuschlag;
        set
        {
           Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets gebzuschlag.
    /// </summary>
    public float? Gebzuschlag 
    { 
        get => Ditem.Gebzuschlag;
        set
        {
           Ditem.Gebzuschlag = SetPropValue("Gebzuschlag", Ditem.Gebzuschlag, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets bezeichnung.
    /// </summary>
    public string Bezeichnung 
    { 
        get => Ditem.Bezeichnung;
        set
        {
           Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value,true);
        } 
    }


    /// <summary>
    /// Gets sortfang.
    /// </summary>
    public string Sortfang 
    { 
        // No setter: Sortfang and Sortfeuer change only when LoadProperty reads them, which
        // matches their ReadOnly tag on DiPlanleistung.
        get => Ditem.Sortfang;
    }


    /// <summary>
    /// Gets sortfeuer.
    /// </summary>
    public string Sortfeuer 
    { 
        get => Ditem.Sortfeuer;
    }


    /// <summary>
    /// Gets or sets geloescht.
    /// </summary>
    public bool Geloescht 
    { 
        get => Ditem.Geloescht;
        set
        {
           Ditem.Geloescht = SetPropValue("Geloescht", Ditem.Geloescht, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets rechnungstext.
    /// </summary>
    public string Rechnungstext 
    { 
        get => Ditem.Rechnungstext;
        set
        {
           Ditem.Rechnungstext = SetPropValue("Rechnungstext", Ditem.Rechnungstext, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets extra.
    /// </summary>
    public string Extra 
    { 
        get => Ditem.Extra;
        set
        {
           // Extra is a string, yet InternalCheckValue also lets a bool value through, alongside
           // "J", "N" and "X".
           Ditem.Extra = SetPropValue("Extra", Ditem.Extra, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets lastchangeid.
    /// </summary>
    public int? Lastchangeid 
    { 
        get => Ditem.Lastchangeid;
        set
        {
           Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets letztekehrung.
    /// </summary>
    public DateTime? Letztekehrung 
    { 
        get => Ditem.Letztekehrung;
        set
        {
           // Pairs with the LETZTEKEHRUNG rule, which requires a year of 1940 or later.
           Ditem.Letztekehrung = SetPropValue("Letztekehrung", Ditem.Letztekehrung, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets kurztext.
    /// </summary>
    public string Kurztext 
    { 
        get => Ditem.Kurztext;
        set
        {
           Ditem.Kurztext = SetPropValue("Kurztext", Ditem.Kurztext, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets textfeld1.
    /// </summary>
    public string Textfeld1 
    { 
        get => Ditem.Textfeld1;
        set
        {
           Ditem.Textfeld1 = SetPropValue("Textfeld1", Ditem.Textfeld1, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets textfeld2.
    /// </summary>
    public string Textfeld2 
    { 
        get => Ditem.Textfeld2;
        set
        {
           Ditem.Textfeld2 = SetPropValue("Textfeld2", Ditem.Textfeld2, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets textfeld3.
    /// </summary>
    public string Textfeld3 
    { 
        get => Ditem.Textfeld3;
        set
        {
           Ditem.Textfeld3 = SetPropValue("Textfeld3", Ditem.Textfeld3, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets gruppe.
    /// </summary>
    public string Gruppe 
    { 
        get => Ditem.Gruppe;
        set
        {
           Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets anmerkung.
    /// </summary>
    public string Anmerkung 
    { 
        get => Ditem.Anmerkung;
        set
        {
           Ditem.Anmerkung = SetPropValue("Anmerkung", Ditem.Anmerkung, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets verbergen.
    /// </summary>
    public string Verbergen 
    { 
        get => Ditem.Verbergen;
        set
        {
           Ditem.Verbergen = SetPropValue("Verbergen", Ditem.Verbergen, value,true);
        } 
    }


    /// <summary>
    /// load column
    /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
      {
           // The result of CheckPrefix(propName) is compared with upper-case labels, one per
           // column. Each match reads the column at index with the helper for that property's
           // type, writes the item without SetPropValue and returns true. A name with no label
           // goes to base.LoadProperty, and its result is returned.
           switch (CheckPrefix(propName))
           {
             case "OBJEKT":
                Ditem.Objekt = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "RAUCHFANG":
                Ditem.Rauchfang = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "FEUERSTAETTE":
                Ditem.Feuerstaette = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "TARIFPLAN":
                Ditem.Tarifplan = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "KUNDE":
                Ditem.Kunde = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "AKTIVIERT":
                // Bool columns use ReadBoolValue, matching the BooleanType tag on the item's
                // property.
                Ditem.Aktiviert = CommonExtensions.ReadBoolValue(reader, index);
                return true;
             case "JAHRESMODUS":
                Ditem.Jahresmodus = CommonExtensions.ReadShortValue(reader, index);
                return true;
             case "JAHRNEXT":
                Ditem.Jahrnext = CommonExtensions.ReadShortValue(reader, index);
                return true;
             case "KEHRUNGPLAN":
                Ditem.Kehrungplan = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "PARTEIID":
                Ditem.Parteiid = CommonExtensions.ReadIntValue(reader, index);
                return true;
             case "LFDNR":
                Ditem.Lfdnr = CommonExtensions.ReadShortValue(reader, index);
                return true;
             case "ERSCHWERNIS":
                Ditem.Erschwernis = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "BRENNSTOFF":
                Ditem.Brennstoff = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "TEXT":
                Ditem.Text = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "STK":
                Ditem.Stk = CommonExtensions.ReadFloatValue(reader, index);
                return true;
             case "GM":
                Ditem.Gm = CommonExtensions.ReadFloatValue(reader, index);
                return true;
             case "PAUSCHALE":
                Ditem.Pauschale = CommonExtensions.ReadDoubleValue(reader, index);
                return true;
             case "ZUSCHLAG":
                Ditem.Zuschlag = CommonExtensions.ReadFloatValue(reader, index);
                return true;
             case "GEBZUSCHLAG":
                Ditem.Gebzuschlag = CommonExtensions.ReadFloatValue(reader, index);
                return true;
             case "BEZEICHNUNG":
                Ditem.Bezeichnung = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "SORTFANG":
                // This is the only path that fills the getter-only Sortfang and Sortfeuer.
                Ditem.Sortfang = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "SORTFEUER":
                Ditem.Sortfeuer = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "GELOESCHT":
                Ditem.Geloescht = CommonExtensions.ReadBoolValue(reader, index);
                return true;
             case "RECHNUNGSTEXT":
                Ditem.Rechnungstext = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "EXTRA":
                Ditem.Extra = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "LASTCHANGEID":
                Ditem.Lastchangeid = CommonExtensions.ReadIntValue(reader, index);
                return true;
             case "LETZTEKEHRUNG":
                // Dates use TryGetDateTime, the same helper the other wrappers use for their date
                // columns.
                Ditem.Letztekehrung = CommonExtensions.TryGetDateTime(reader, index);
                return true;
             case "KURZTEXT":
                Ditem.Kurztext = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "TEXTFELD1":
                Ditem.Textfeld1 = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "TEXTFELD2":
                Ditem.Textfeld2 = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "TEXTFELD3":
                Ditem.Textfeld3 = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "GRUPPE":
                Ditem.Gruppe = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "ANMERKUNG":
                Ditem.Anmerkung = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "VERBERGEN":
                Ditem.Verbergen = CommonExtensions.ReadStringValue(reader, index);
                return true;
            default:
               return base.LoadProperty(reader, propName, index);
           }
       }

        /// <summary>
        /// Prüfen auf Fehler
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
           try
           {
              // Null is accepted for every property before any conversion is tried. Any exception
              // raised below is caught and reported as false, whether it comes from a null
              // paramName in ToUpper, a failed Convert call or an overflow.
              if (value == null) return true;
                
              switch (paramName.ToUpper())
              {
                case "JAHRESMODUS":
                 {
                   Int16 sValue = Convert.ToInt16(value);
                   // The range is inclusive: 0 and 30 pass, while -1 and 31 fail. Convert.ToInt16
                   // also parses strings, so "12" passes, while 40000 overflows a short, throws
                   // and ends as false.
                   if (sValue < 0 || sValue > 30)
                   {
                     return false;
                   }
                   return true;
                 }
                case "JAHRNEXT":
                 {
                   Int16 sValue = Convert.ToInt16(value);
                   // The range is inclusive from 1800 to 2200: 2024 passes, while 1799 and 2201
                   // fail. A value outside the short range throws and gives false.
                   if (sValue < 1800 || sValue > 2200)
                   {
                     return false;
                   }
                   return true;
                 }
                case "EXTRA":
                    // Any bool passes. A string must equal "J", "N" or "X" exactly and
                    // case-sensitively, so "j" fails. A char 'J' also fails, because it never
                    // equals a string.
                    if (value is bool) return true;
                    if (value.Equals("J"))
                    {
                        return true;
                    }

                    if (value.Equals("N"))
                    {
                        return true;
                    }

                    if (value.Equals("X"))
                    {
                        return true;
                    }

                    return false;
                case "LETZTEKEHRUNG":
                  // Only the year counts: 1940-01-01 passes and 1939-12-31 fails. A string is
                  // parsed by Convert.ToDateTime, and one that is not a date throws and returns
                  // false.
                  if (Convert.ToDateTime(value).Year >= 1940)
                    {  
                      return true;
                    }else
                    {
                      return false;
                    }
                case "VERBERGEN":
                    // Same bool or J/N/X rule as Extra.
                    if (value is bool) return true;
                    if (value.Equals("J"))
                    {
                        return true;
                    }

                    if (value.Equals("N"))
                    {
                        return true;
                    }

                    if (value.Equals("X"))
                    {
                        return true;
                    }

                    return false;
                default:
                   // Names without a rule of their own use the base check.
                   return base.InternalCheckValue(value, paramName);
              }
           }
           catch (Exception e)
           {
              return false;
           }
        }
       
    }
}
