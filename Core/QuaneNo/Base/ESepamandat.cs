/*
 * Wraps one Sepamandat row as a RecordId entity whose values sit in a DiSepamandat item created on
 * first use. The item holds two dates, three bool flags, current, old and second Iban and Bic
 * strings, name and address strings, the Vertrag byte array and two int ids. Every property writes
 * through SetPropValue and stores its result. LoadProperty maps reader columns to item fields by
 * key, with the CHANGED key feeding Ischanged. InternalCheckValue adds a lower year bound for both
 * dates.
 */
using System;
using System.Data;
using LorleVel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;

public class ESepamandat : RecordId
{
     private DiSepamandat ditem;
     public DiSepamandat Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiSepamandat); }
        }
     protected override DiBase CreateDataItem()
     {
          return new DiSepamandat();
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
     public ESepamandat():base()
     {
                              // Starts with no signature-date value, Aktiv, Ischanged and Changed2
                              // set to false, and Plz and Staat set to null, all written straight
                              // to the item without SetPropValue. Datumlastused, the other
                              // strings, Vertrag and the ids stay null as well.
                              Ditem.Datumunterschrift = null;

                                             Ditem.Aktiv = false;

                                                        Ditem.Ischanged = false;

                                                                                                                     Ditem.Changed2 = false;

                                                                           Ditem.Plz = null;

                                       Ditem.Staat = null;
     }
          public DateTime? Datumunterschrift
     {
          get {return Ditem.Datumunterschrift;}
          set {Ditem.Datumunterschrift = SetPropValue(nameof(Ditem.Datumunterschrift), Ditem.Datumunterschrift,value,true);}
     }
               public DateTime? Datumlastused
     {
          get {return Ditem.Datumlastused;}
          set {Ditem.Datumlastused = SetPropValue(nameof(Ditem.Datumlastused), Ditem.Datumlastused,value,true);}
     }
               public bool Aktiv
     {
          get {return Ditem.Aktiv;}
          set {Ditem.Aktiv = SetPropValue(nameof(Ditem.Aktiv), Ditem.Aktiv,value,true);}
     }
               /// <summary>
               /// Ischanged and Changed2 are separate flags loaded from separate columns; setting
               /// one leaves the other unchanged.
               /// </summary>
               public bool Ischanged
     {
          get {return Ditem.Ischanged;}
          set {Ditem.Ischanged = SetPropValue(nameof(Ditem.Ischanged), Ditem.Ischanged,value,true);}
     }
               public string Iban
     {
          get {return Ditem.Iban;}
          set {Ditem.Iban = SetPropValue(nameof(Ditem.Iban), Ditem.Iban,value,true);}
     }
               public string Bic
     {
          get {return Ditem.Bic;}
          set {Ditem.Bic = SetPropValue(nameof(Ditem.Bic), Ditem.Bic,value,true);}
     }
               /// <summary>
               /// Oldiban and Oldbic are independent strings, and nothing in this class copies Iban
               /// or Bic into them when those change.
               /// </summary>
               public string Oldiban
     {
          get {return Ditem.Oldiban;}
          set {Ditem.Oldiban = SetPropValue(nameof(Ditem.Oldiban), Ditem.Oldiban,value,true);}
     }
               public string Oldbic
     {
          get {return Ditem.Oldbic;}
          set {Ditem.Oldbic = SetPropValue(nameof(Ditem.Oldbic), Ditem.Oldbic,value,true);}
     }
                              public bool Changed2
     {
          get {return Ditem.Changed2;}
          set {Ditem.Changed2 = SetPropValue(nameof(Ditem.Changed2), Ditem.Changed2,value,true);}
     }
               /// <summary>
               /// Iban2, Bic2 and the Changed2 flag form a second set beside Iban, Bic and
               /// Ischanged, each loaded from its own column key.
               /// </summary>
               public string Iban2
     {
          get {return Ditem.Iban2;}
          set {Ditem.Iban2 = SetPropValue(nameof(Ditem.Iban2), Ditem.Iban2,value,true);}
     }
               public string Bic2
     {
          get {return Ditem.Bic2;}
          set {Ditem.Bic2 = SetPropValue(nameof(Ditem.Bic2), Ditem.Bic2,value,true);}
     }
               public string Name
     {
          get {return Ditem.Name;}
          set {Ditem.Name = SetPropValue(nameof(Ditem.Name), Ditem.Name,value,true);}
     }
               public string Adresse
     {
          get {return Ditem.Adresse;}
          set {Ditem.Adresse = SetPropValue(nameof(Ditem.Adresse), Ditem.Adresse,value,true);}
     }
               public string Plz
     {
          get {return Ditem.Plz;}
          set {Ditem.Plz = SetPropValue(nameof(Ditem.Plz), Ditem.Plz,value,true);}
     }
               public string Ort
     {
          get {return Ditem.Ort;}
          set {Ditem.Ort = SetPropValue(nameof(Ditem.Ort), Ditem.Ort,value,true);}
     }
               public string Staat
     {
          get {return Ditem.Staat;}
          set {Ditem.Staat = SetPropValue(nameof(Ditem.Staat), Ditem.Staat,value,true);}
     }
               /// <summary>
               /// Vertrag holds raw bytes read with ReadBlobValue. The getter hands out the stored
               /// array itself, so editing its contents in place does not pass through
               /// SetPropValue.
               /// </summary>
               public byte[] Vertrag
     {
          get {return Ditem.Vertrag;}
          set {Ditem.Vertrag = SetPropValue(nameof(Ditem.Vertrag), Ditem.Vertrag,value,true);}
     }
               public int? Einzugid
     {
          get {return Ditem.Einzugid;}
          set {Ditem.Einzugid = SetPropValue(nameof(Ditem.Einzugid), Ditem.Einzugid,value,true);}
     }
               public int? Lastchangeid
     {
          get {return Ditem.Lastchangeid;}
          set {Ditem.Lastchangeid = SetPropValue(nameof(Ditem.Lastchangeid), Ditem.Lastchangeid,value,true);}
     }
     /// <summary>
     /// Fills one item field per call from the column at index, chosen by the key CheckPrefix
     /// returns for propName. Returns true after setting a field; otherwise it returns the base
     /// result.
     /// </summary>
     public override bool LoadProperty(IDataReader reader, string propName, int index)
     {
          switch (CheckPrefix(propName))
          {
               case "DATUMUNTERSCHRIFT": Ditem.Datumunterschrift = reader.TryGetDateTime(index); return true;
                    case "DATUMLASTUSED": Ditem.Datumlastused = reader.TryGetDateTime(index); return true;
                    case "AKTIV": Ditem.Aktiv = reader.ReadBoolValue(index); return true;
                    // The CHANGED key fills Ischanged, not a property named Changed, while
                    // CHANGED2 has its own case below; the switch's exact match keeps the two
                    // apart.
                    case "CHANGED": Ditem.Ischanged = reader.ReadBoolValue(index); return true;
                    case "IBAN": Ditem.Iban = reader.ReadStringValue(index); return true;
                    case "BIC": Ditem.Bic = reader.ReadStringValue(index); return true;
                    case "OLDIBAN": Ditem.Oldiban = reader.ReadStringValue(index); return true;
                    case "OLDBIC": Ditem.Oldbic = reader.ReadStringValue(index); return true;
                    case "CHANGED2": Ditem.Changed2 = reader.ReadBoolValue(index); return true;
                    case "IBAN2": Ditem.Iban2 = reader.ReadStringValue(index); return true;
                    case "BIC2": Ditem.Bic2 = reader.ReadStringValue(index); return true;
                    case "NAME": Ditem.Name = reader.ReadStringValue(index); return true;
                    case "ADRESSE": Ditem.Adresse = reader.ReadStringValue(index); return true;
                    case "PLZ": Ditem.Plz = reader.ReadStringValue(index); return true;
                    case "ORT": Ditem.Ort = reader.ReadStringValue(index); return true;
                    case "STAAT": Ditem.Staat = reader.ReadStringValue(index); return true;
                    case "VERTRAG": Ditem.Vertrag = reader.ReadBlobValue(index); return true;
                    case "EINZUGID": Ditem.Einzugid = reader.ReadIntValue(index); return true;
                    case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
               default: return base.LoadProperty(reader, propName, index);
          }
     }
     
     /// <summary>
     /// Accepts null for every name. Rejects a Datumunterschrift or Datumlastused earlier than
     /// 1940, so 31 December 1939 fails and 1 January 1940 passes. Every other name is left to the
     /// base check.
     /// </summary>
     protected override bool InternalCheckValue(object value, string paramName)
     {
          try
          {
               if (value == null) return true;
               
               // paramName is upper-cased first, so matching does not depend on how the caller
               // spells the name's case.
               switch (paramName.ToUpper())
               {
                    // A value that Convert.ToDateTime cannot turn into a date throws, and the
                    // catch below turns that into a rejection rather than an error.
                    case "DATUMUNTERSCHRIFT": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "DATUMLASTUSED": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    default: return base.InternalCheckValue(value,paramName);
               }
          }
          catch (Exception)
          {
               // Any exception, from a conversion or from the base check, becomes false.
               return false;
          }
     }
     
}

