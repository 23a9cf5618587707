/*
 * Wraps a DiPool item as a RecordId record. Ditem creates the item on first access, the
 * constructor clears Bezeichnung and Datum, setters route through SetPropValue, and LoadProperty
 * copies reader columns into the item. InternalCheckValue adds two rules: a Datum year of 1940 or
 * later, and a Mobile value that is a bool or one of J, N and X. It passes every other name to the
 * base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class EPool : RecordId
    {
       
        #region ABSTRACT & VIRTUAL

        private DiPool ditem;
        public DiPool Ditem
        {
           // The item is created once and then reused, so Bezeichnung, Datum and the other
           // properties all live on the same DiPool instance that GetData hands out.
           get => ditem ??= CreateDataItem() as DiPool; 
        } 
        protected override DiBase CreateDataItem()
       {
            return new DiPool();
       }
    
        /// <summary>
        /// Returns the live item cast with as, not a copy; a T the item cannot be cast to yields
        /// null.
        /// </summary>
        public override T GetData<T>()
        {
          return Ditem as T;
        }

        protected override int? IdGetter() => Ditem.Id;

        protected override void IdSetter(int? value) => Ditem.Id = value;
        
       #endregion

    /// <summary>
    ///  Initializes a new instance of the <see cref="EPool"/> class.
    ///  </summary>
    public EPool()
    {            
           Ditem.Bezeichnung = null;  
           // Orderstring, Jahr and Mobile are not set here and stay at their DiPool defaults,
           // which are null.
           Ditem.Datum = null;  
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
    /// Gets or sets datum.
    /// </summary>
    public DateTime? Datum 
    { 
        get => Ditem.Datum;
        set
        {
           Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets orderstring.
    /// </summary>
    public string Orderstring 
    { 
        get => Ditem.Orderstring;
        set
        {
           Ditem.Orderstring = SetPropValue("Orderstring", Ditem.Orderstring, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets jahr.
    /// </summary>
    public short? Jahr 
    { 
        get => Ditem.Jahr;
        set
        {
           Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets mobile.
    /// </summary>
    public string Mobile 
    { 
        get => Ditem.Mobile;
        set
        {
           Ditem.Mobile = SetPropValue("Mobile", Ditem.Mobile, value,true);
        } 
    }


    /// <summary>
    /// load column
    /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
      {
           // The labels are upper-case, so the result of CheckPrefix must match these spellings.
           // An unmatched name goes to base.LoadProperty, whose result is returned.
           switch (CheckPrefix(propName))
           {
             case "BEZEICHNUNG":
                Ditem.Bezeichnung = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "DATUM":
                Ditem.Datum = CommonExtensions.TryGetDateTime(reader, index);
                return true;
             case "ORDERSTRING":
                Ditem.Orderstring = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "JAHR":
                Ditem.Jahr = CommonExtensions.ReadShortValue(reader, index);
                return true;
             case "MOBILE":
                Ditem.Mobile = CommonExtensions.ReadStringValue(reader, index);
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
              // Null passes for every property before any conversion. A null paramName makes
              // ToUpper throw, and the catch turns that into false.
              if (value == null) return true;
                
              switch (paramName.ToUpper())
              {
                case "DATUM":
                  if (Convert.ToDateTime(value).Year >= 1940)
                    {  
                      return true;
                    }else
                    {
                      return false;
                    }
                case "MOBILE":
                    if (value is bool) return true;
                    // The comparison is exact and case-sensitive: "J" passes, "j" or "Ja" fail,
                    // and a char 'J' fails because it never equals a string.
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
