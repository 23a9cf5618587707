/*
 * Wraps one DiLog_blobfields item, which holds a field name and two byte arrays. Ditem is created
 * on first use and setters go through SetPropValue. LoadProperty reads FIELDNAME as text, and
 * reads OLDVALUE and NEWVALUE with ReadBlobValue, straight into the item. There is no
 * InternalCheckValue override, so values get only the base class check.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class ELog_blobfields : RecordId {
        DiLog_blobfields ditem;

        public DiLog_blobfields Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiLog_blobfields); } }

        protected override DiBase CreateDataItem() {
            return new DiLog_blobfields();
        }

        public override T GetData<T>() {
            return Ditem as T;
        }

        protected override Int32? IdGetter() {
            return Ditem.Id;
        }

        protected override void IdSetter(Int32? value) {
            Ditem.Id = value;
        }

        /// <summary>
        /// Only Fieldname gets an explicit default. Both byte arrays start null until they are set
        /// or loaded.
        /// </summary>
        public ELog_blobfields() {
            Ditem.Fieldname = null;
        }

        public String Fieldname {
            get { return Ditem.Fieldname; }
            set { Ditem.Fieldname = SetPropValue("Fieldname", Ditem.Fieldname, value); }
        }

        public Byte[] Oldvalue {
            get { return Ditem.Oldvalue; }
            set { Ditem.Oldvalue = SetPropValue("Oldvalue", Ditem.Oldvalue, value); }
        }

        public Byte[] Newvalue {
            get { return Ditem.Newvalue; }
            set { Ditem.Newvalue = SetPropValue("Newvalue", Ditem.Newvalue, value); }
        }

        /// <summary>
        /// Upper-case names from CheckPrefix select the column. Names not matched here fall back to
        /// RecordId.LoadProperty.
        /// </summary>
        public override Boolean LoadProperty(IDataReader reader, string propName, Int32 index) {
            switch (CheckPrefix(propName)) {
                case "FIELDNAME":
                    Ditem.Fieldname = reader.ReadStringValue(index);
                    return true;
                case "OLDVALUE":
                    Ditem.Oldvalue = reader.ReadBlobValue(index);
                    return true;
                case "NEWVALUE":
                    Ditem.Newvalue = reader.ReadBlobValue(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }
}
