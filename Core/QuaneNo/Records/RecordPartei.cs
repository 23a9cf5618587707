/*
 * Holds one party record: it extends RecPerson with object, customer and flat-location columns and
 * adds a key, a name and short and long texts for selection lists. Each editable property stores a
 * new value only when it differs and Changed returns true. LoadProperty fills the fields straight
 * from the reader and passes unknown columns to RecPerson. GetChangeInfo and Anzeige join the
 * location with Titelname for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordPartei : RecPerson, IRecKennung
    {
        private string geschoss;
        private bool kehrkarte;
        private string kunde;
        private short? lfdnr;
        private string objekt;
        private string objekttyp;
        private int? person;
        private string stiege;
        private string wgsnr;

        public string Kunde
        {
            get => kunde;
            set
            {
                    if (kunde != value && Changed("Kunde", value, DbType.String, true))
                    {
                        kunde = value;
                    }
                }
        }

        public string Stiege
        {
            get => stiege;
            set
            {
                    if (stiege != value && Changed("Stiege", value, DbType.String, true))
                    {
                        stiege = value;
                    }
                }
        }

        public string Geschoss
        {
            get => geschoss;
            set
            {
                    if (geschoss != value && Changed("Geschoss", value, DbType.String, true))
                    {
                        geschoss = value;
                    }
                }
        }

        public string Wgsnr
        {
            get => wgsnr;
            set
            {
                    if (wgsnr != value && Changed("Wgsnr", value, DbType.String, true))
                    {
                        wgsnr = value;
                    }
                }
        }

        public short? Lfdnr
        {
            get => lfdnr;
            set
            {
                    if (lfdnr != value && Changed("Lfdnr", value, DbType.Int16, true))
                    {
                        lfdnr = value;
                    }
                }
        }

        public string Objekttyp
        {
            get => objekttyp;
            set
            {
                    if (objekttyp != value && Changed("Objekttyp", value, DbType.String, true))
                    {
                        objekttyp = value;
                    }
                }
        }

        public int? Person
        {
            get => person;
            set
            {
                    if (person != value && Changed("Person", value, DbType.Int32, true))
                    {
                        person = value;
                    }
                }
        }

        public bool Kehrkarte
        {
            get => kehrkarte;
            set
            {
                    if (kehrkarte != value && Changed("Kehrkarte", value, DbType.Boolean, true))
                    {
                        kehrkarte = value;
                    }
                }
        }

        /// <summary>
        /// Returns the literal "Kehrkarte" when the flag is set and an empty string otherwise.
        /// </summary>
        public string StrKehrkarte
        {
            get
            {
                if (!kehrkarte)
                {
                    return "";
                }

                return "Kehrkarte";
            }
        }

        public string StiegeGeschossTuer
        {
            get
            {
                // Returns empty only when all three parts are null or empty. Otherwise it joins
                // them with "/" even when some are missing, so stiege "", geschoss "2", wgsnr "7"
                // gives "/2/7". Trim removes only whitespace, not the slashes.
                if (string.IsNullOrEmpty(stiege) && string.IsNullOrEmpty(geschoss) && string.IsNullOrEmpty(wgsnr))
                {
                    return "";
                }

                return (stiege + "/" + geschoss + "/" + wgsnr).Trim();
            }
        }

        public string Objekt
        {
            get => objekt;
            set
            {
                    if (objekt != value && Changed("Objekt", value, DbType.String, true))
                    {
                        objekt = value;
                    }
                }
        }

        /// <summary>
        /// Builds the change text from the location and Titelname, such as "1/2/7 " followed by the
        /// name. Anzeige returns the same string.
        /// </summary>
        public override string GetChangeInfo()
        {
            return StiegeGeschossTuer + " " + Titelname;
        }
        
        #region Load
        /// <summary>
        /// Handles the party columns directly and without change tracking; any other column falls
        /// through to RecPerson.LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "OBJEKT": objekt = reader.GetString(index); return true;
                case "KUNDE": kunde = reader.ReadStringValue(index, ""); return true;
                case "STIEGE": stiege = reader.ReadStringValue(index, ""); return true;
                case "GESCHOSS": geschoss = reader.ReadStringValue(index, ""); return true;
                case "WGSNR": wgsnr = reader.ReadStringValue(index, ""); return true;
                case "LFDNR": lfdnr = reader.ReadShortValue(index); return true;
                case "OBJEKTTYP": objekttyp = reader.ReadStringValue(index, ""); return true;
                case "PERSON": person = reader.ReadIntValue(index); return true;
                case "KEHRKARTE": kehrkarte = reader.ReadBoolValue(index); return true;
            }

            return base.LoadProperty(reader, propName, index);
        }
        #endregion

        #region IRecId, ISelectable Members

        public override object GetKey() { return Id; }
        public override object GetName() { return Titelname; }
        /// <summary>
        /// A record without an Id reports -1.
        /// </summary>
        public int RecId()
        {
            return Id.GetValueOrDefault(-1);
        }

        public string Kurz()
        {
            // Lfdnr is nullable, so a missing number gives an empty string rather than throwing.
            return Lfdnr.ToString();
        }
        public string Lang()
        {
            return Titelname;
        }
        #endregion

        public string Anzeige => GetChangeInfo();
    }
}
