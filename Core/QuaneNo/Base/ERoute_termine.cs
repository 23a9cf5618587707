/*
 * Wraps one route-schedule row as a RecordId entity whose values live in a DiRoute_termine data
 * item created on first use. Public properties read straight from that item and send every write
 * through the base SetPropValue, passing the property name, the old value and the new value. Rows
 * are loaded one column at a time through LoadProperty, which maps a column key to one item field
 * and hands unknown keys to the base class. InternalCheckValue adds range checks for Jahr and the
 * twelve Termin dates and leaves every other name to the base check.
 */
using System;
using System.Data;
using LorleVel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;

public class ERoute_termine : RecordId
{
     /// <summary>
     /// Backing field for the data item; it stays null until Ditem is first read.
     /// </summary>
     private DiRoute_termine ditem;
     public DiRoute_termine Ditem
        {
            // Creates the item on first read rather than in the constructor body, so a call to
            // IdGetter or IdSetter made before that body runs still gets an instance instead of
            // null.
            get { return ditem ?? (ditem = CreateDataItem() as DiRoute_termine); }
        }
     /// <summary>
     /// Factory used by the lazy getter, which casts the result with as, so it must return a
     /// DiRoute_termine or Ditem comes back null.
     /// </summary>
     protected override DiBase CreateDataItem()
     {
          return new DiRoute_termine();
     }
     /// <summary>
     /// Returns the data item when T is DiRoute_termine or one of its base types; the as cast gives
     /// null for any other T.
     /// </summary>
     public override T GetData<T>()
     {
          return Ditem as T;
     }

