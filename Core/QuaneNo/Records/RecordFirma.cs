/*
 * Company record built on RecPerson, holding a short Bezeichnung code, a set of string fields, the
 * running number Eiblfdnr, five free fields and three Ico_ ids. Most properties are plain setters;
 * only Eiblfdnr and the three Ico_ properties pass through SetPropValue. LoadProperty fills the
 * backing fields directly from columns whose upper-case names match. Eiblfdnr is the only
 * non-string column that tolerates a database null.
 */
using System.Data;
using LorleVel;

namespace QuaneNo.Records
{
    public class RecordFirma:RecPerson
    {
       
       
        /// <summary>
        /// Held as a short code, not text. LoadProperty reads it with GetInt16 and no null check,
        /// so the BEZEICHNUNG column is expected to hold a value.
        /// </summary>
        private short bezeichnung;
        private string uidnr;
        private string firmenbuchnr;
        private string creditorId;
        private string betriebnr;
        private string hdbuser;
        private string hdbpasswort;
        private string eibLieferid;
        private string eibuser;
        private string eibpasswort;
        private string steuernr;
        private int eiblfdnr;
        private string frei1;
        private string frei2;
        private string frei3;
        private string frei4;
        private string frei5;
        /// <summary>
        /// These backing fields are named differently from their properties, but the columns
        /// ICO_CUSTOMER_ID, ICO_ORGANIZATION_ID and ICO_PARTNER_ID match the property names
        /// upper-cased.
        /// </summary>
        private string icoCustomerId;
        private string icoOrganizationId;
        private string icoPartnerId;

        /// <summary>
        /// Adds nothing beyond calling the RecPerson constructor.
        /// </summary>
        public RecordFirma() : base()
        {
           
        }

        /// <summary>
        /// Plain property: an assignment does not go through SetPropValue, and the same holds for
        /// every property here except Eiblfdnr and the Ico_ ones.
        /// </summary>
        public short Bezeichnung
        {
            get { return bezeichnung; }
            set
            {
                bezeichnung = value;
            }
        }

        public string CreditorId
        {
            get { return creditorId; }
            set
            {
                creditorId = value;
            }
        }

        public string Betriebnr
        {
            get { return betriebnr; }
            set
            {
                betriebnr = value;
            }
        }

        public string Hdbuser
        {
            get { return hdbuser; }
            set
            {
                hdbuser = value;
            }
        }

        public string Hdbpasswort
        {
            get { return hdbpasswort; }
            set { hdbpasswort = value; }
        }

        public string EibLieferid
        {
            get { return eibLieferid; }
            set
            {
                eibLieferid = value;
            }
        }

        public string Eibuser
        {
            get { return eibuser;
            }
            set { eibuser = value; }
        }

        public string Eibpasswort
        {
            get { return eibpasswort; }
            set {
                eibpasswort = value;
            }
        }

        public string Firmenbuchnr
        {
            get { return firmenbuchnr; }
            set
            {
                firmenbuchnr = value;
            }
        }

        public string Uidnr
        {
            get { return uidnr; }
            set
            {
               
                // The value is stored as given, with no formatting or validation here.
                uidnr = value;
            }
        }

        public string Steuernr
        {
            get { return steuernr; }
            set { steuernr = value; }
        }

        public int Eiblfdnr
        {
            get { return eiblfdnr; }
            // SetPropValue receives the property name, the old value and the new value, and its
            // return value is what gets stored.
            set { eiblfdnr = this.SetPropValue("Eiblfdnr", eiblfdnr,value); }
        }

        public string Frei1
        {
            get { return frei1; }
            set { frei1 = value; }
        }

        public string Frei2
        {
            get { return frei2; }
            set { frei2 = value; }
        }

        public string Frei3
        {
            get { return frei3; }
            set { frei3 = value; }
        }

        public string Frei4
        {
            get { return frei4; }
            set { frei4 = value; }
        }

        public string Frei5
        {
            get { return frei5; }
            set { frei5 = value; }
        }

        public string Ico_customer_id
        {
            get { return icoCustomerId; }
            // Uses the same SetPropValue pattern as Eiblfdnr, applied to each Ico_ id.
            set { icoCustomerId = this.SetPropValue("Ico_customer_id", icoCustomerId, value); }
        }

        public string Ico_organization_id
        {
            get { return icoOrganizationId; }
            set { icoOrganizationId = this.SetPropValue("Ico_organization_id", icoOrganizationId, value); }
        }

        public string Ico_partner_id
        {
            get { return icoPartnerId; }
            set { icoPartnerId = this.SetPropValue("Ico_partner_id", icoPartnerId, value); }
        }

        /// <summary>
        /// Matches exact upper-case column names, returns true for the columns handled here, and
        /// leaves every other column to the RecPerson implementation.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "BEZEICHNUNG":
                    bezeichnung = reader.GetInt16(index);
                    return true;
                
                case "UIDNR":
                    // Null string columns are stored as empty strings, so after loading these
                    // fields are not null unless a setter later assigns null.
                    uidnr = reader.ReadStringValue(index, "");
                    return true;
                case "FIRMENBUCHNR":
                    firmenbuchnr = reader.ReadStringValue(index, "");
                    return true;
                case "CREDITORID":
                    creditorId = reader.ReadStringValue(index, "");
                    return true;
                case "BETRIEBNR":
                    betriebnr = reader.ReadStringValue(index, "");
                    return true;
                case "HDBUSER":
                    hdbuser = reader.ReadStringValue(index, "");
                    return true;
                case "HDBPASSWORT":
                    hdbpasswort = reader.ReadStringValue(index, "");
                    return true;
                case "EIBLIEFERID":
                    eibLieferid = reader.ReadStringValue(index, "");
                    return true;
                case "EIBUSER":
                    eibuser = reader.ReadStringValue(index, "");
                    return true;
                case "EIBPASSWORT":
                    eibpasswort = reader.ReadStringValue(index, "");
                    return true;
                case "STEUERNR":
                    steuernr = reader.ReadStringValue(index, "");
                    return true;
                case "ICO_CUSTOMER_ID":
                    icoCustomerId = reader.ReadStringValue(index, "");
                    return true;
                case "ICO_ORGANIZATION_ID":
                    icoOrganizationId = reader.ReadStringValue(index, "");
                    return true;
                case "ICO_PARTNER_ID":
                    icoPartnerId = reader.ReadStringValue(index, "");
                    return true;
                case "EIBLFDNR":
                    // A null running number becomes 0, and the value is assigned directly rather
                    // than through SetPropValue.
                    eiblfdnr = reader.IsDBNull(index)? 0 : reader.GetInt32(index);
                    return true;
                case "FREI1":
                    // FREI1 to FREI5 map one-to-one onto the five free fields.
                    frei1 = reader.ReadStringValue(index, "");
                    return true;
                case "FREI2":
                    frei2 = reader.ReadStringValue(index, "");
                    return true;
                case "FREI3":
                    frei3 = reader.ReadStringValue(index, "");
                    return true;
                case "FREI4":
                    frei4 = reader.ReadStringValue(index, "");
                    return true;
                case "FREI5":
                    frei5 = reader.ReadStringValue(index, "");
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }


    }
}
