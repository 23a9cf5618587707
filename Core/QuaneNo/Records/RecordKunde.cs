/*
 * Customer record built on RecPerson. Most setters pass the name, old value and new value through
 * SetPropValue and store its result, while Iban and Bic are plain auto-properties. LoadProperty
 * fills the backing fields straight from columns. GetChangeInfo builds a one-line summary of the
 * record.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordKunde:RecPerson, IRecChangeInfo, IRecId, IRecBase, IRec
    {
        private string kunde;
        private byte zahlungsart;
        private int? person;
        private float? rabatt;
        private float? saldo;
        private int? mandatId;

        public string Kunde
        {
            get { return kunde; }
            set {
                kunde = this.SetPropValue("Kunde", kunde, value); 
                }
        }

        public string Iban { get; set; }
        public string Bic { get; set; }

        /// <summary>
        /// The name "MandatId" passed to SetPropValue here is the same name GetChangeInfo looks up
        /// in ChangedRecords.
        /// </summary>
        public int? MandatId
        {
            get { return mandatId; }
            set {
                mandatId = this.SetPropValue("MandatId", mandatId, value);
                }
        }

        public float? Rabatt
        {
            get { return rabatt; }
            set {
                rabatt = this.SetPropValue("Rabatt", rabatt, value);
                }
        }

        public float? Saldo
        {
            get { return saldo; }
            set {
                saldo = this.SetPropValue("Saldo", saldo, value);
                }
        }

        public byte Zahlungsart
        {
            get { return zahlungsart; }
            set {
                zahlungsart = this.SetPropValue("Zahlungsart", zahlungsart, value);
                }
        }

        public int? Person
        {
            get { return person; }
            set {
                person = this.SetPropValue("Person", person, value);
                }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "KUNDE":
                    // KUNDE and ZAHLUNGSART are read with GetString and GetByte without a null
                    // check, so these columns are expected to hold values.
                    kunde = reader.GetString(index);
                    return true;
                case "ZAHLUNGSART":
                    zahlungsart = reader.GetByte(index);
                    return true;
               
                case "PERSON":
                    person = reader.ReadIntValue(index);
                    return true;
                
                case "IBAN":
                    Iban = reader.ReadStringValue(index,"");
                    return true;
                case "BIC":
                    Bic = reader.ReadStringValue(index, "");
                    return true;
                case "RABATT":
                    rabatt = reader.ReadFloatValue(index);
                    return true;
                case "SALDO":
                    saldo = reader.ReadFloatValue(index);
                    return true;
                case "MANDATID":
                    mandatId = reader.ReadIntValue( index);
                    return true;
                
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// Always null for this record type.
        /// </summary>
        public string Objekt => null;

        public override string GetChangeInfo()
        {
            // The text is Kunde, Titelname and a label chosen by whether ChangedRecords contains
            // "MandatId". Kunde K100 with a changed MandatId gives "K100 <Titelname>
            // SEPA-Lastschrift erstellt/geändert: "; otherwise the label is "Kundendaten geändert:
            // ".
            return Kunde + " " + Titelname + " " + (ChangedRecords.Contains("MandatId") ? "SEPA-Lastschrift erstellt/geändert: " : "Kundendaten geändert: ");
        }
    }
}