     /// <summary>
     /// The record id is not kept in a separate field but in the data item's Id, so id reads and
     /// writes both go through Ditem.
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
     /// Starts Route, Jahr and Anzahlkehrungen at 0 rather than null and writes them straight into
     /// the item, bypassing SetPropValue; every other field stays null. A Jahr of 0 lies outside
     /// the 1800 to 2200 range that InternalCheckValue accepts for JAHR.
     /// </summary>
     public ERoute_termine():base()
     {
                              Ditem.Route = 0;

                                                                 Ditem.Jahr = 0;

                                                                       Ditem.Anzahlkehrungen = 0;
     }
          public int? Route
     {
          get {return Ditem.Route;}
          // Each setter stores whatever SetPropValue returns, not the raw value, so the base
          // method determines what ends up in the item; every property below follows the same
          // pattern.
          set {Ditem.Route = SetPropValue(nameof(Ditem.Route), Ditem.Route,value,true);}
     }
               /// <summary>
               /// InternalCheckValue accepts Jahr only from 1800 through 2200 inclusive: 2024
               /// passes, 1799 fails, and null passes.
               /// </summary>
               public short? Jahr
     {
          get {return Ditem.Jahr;}
          set {Ditem.Jahr = SetPropValue(nameof(Ditem.Jahr), Ditem.Jahr,value,true);}
     }
               public short? Anzahlkehrungen
     {
          get {return Ditem.Anzahlkehrungen;}
          set {Ditem.Anzahlkehrungen = SetPropValue(nameof(Ditem.Anzahlkehrungen), Ditem.Anzahlkehrungen,value,true);}
     }
               public string Mitarbeiter
     {
          get {return Ditem.Mitarbeiter;}
          set {Ditem.Mitarbeiter = SetPropValue(nameof(Ditem.Mitarbeiter), Ditem.Mitarbeiter,value,true);}
     }
               /// <summary>
               /// Termin1 through Termin12 are twelve parallel nullable dates. Each is read with
               /// TryGetDateTime and each is checked the same way in InternalCheckValue.
               /// </summary>
               public DateTime? Termin1
     {
          get {return Ditem.Termin1;}
          set {Ditem.Termin1 = SetPropValue(nameof(Ditem.Termin1), Ditem.Termin1,value,true);}
     }
               public DateTime? Termin2
     {
          get {return Ditem.Termin2;}
          set {Ditem.Termin2 = SetPropValue(nameof(Ditem.Termin2), Ditem.Termin2,value,true);}
     }
               public DateTime? Termin3
     {
          get {return Ditem.Termin3;}
          set {Ditem.Termin3 = SetPropValue(nameof(Ditem.Termin3), Ditem.Termin3,value,true);}
     }
               public DateTime? Termin4
     {
          get {return Ditem.Termin4;}
          set {Ditem.Termin4 = SetPropValue(nameof(Ditem.Termin4), Ditem.Termin4,value,true);}
     }
               public DateTime? Termin5
     {
          get {return Ditem.Termin5;}
          set {Ditem.Termin5 = SetPropValue(nameof(Ditem.Termin5), Ditem.Termin5,value,true);}
     }
               public DateTime? Termin6
     {
          get {return Ditem.Termin6;}
          set {Ditem.Termin6 = SetPropValue(nameof(Ditem.Termin6), Ditem.Termin6,value,true);}
     }
               public DateTime? Termin7
     {
          get {return Ditem.Termin7;}
          set {Ditem.Termin7 = SetPropValue(nameof(Ditem.Termin7), Ditem.Termin7,value,true);}
     }
               public DateTime? Termin8
     {
          get {return Ditem.Termin8;}
          set {Ditem.Termin8 = SetPropValue(nameof(Ditem.Termin8), Ditem.Termin8,value,true);}
     }
               public DateTime? Termin9
     {
          get {return Ditem.Termin9;}
          set {Ditem.Termin9 = SetPropValue(nameof(Ditem.Termin9), Ditem.Termin9,value,true);}
     }
               public DateTime? Termin10
     {
          get {return Ditem.Termin10;}
          set {Ditem.Termin10 = SetPropValue(nameof(Ditem.Termin10), Ditem.Termin10,value,true);}
     }
               public DateTime? Termin11
     {
          get {return Ditem.Termin11;}
          set {Ditem.Termin11 = SetPropValue(nameof(Ditem.Termin11), Ditem.Termin11,value,true);}
     }
               public DateTime? Termin12
     {
          get {return Ditem.Termin12;}
          set {Ditem.Termin12 = SetPropValue(nameof(Ditem.Termin12), Ditem.Termin12,value,true);}
     }
               /// <summary>
               /// Read with ReadIntValue like Route; InternalCheckValue has no case for it, so its
               /// check is left to the base class.
               /// </summary>
               public int? Lastchangeid
     {
          get {return Ditem.Lastchangeid;}
          set {Ditem.Lastchangeid = SetPropValue(nameof(Ditem.Lastchangeid), Ditem.Lastchangeid,value,true);}
     }
     /// <summary>
     /// Fills one item field from the reader column at index, choosing the field by the key that
     /// CheckPrefix derives from propName. Returns true once a field is set; keys that match none
     /// of these cases go to base.LoadProperty, and its result is returned.
     /// </summary>
     public override bool LoadProperty(IDataReader reader, string propName, int index)
     {
          switch (CheckPrefix(propName))
          {
               // Keys are compared exactly as written in upper case, so a column key must match
               // one of these spellings to reach this class's fields.
               case "ROUTE": Ditem.Route = reader.ReadIntValue(index); return true;
                    case "JAHR": Ditem.Jahr = reader.ReadShortValue(index); return true;
                    case "ANZAHLKEHRUNGEN": Ditem.Anzahlkehrungen = reader.ReadShortValue(index); return true;
                    case "MITARBEITER": Ditem.Mitarbeiter = reader.ReadStringValue(index); return true;
                    case "TERMIN1": Ditem.Termin1 = reader.TryGetDateTime(index); return true;
                    case "TERMIN2": Ditem.Termin2 = reader.TryGetDateTime(index); return true;
                    case "TERMIN3": Ditem.Termin3 = reader.TryGetDateTime(index); return true;
                    case "TERMIN4": Ditem.Termin4 = reader.TryGetDateTime(index); return true;
                    case "TERMIN5": Ditem.Termin5 = reader.TryGetDateTime(index); return true;
                    case "TERMIN6": Ditem.Termin6 = reader.TryGetDateTime(index); return true;
                    case "TERMIN7": Ditem.Termin7 = reader.TryGetDateTime(index); return true;
                    case "TERMIN8": Ditem.Termin8 = reader.TryGetDateTime(index); return true;
                    case "TERMIN9": Ditem.Termin9 = reader.TryGetDateTime(index); return true;
                    case "TERMIN10": Ditem.Termin10 = reader.TryGetDateTime(index); return true;
                    case "TERMIN11": Ditem.Termin11 = reader.TryGetDateTime(index); return true;
                    case "TERMIN12": Ditem.Termin12 = reader.TryGetDateTime(index); return true;
                    case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
               default: return base.LoadProperty(reader, propName, index);
          }
     }
     
