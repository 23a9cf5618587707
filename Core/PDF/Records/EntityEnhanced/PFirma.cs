/*
 * Extends EFirma with EPerson, EAdresse and EOrt sub-records that are created empty and registered
 * on first read. The RegisterSubRecord override caches sub-records the base class registers as
 * "SPERSON", "SADRESSE" or "SORT" when their types match, so they are not created a second time.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace PDF.Records.EntityEnhanced
{
    public class PFirma : EFirma, IRecPersonHolder
    {
        private EAdresse sAdresse;
        private EPerson sPerson;
        /// <summary>
        /// Reading never returns null. The setter replaces the field without registering the new
        /// value.
        /// </summary>
        public EPerson SPerson {get {
			if (sPerson != null)
				return sPerson;

            sPerson = new EPerson();
            RegisterSubRecord("SPERSON", sPerson);
            return sPerson;
		}
        set {
			sPerson = value;
		}}

        public EAdresse SAdresse {get {
			if (sAdresse != null)
				return sAdresse;

            sAdresse = new EAdresse();
            RegisterSubRecord("SADRESSE", sAdresse);
            return sAdresse;
		}
        set {
			sAdresse = value;
		}}

        private EOrt sOrt;
        public EOrt SOrt {get {
			if (sOrt != null)
				return sOrt;

            sOrt = new EOrt();
            RegisterSubRecord("SORT", sOrt);
            return sOrt;
		}
        set {
			sOrt = value;
		}}

        public void SetPersonId(int? id)
        {
            Person = id;
        }

        /// <summary>
        /// Names are compared case-sensitively, and a sub-record of the wrong type is registered
        /// with the base but not cached.
        /// </summary>
        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);
            if(subRec is EPerson sp && name.Equals("SPERSON"))
                sPerson = sp;

            if(subRec is EAdresse sa && name.Equals("SADRESSE"))
                sAdresse = sa;

            if(subRec is EOrt so && name.Equals("SORT"))
                sOrt = so;

        }

    }
}
