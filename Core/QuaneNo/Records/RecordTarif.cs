/*
 * Holds a tariff record: number, name, name for the Kehrbuch, year mode, and read-only form and
 * extra columns. Each setter stores a value only when it differs and Changed returns true;
 * LoadProperty fills the fields from the reader without those checks. The key and the short and
 * long texts make the tariff selectable by Id, Tarifnr and Name, and ToString also returns
 * Tarifnr.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordTarif : RecordId, IRecKennung
    {
        private short jahresmodus;
        private string name;
        private string namekehrbuch;
        private string tarifnr;
        private string formular;
        private string extra;

        public string Tarifnr
        {
            get
            {
                return tarifnr;
            }
            set
            {
                // Same rule as the other setters: a different value that Changed rejects leaves
                // the old value in place.
                if (tarifnr != value)
                {
                    if (Changed("Tarifnr", value, DbType.String, true))
                    {
                        tarifnr = value;
                    }
                }
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (name != value)
                {
                    if (Changed("Name", value, DbType.String, true))
                    {
                        name = value;
                    }
                }
            }
        }

        public string Namekehrbuch
        {
            get
            {
                return namekehrbuch;
            }
            set
            {
                if (namekehrbuch != value)
                {
                    if (Changed("Namekehrbuch", value, DbType.String, true))
                    {
                        namekehrbuch = value;
                    }
                }
            }
        }

        public short Jahresmodus
        {
            get
            {
                return jahresmodus;
            }
            set
            {
                if (jahresmodus != value)
                {
                    if (Changed("Jahresmodus", value, DbType.Int16, true))
                    {
                        jahresmodus = value;
                    }
                }
            }
        }

        /// <summary>
        /// Formular and Extra have no setter; only LoadProperty assigns them.
        /// </summary>
        public string Formular => formular;
        public string Extra => extra;
        
        #region IRecKennung Members
        public int RecId()
        {
            // A tariff without an Id reports -1.
            return Id.GetValueOrDefault(-1);
        }
        public string Kurz()
        {
            return Tarifnr;
        }
        public string Lang()
        {
            return Name;
        }
        #endregion

        public override string ToString()
        {
            // Shows the tariff number, for example in lists that display items by ToString; it is
            // null until it is loaded or set.
            return Tarifnr;
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                // TARIFNR and JAHRESMODUS use the plain getters. FORMULAR and EXTRA pass null as
                // the default argument, while NAME and NAMEKEHRBUCH pass an empty string.
                case "TARIFNR": tarifnr = reader.GetString(index); return true;
                case "NAME": name = reader.ReadStringValue(index, ""); return true;
                case "NAMEKEHRBUCH": namekehrbuch = reader.ReadStringValue(index, ""); return true;
                case "JAHRESMODUS": jahresmodus = reader.GetInt16(index); return true;
                case "FORMULAR": formular = reader.ReadStringValue(index, null); return true;
                case "EXTRA": extra = reader.ReadStringValue(index, null); return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }
}