/// <summary>
/// Storage for one row. The three bool flags carry the NotNullable marker and are plain bool, while
/// the dates and ids are nullable.
/// </summary>
public class DiSepamandat: DiId
{
          [DbProperty]
     public DateTime? Datumunterschrift {get;set;}
          [DbProperty]
     public DateTime? Datumlastused {get;set;}
          [DbProperty(DataBaseTypes.NotNullable)]
     public bool Aktiv {get;set;}
          [DbProperty(DataBaseTypes.NotNullable)]
     public bool Ischanged {get;set;}
          [DbProperty]
     public string Iban {get;set;}
          [DbProperty]
     public string Bic {get;set;}
          [DbProperty]
     public string Oldiban {get;set;}
          [DbProperty]
     public string Oldbic {get;set;}
                    [DbProperty(DataBaseTypes.NotNullable)]
     public bool Changed2 {get;set;}
          [DbProperty]
     public string Iban2 {get;set;}
          [DbProperty]
     public string Bic2 {get;set;}
          [DbProperty]
     public string Name {get;set;}
          [DbProperty]
     public string Adresse {get;set;}
          [DbProperty]
     public string Plz {get;set;}
          [DbProperty]
     public string Ort {get;set;}
          [DbProperty]
     public string Staat {get;set;}
          [DbProperty]
     public byte[] Vertrag {get;set;}
          [DbProperty]
     public int? Einzugid {get;set;}
          [DbProperty]
     public int? Lastchangeid {get;set;}
     }
