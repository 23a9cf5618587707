/*
 * Wraps a DiPreisklasse item as a RecordId record with a name and two nullable double minimum
 * amounts. The item is made on first access to Ditem, which the constructor causes, and all
 * properties, id access and GetData work on that instance. Setters pass the old and new values
 * through SetPropValue and keep its result. LoadProperty copies reader columns in by name, and
 * there is no InternalCheckValue override.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class EPreisklasse : RecordId
    {
       
        #region ABSTRACT & VIRTUAL

        private DiPreisklasse ditem;
        public DiPreisklasse Ditem
        {
           get => ditem ??= CreateDataItem() as DiPreisklasse; 
        } 
        protected override DiBase CreateDataItem()
       {
            return new DiPreisklasse();
       }
    
        /// <summary>
        /// The item is cast with as, so a mismatched T returns null instead of throwing.
        /// </summary>
        public override T GetData<T>()
        {
          return Ditem as T;
        }

        protected override int? IdGetter() => Ditem.Id;

        protected override void IdSetter(int? value) => Ditem.Id = value;
        
       #endregion

    /// <summary>
    ///  Initializes a new instance of the <see cref="EPreisklasse"/> class.
    ///  </summary>
    public EPreisklasse()
    {            
           Ditem.Name = null;  
           Ditem.Mindestbetragmonat = 0;  
           // Both minimums start at 0 instead of null, so a fresh record reads 0 until a value is
           // loaded or set.
           Ditem.Mindestbetragjahr = 0;  
    }


    /// <summary>
    /// Gets or sets name.
    /// </summary>
    public string Name 
    { 
        get => Ditem.Name;
        set
        {
           Ditem.Name = SetPropValue("Name", Ditem.Name, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets mindestbetragmonat.
    /// </summary>
    public double? Mindestbetragmonat 
    { 
        get => Ditem.Mindestbetragmonat;
        set
        {
           Ditem.Mindestbetragmonat = SetPropValue("Mindestbetragmonat", Ditem.Mindestbetragmonat, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets mindestbetragjahr.
    /// </summary>
    public double? Mindestbetragjahr 
    { 
        get => Ditem.Mindestbetragjahr;
        set
        {
           Ditem.Mindestbetragjahr = SetPropValue("Mindestbetragjahr", Ditem.Mindestbetragjahr, value,true);
        } 
    }


    /// <summary>
    /// load column
    /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
      {
           switch (CheckPrefix(propName))
           {
             case "NAME":
                Ditem.Name = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "MINDESTBETRAGMONAT":
                // ReadDoubleValue matches the double? type of both minimum columns; any other name
                // falls through to the base loader.
                Ditem.Mindestbetragmonat = CommonExtensions.ReadDoubleValue(reader, index);
                return true;
             case "MINDESTBETRAGJAHR":
                Ditem.Mindestbetragjahr = CommonExtensions.ReadDoubleValue(reader, index);
                return true;
            default:
               return base.LoadProperty(reader, propName, index);
           }
       }
    }
}
