/*
 * Wraps a DiPersonhistory data item as a RecordId record that holds a date and a person number.
 * The item is created on first use of Ditem, which the constructor triggers, and every property,
 * id access and GetData call then works on that one instance. LoadProperty fills the item straight
 * from a data reader by column name. The public setters pass each new value through SetPropValue
 * and store whatever it returns. InternalCheckValue accepts null, requires a Datum year of at
 * least 1940 and hands every other name to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class EPersonhistory : RecordId
    {
       
        #region ABSTRACT & VIRTUAL

        private DiPersonhistory ditem;
        public DiPersonhistory Ditem
        {
           // If CreateDataItem returns some other type, the as cast gives null, ??= leaves the
           // field null and the next access tries again.
           get => ditem ??= CreateDataItem() as DiPersonhistory; 
        } 
        protected override DiBase CreateDataItem()
       {
            return new DiPersonhistory();
       }
    
        public override T GetData<T>()
        {
          return Ditem as T;
        }

        protected override int? IdGetter() => Ditem.Id;

        protected override void IdSetter(int? value) => Ditem.Id = value;
        
       #endregion

    /// <summary>
    ///  Initializes a new instance of the <see cref="EPersonhistory"/> class.
    ///  </summary>
    public EPersonhistory()
    {            
           Ditem.Datum = null;
           // Person starts at 0 and Datum at null; both writes go straight to Ditem and bypass
           // SetPropValue.
           Ditem.Person = 0;  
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
    /// Gets or sets person.
    /// </summary>
    public int? Person 
    { 
        get => Ditem.Person;
        set
        {
           Ditem.Person = SetPropValue("Person", Ditem.Person, value,true);
        } 
    }

    /// <summary>
    /// load column
    /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
      {
           switch (CheckPrefix(propName))
           {
             case "DATUM":
                Ditem.Datum = CommonExtensions.TryGetDateTime(reader, index);
                return true;
             case "PERSON":
                Ditem.Person = CommonExtensions.ReadIntValue(reader, index);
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
           if (value == null) return true;
                
           if (paramName.ToUpper() == "DATUM")
           {
             // Example: 1939-12-31 gives false and 1940-01-01 gives true. A value that
             // Convert.ToDateTime cannot turn into a date throws, and the catch turns that into
             // false.
             if (Convert.ToDateTime(value).Year >= 1940)
                {  
                  return true;
                }else
                {
                  return false;
                }
            }
           return base.InternalCheckValue(value, paramName);
           }
           catch (Exception e)
           {
              return false;
           }
        }
       
    }
}
