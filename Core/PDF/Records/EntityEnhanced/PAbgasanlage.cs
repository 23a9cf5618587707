/*
 * Adds to RecordAbgasanlage an IsNew flag, cleared on each refresh, and name aliases. FeuerNr and
 * FeuerName read and write the linked SFeuer sub-record. FangNr and FangName map onto the record's
 * own Bezeichnung and Typbezeichnung.
 */
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class PAbgasanlage : RecordAbgasanlage, IEntityBase
    {
        private bool isNew;
        public bool IsNew { get { return isNew; } set { isNew = SetPropValue("isNew", isNew, value); } }

        /// <summary>
        /// IsNew is cleared before the base refresh runs.
        /// </summary>
        public override bool Refresh(IDataTransaction trans)
        {
            IsNew = false;
            return base.Refresh(trans);
        }

        public string FeuerNr
        {
            get
            {
                return SFeuer?.Bezeichnung;
            }
            // A write is dropped when there is no SFeuer.
            set
            {
                if(SFeuer != null)
                    SFeuer.Bezeichnung = value;
            }
        }

        public string FeuerName
        {
            get
            {
                return SFeuer?.Typbezeichnung;
            }
            set
            {
                if(SFeuer != null)
                    SFeuer.Typbezeichnung = value;
            }
        }

        public string FangNr 
        {
             get
            {
                return Bezeichnung;
            }
            set
            {
                Bezeichnung = value;
            }
        }
        public string FangName 
        {
             get
            {
                return Typbezeichnung;
            }
            set
            {
                Typbezeichnung = value;
            }
        }

        /// <summary>
        /// Does nothing when SFeuer is null.
        /// </summary>
        public void CopyFromFeuer(EFeuerstaette rec)
        {
            SFeuer?.CopyFrom(rec);
        }

    }
}