     /// <summary>
     /// Validates a candidate value for the property named paramName and reports failure as false
     /// instead of throwing. Null is accepted for every name before any conversion, so clearing a
     /// field never fails this check.
     /// </summary>
     protected override bool InternalCheckValue(object value, string paramName)
     {
          try
          {
               if (value == null) return true;
               
               // Matching is done on paramName.ToUpper(), so Jahr, jahr and JAHR all reach the
               // same case.
               switch (paramName.ToUpper())
               {
                    // Convert.ToInt16 must succeed before the range test runs. 1950 passes and
                    // 1700 fails the range, while 40000 or a non-numeric string throws inside the
                    // conversion and ends in the catch, which returns false.
                    case "JAHR": {var v= Convert.ToInt16(value); if (v >= 1800 && v <= 2200) return true; return false;} 
                    // Only the year is tested, so any date from 1 January 1940 onward passes with
                    // no upper bound, and 31 December 1939 fails.
                    case "TERMIN1": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN2": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN3": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN4": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN5": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN6": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN7": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN8": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN9": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN10": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN11": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    case "TERMIN12": {var v= Convert.ToDateTime(value); if (v.Year >= 1940) return true; return false;} 
                    // Names without a case here, such as ROUTE, ANZAHLKEHRUNGEN, MITARBEITER or
                    // LASTCHANGEID, are judged by the base class.
                    default: return base.InternalCheckValue(value,paramName);
               }
          }
          catch (Exception)
          {
               // Any exception, whether from a conversion or from the base check, is turned into a
               // rejection.
               return false;
          }
     }
     
}

/// <summary>
/// Plain storage for one row. ERoute_termine reads and writes these properties, and its
/// LoadProperty fills each one from a column keyed by the property's upper-cased name.
/// </summary>
public class DiRoute_termine: DiId
{
          [DbProperty]
     public int? Route {get;set;}
          [DbProperty]
     public short? Jahr {get;set;}
          [DbProperty]
     public short? Anzahlkehrungen {get;set;}
          [DbProperty]
     public string Mitarbeiter {get;set;}
          [DbProperty]
     public DateTime? Termin1 {get;set;}
          [DbProperty]
     public DateTime? Termin2 {get;set;}
          [DbProperty]
     public DateTime? Termin3 {get;set;}
          [DbProperty]
     public DateTime? Termin4 {get;set;}
          [DbProperty]
     public DateTime? Termin5 {get;set;}
          [DbProperty]
     public DateTime? Termin6 {get;set;}
          [DbProperty]
     public DateTime? Termin7 {get;set;}
          [DbProperty]
     public DateTime? Termin8 {get;set;}
          [DbProperty]
     public DateTime? Termin9 {get;set;}
          [DbProperty]
     public DateTime? Termin10 {get;set;}
          [DbProperty]
     public DateTime? Termin11 {get;set;}
          [DbProperty]
     public DateTime? Termin12 {get;set;}
          [DbProperty]
     public int? Lastchangeid {get;set;}
     }
