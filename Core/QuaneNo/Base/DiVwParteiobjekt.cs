/*
 * Pairs a five-column data item with a record wrapper. DiVwParteiobjekt only stores values.
 * EVwParteiobjekt creates that item on first use, sends each public property write through
 * SetPropValue, and fills the item from an IDataReader by column name. LoadProperty writes
 * straight into the item, so loading from a reader does not pass through SetPropValue.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    /// <summary>
    /// Derives from DiBase, unlike DiVwPartei and DiVwParteiobjektjahr, which derive from DiId.
    /// </summary>
    public class DiVwParteiobjekt : DiBase
    {
        [DbProperty]
        public string Objekt { get; set; }
        
        [DbProperty]
        public string Kunde { get; set; }
        
        [DbProperty]
        public int? Parteiid { get; set; }
        
        [DbProperty]
        public string Kennung { get; set; }
        
        [DbProperty]
        public int? Personid { get; set; }
    }
    
    public class EVwParteiobjekt : RecordBase
    {
        /// <summary>
        /// Backing field for Ditem; stays null until the first access.
        /// </summary>
        private DiVwParteiobjekt ditem;
        /// <summary>
        /// Built once through CreateDataItem and cached in ditem, so getters, setters, GetData and
        /// LoadProperty all share one instance.
        /// </summary>
        public DiVwParteiobjekt Ditem => ditem ??= CreateDataItem() as DiVwParteiobjekt;

        protected override DiBase CreateDataItem()
        {
            return new DiVwParteiobjekt();
        }
        
        /// <summary>
        /// Returns null when T is not a type the data item can be cast to.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }
        
        public EVwParteiobjekt() : base()
        {
        }
        
        public string Objekt
        {
        	get { return Ditem.Objekt; }
            // The stored value is whatever SetPropValue returns for the property name, the current
            // value and the new value, not the incoming value itself; every setter below follows
            // the same pattern.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }
        }
        
        public string Kunde
        {
        	get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true); }
        }
        
        public int? Parteiid
        {
        	get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true); }
        }
        
        public string Kennung
        {
        	get { return Ditem.Kennung; }
            set { Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value, true); }
        }
        
        public int? Personid
        {
        	get { return Ditem.Personid; }
            set { Ditem.Personid = SetPropValue("Personid", Ditem.Personid, value, true); }
        }
        
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // CheckPrefix turns the column name into the key matched here. A column not listed
            // falls through to base.LoadProperty, and returning true reports that this class
            // consumed the column.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT": Ditem.Objekt = reader.ReadStringValue( index, null); return true;
                case "KUNDE": Ditem.Kunde = reader.ReadStringValue( index, null); return true;
                // The integer reads take only the index, while the string reads also pass null as
                // a second argument.
                case "PARTEIID": Ditem.Parteiid = reader.ReadIntValue( index); return true;
                case "KENNUNG": Ditem.Kennung = reader.ReadStringValue( index, null); return true;
                case "PERSONID": Ditem.Personid = reader.ReadIntValue( index); return true;
                default: return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
