/*
 * Wraps a DiPoolobjekt item as a RecordId record with a Poolid, an Objekt string and a Sortnr.
 * Ditem builds the item on first access and the constructor triggers that, so every property, id
 * access and GetData call shares one instance. Setters store whatever SetPropValue returns, and
 * LoadProperty reads columns into the item by their upper-case names. The class has no
 * InternalCheckValue override, so value checks are whatever RecordId provides.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class EPoolobjekt : RecordId
    {
       
        #region ABSTRACT & VIRTUAL

        private DiPoolobjekt ditem;
        public DiPoolobjekt Ditem
        {
           get => ditem ??= CreateDataItem() as DiPoolobjekt; 
        } 
        protected override DiBase CreateDataItem()
       {
            return new DiPoolobjekt();
       }
    
        public override T GetData<T>()
        {
          return Ditem as T;
        }

        protected override int? IdGetter() => Ditem.Id;

        /// <summary>
        /// The id lives on the item, so setting it here and reading Ditem.Id see the same value.
        /// </summary>
        protected override void IdSetter(int? value) => Ditem.Id = value;
        
       #endregion

    /// <summary>
    ///  Initializes a new instance of the <see cref="EPoolobjekt"/> class.
    ///  </summary>
    public EPoolobjekt()
    {            
           // Poolid starts at 0 rather than null, while Sortnr is left null.
           Ditem.Poolid = 0;  
           Ditem.Objekt = null;  
    }


    /// <summary>
    /// Gets or sets poolid.
    /// </summary>
    public int? Poolid 
    { 
        get => Ditem.Poolid;
        set
        {
           Ditem.Poolid = SetPropValue("Poolid", Ditem.Poolid, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets objekt.
    /// </summary>
    public string Objekt 
    { 
        get => Ditem.Objekt;
        set
        {
           Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value,true);
        } 
    }


    /// <summary>
    /// Gets or sets sortnr.
    /// </summary>
    public short? Sortnr 
    { 
        get => Ditem.Sortnr;
        set
        {
           Ditem.Sortnr = SetPropValue("Sortnr", Ditem.Sortnr, value,true);
        } 
    }


    /// <summary>
    /// load column
    /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
      {
           switch (CheckPrefix(propName))
           {
             case "POOLID":
                Ditem.Poolid = CommonExtensions.ReadIntValue(reader, index);
                return true;
             case "OBJEKT":
                Ditem.Objekt = CommonExtensions.ReadStringValue(reader, index);
                return true;
             case "SORTNR":
                // Sortnr is read as a short to fit its short? type.
                Ditem.Sortnr = CommonExtensions.ReadShortValue(reader, index);
                return true;
            default:
               return base.LoadProperty(reader, propName, index);
           }
       }
    }
}
