/*
 * Holds one database record with many columns. DiFirma is the bag of nullable values, including a
 * byte array for Logo, and EFirma wraps a lazily created DiFirma and exposes each value as a
 * property. Setters store whatever SetPropValue returns, while LoadProperty copies columns from an
 * IDataReader straight into the data item by upper-cased name, skipping SetPropValue. The record
 * Id is kept on the data item too. InternalCheckValue limits the three Verzugszinsen values to
 * 0..100 and leaves every other name to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiFirma : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public short? Bezeichnung{ get; set; }
        /// <summary>
        /// Bezeichnung above is a short, not a string, and is read with ReadShortValue. Person and
        /// Bank are ints read with ReadIntValue.
        /// </summary>
        [DbProperty] public int? Person{ get; set; }
        /// <summary>
        /// The three Mahngebuehr fields are doubles and the three Verzugszinsen fields are floats.
        /// Only the Verzugszinsen fields get a range in InternalCheckValue.
        /// </summary>
        [DbProperty] public double? Mahngebuehr_1{ get; set; }
        [DbProperty] public double? Mahngebuehr_2{ get; set; }
        [DbProperty] public double? Mahngebuehr_3{ get; set; }
        [DbProperty] public string Mahntext_1{ get; set; }
        [DbProperty] public string Mahntext_2{ get; set; }
        [DbProperty] public string Mahntext_3{ get; set; }
        [DbProperty] public string Werbung{ get; set; }
        [DbProperty] public float? Verzugszinsen{ get; set; }
        [DbProperty] public string Firmenbuchnr{ get; set; }
        /// <summary>
        /// Logo is the only binary field, filled by ReadBlobValue.
        /// </summary>
        [DbProperty] public byte[] Logo{ get; set; }
        [DbProperty] public string Dvrnr{ get; set; }
        [DbProperty] public string Uidnr{ get; set; }
        [DbProperty] public int? Bank{ get; set; }
        [DbProperty] public string Text1{ get; set; }
        [DbProperty] public string Text2{ get; set; }
        [DbProperty] public string Text3{ get; set; }
        [DbProperty] public string Text4{ get; set; }
        [DbProperty] public string Text5{ get; set; }
        [DbProperty] public float? Verzugszinsen_2{ get; set; }
        [DbProperty] public float? Verzugszinsen_3{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public string Dgnr{ get; set; }
        [DbProperty] public string Creditorid{ get; set; }
        [DbProperty] public string Betriebnr{ get; set; }
        [DbProperty] public string Hdbuser{ get; set; }
        [DbProperty] public string Hdbpasswort{ get; set; }
        [DbProperty] public string Eiblieferid{ get; set; }
        [DbProperty] public string Eibuser{ get; set; }
        [DbProperty] public string Eibpasswort{ get; set; }
        [DbProperty] public string Stringfeld{ get; set; }
        [DbProperty] public string Frei1{ get; set; }
        [DbProperty] public string Frei2{ get; set; }
        [DbProperty] public string Frei3{ get; set; }
        [DbProperty] public string Frei4{ get; set; }
        [DbProperty] public string Frei5{ get; set; }
        [DbProperty] public string Steuernr{ get; set; }
        /// <summary>
        /// Eiblfdnr is the only int among the Eib fields; the others are strings.
        /// </summary>
        [DbProperty] public int? Eiblfdnr{ get; set; }
        [DbProperty] public string Buchungsart{ get; set; }
        /// <summary>
        /// The underscores are kept when upper-cased, so Ico_customer_id is loaded under
        /// ICO_CUSTOMER_ID.
        /// </summary>
        [DbProperty] public string Ico_customer_id{ get; set; }
        [DbProperty] public string Ico_organization_id{ get; set; }
        [DbProperty] public string Ico_partner_id{ get; set; }
    }


    public partial class EFirma : RecordId
    {
        /// <summary>
        /// The first read creates the DiFirma through CreateDataItem and caches it in ditem. The
        /// constructor reads Ditem, so creation happens during construction, and all later access
        /// shares one instance.
        /// </summary>
        public DiFirma Ditem => ditem ?? (ditem = CreateDataItem() as DiFirma);
        private DiFirma ditem;
        /// <summary>
        /// Ditem casts this result with as, so it has to return a DiFirma.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiFirma(); }
        /// <summary>
        /// Returns the live data item, not a copy. A T that a DiFirma can't be converted to by
        /// reference yields null.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The Id exposed through IdGetter and IdSetter is stored as Ditem.Id.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EFirma()
        {
            // Bezeichnung, Person and the three Mahngebuehr values start at 0; every other field,
            // Logo included, stays null. These direct writes skip SetPropValue.
            Ditem.Bezeichnung = 0;
            Ditem.Person = 0;
            Ditem.Mahngebuehr_1 = 0;
            Ditem.Mahngebuehr_2 = 0;
            Ditem.Mahngebuehr_3 = 0;
        }


        /// <summary>
        /// Every property below repeats this pattern. The getter reads Ditem. The setter passes
        /// SetPropValue the property's own name, the old value, the new value and true, and stores
        /// what it returns.
        /// </summary>
        public short? Bezeichnung
        {
            get => Ditem.Bezeichnung;
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        public int? Person
        {
            get => Ditem.Person;
            set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
        }

        public double? Mahngebuehr_1
        {
            get => Ditem.Mahngebuehr_1;
            set => Ditem.Mahngebuehr_1 = SetPropValue("Mahngebuehr_1", Ditem.Mahngebuehr_1, value, true);
        }

        public double? Mahngebuehr_2
        {
            get => Ditem.Mahngebuehr_2;
            set => Ditem.Mahngebuehr_2 = SetPropValue("Mahngebuehr_2", Ditem.Mahngebuehr_2, value, true);
        }

        public double? Mahngebuehr_3
        {
            get => Ditem.Mahngebuehr_3;
            set => Ditem.Mahngebuehr_3 = SetPropValue("Mahngebuehr_3", Ditem.Mahngebuehr_3, value, true);
        }

        public string Mahntext_1
        {
            get => Ditem.Mahntext_1;
            set => Ditem.Mahntext_1 = SetPropValue("Mahntext_1", Ditem.Mahntext_1, value, true);
        }

        public string Mahntext_2
        {
            get => Ditem.Mahntext_2;
            set => Ditem.Mahntext_2 = SetPropValue("Mahntext_2", Ditem.Mahntext_2, value, true);
        }

        public string Mahntext_3
        {
            get => Ditem.Mahntext_3;
            set => Ditem.Mahntext_3 = SetPropValue("Mahntext_3", Ditem.Mahntext_3, value, true);
        }

        public string Werbung
        {
            get => Ditem.Werbung;
            set => Ditem.Werbung = SetPropValue("Werbung", Ditem.Werbung, value, true);
        }

        /// <summary>
        /// "Verzugszinsen" upper-cases to a name that InternalCheckValue limits to 0..100.
        /// </summary>
        public float? Verzugszinsen
        {
            get => Ditem.Verzugszinsen;
            set => Ditem.Verzugszinsen = SetPropValue("Verzugszinsen", Ditem.Verzugszinsen, value, true);
        }

        public string Firmenbuchnr
        {
            get => Ditem.Firmenbuchnr;
            set => Ditem.Firmenbuchnr = SetPropValue("Firmenbuchnr", Ditem.Firmenbuchnr, value, true);
        }

        /// <summary>
        /// Assigning a new array goes through SetPropValue, but the getter returns the stored array
        /// itself. Changing its bytes therefore edits the data item directly.
        /// </summary>
        public byte[] Logo
        {
            get => Ditem.Logo;
            set => Ditem.Logo = SetPropValue("Logo", Ditem.Logo, value, true);
        }

        public string Dvrnr
        {
            get => Ditem.Dvrnr;
            set => Ditem.Dvrnr = SetPropValue("Dvrnr", Ditem.Dvrnr, value, true);
        }

        public string Uidnr
        {
            get => Ditem.Uidnr;
            set => Ditem.Uidnr = SetPropValue("Uidnr", Ditem.Uidnr, value, true);
        }

        public int? Bank
        {
            get => Ditem.Bank;
            set => Ditem.Bank = SetPropValue("Bank", Ditem.Bank, value, true);
        }

        public string Text1
        {
            get => Ditem.Text1;
            set => Ditem.Text1 = SetPropValue("Text1", Ditem.Text1, value, true);
        }

        public string Text2
        {
            get => Ditem.Text2;
            set => Ditem.Text2 = SetPropValue("Text2", Ditem.Text2, value, true);
        }

        public string Text3
        {
            get => Ditem.Text3;
            set => Ditem.Text3 = SetPropValue("Text3", Ditem.Text3, value, true);
        }

        public string Text4
        {
            get => Ditem.Text4;
            set => Ditem.Text4 = SetPropValue("Text4", Ditem.Text4, value, true);
        }

        public string Text5
        {
            get => Ditem.Text5;
            set => Ditem.Text5 = SetPropValue("Text5", Ditem.Text5, value, true);
        }

        /// <summary>
        /// The same 0..100 rule as Verzugszinsen applies to both Verzugszinsen_2 and
        /// Verzugszinsen_3.
        /// </summary>
        public float? Verzugszinsen_2
        {
            get => Ditem.Verzugszinsen_2;
            set => Ditem.Verzugszinsen_2 = SetPropValue("Verzugszinsen_2", Ditem.Verzugszinsen_2, value, true);
        }

        public float? Verzugszinsen_3
        {
            get => Ditem.Verzugszinsen_3;
            set => Ditem.Verzugszinsen_3 = SetPropValue("Verzugszinsen_3", Ditem.Verzugszinsen_3, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Dgnr
        {
            get => Ditem.Dgnr;
            set => Ditem.Dgnr = SetPropValue("Dgnr", Ditem.Dgnr, value, true);
        }

        public string Creditorid
        {
            get => Ditem.Creditorid;
            set => Ditem.Creditorid = SetPropValue("Creditorid", Ditem.Creditorid, value, true);
        }

        public string Betriebnr
        {
            get => Ditem.Betriebnr;
            set => Ditem.Betriebnr = SetPropValue("Betriebnr", Ditem.Betriebnr, value, true);
        }

        public string Hdbuser
        {
            get => Ditem.Hdbuser;
            set => Ditem.Hdbuser = SetPropValue("Hdbuser", Ditem.Hdbuser, value, true);
        }

        public string Hdbpasswort
        {
            get => Ditem.Hdbpasswort;
            set => Ditem.Hdbpasswort = SetPropValue("Hdbpasswort", Ditem.Hdbpasswort, value, true);
        }

        public string Eiblieferid
        {
            get => Ditem.Eiblieferid;
            set => Ditem.Eiblieferid = SetPropValue("Eiblieferid", Ditem.Eiblieferid, value, true);
        }

        public string Eibuser
        {
            get => Ditem.Eibuser;
            set => Ditem.Eibuser = SetPropValue("Eibuser", Ditem.Eibuser, value, true);
        }

        public string Eibpasswort
        {
            get => Ditem.Eibpasswort;
            set => Ditem.Eibpasswort = SetPropValue("Eibpasswort", Ditem.Eibpasswort, value, true);
        }

        public string Stringfeld
        {
            get => Ditem.Stringfeld;
            set => Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
        }

        public string Frei1
        {
            get => Ditem.Frei1;
            set => Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value, true);
        }

        public string Frei2
        {
            get => Ditem.Frei2;
            set => Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value, true);
        }

        public string Frei3
        {
            get => Ditem.Frei3;
            set => Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value, true);
        }

        public string Frei4
        {
            get => Ditem.Frei4;
            set => Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value, true);
        }

        public string Frei5
        {
            get => Ditem.Frei5;
            set => Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value, true);
        }

        public string Steuernr
        {
            get => Ditem.Steuernr;
            set => Ditem.Steuernr = SetPropValue("Steuernr", Ditem.Steuernr, value, true);
        }

        public int? Eiblfdnr
        {
            get => Ditem.Eiblfdnr;
            set => Ditem.Eiblfdnr = SetPropValue("Eiblfdnr", Ditem.Eiblfdnr, value, true);
        }

        public string Buchungsart
        {
            get => Ditem.Buchungsart;
            set => Ditem.Buchungsart = SetPropValue("Buchungsart", Ditem.Buchungsart, value, true);
        }

        public string Ico_customer_id
        {
            get => Ditem.Ico_customer_id;
            set => Ditem.Ico_customer_id = SetPropValue("Ico_customer_id", Ditem.Ico_customer_id, value, true);
        }

        public string Ico_organization_id
        {
            get => Ditem.Ico_organization_id;
            set => Ditem.Ico_organization_id = SetPropValue("Ico_organization_id", Ditem.Ico_organization_id, value, true);
        }

        /// <summary>
        /// This is the last property. The LoadProperty switch below lists the same names in the
        /// same order, upper-cased.
        /// </summary>
        public string Ico_partner_id
        {
            get => Ditem.Ico_partner_id;
            set => Ditem.Ico_partner_id = SetPropValue("Ico_partner_id", Ditem.Ico_partner_id, value, true);
        }


        /// <summary>
        /// Maps one column. The result of CheckPrefix(propName) is compared with the upper-cased
        /// property names. On a match, the value at index is read with the Read call for that
        /// property's type and stored straight into Ditem, and the method returns true. Because the
        /// setters are bypassed, a Verzugszinsen column holding, say, 150 is stored as read.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadShortValue(index);
                    return true;
                case "PERSON":
                    Ditem.Person = reader.ReadIntValue(index);
                    return true;
                case "MAHNGEBUEHR_1":
                    Ditem.Mahngebuehr_1 = reader.ReadDoubleValue(index);
                    return true;
                case "MAHNGEBUEHR_2":
                    Ditem.Mahngebuehr_2 = reader.ReadDoubleValue(index);
                    return true;
                case "MAHNGEBUEHR_3":
                    Ditem.Mahngebuehr_3 = reader.ReadDoubleValue(index);
                    return true;
                case "MAHNTEXT_1":
                    Ditem.Mahntext_1 = reader.ReadStringValue(index);
                    return true;
                case "MAHNTEXT_2":
                    Ditem.Mahntext_2 = reader.ReadStringValue(index);
                    return true;
                case "MAHNTEXT_3":
                    Ditem.Mahntext_3 = reader.ReadStringValue(index);
                    return true;
                case "WERBUNG":
                    Ditem.Werbung = reader.ReadStringValue(index);
                    return true;
                case "VERZUGSZINSEN":
                    Ditem.Verzugszinsen = reader.ReadFloatValue(index);
                    return true;
                case "FIRMENBUCHNR":
                    Ditem.Firmenbuchnr = reader.ReadStringValue(index);
                    return true;
                // LOGO is the only blob column; ReadBlobValue fills the byte array.
                case "LOGO":
                    Ditem.Logo = reader.ReadBlobValue(index);
                    return true;
                case "DVRNR":
                    Ditem.Dvrnr = reader.ReadStringValue(index);
                    return true;
                case "UIDNR":
                    Ditem.Uidnr = reader.ReadStringValue(index);
                    return true;
                case "BANK":
                    Ditem.Bank = reader.ReadIntValue(index);
                    return true;
                case "TEXT1":
                    Ditem.Text1 = reader.ReadStringValue(index);
                    return true;
                case "TEXT2":
                    Ditem.Text2 = reader.ReadStringValue(index);
                    return true;
                case "TEXT3":
                    Ditem.Text3 = reader.ReadStringValue(index);
                    return true;
                case "TEXT4":
                    Ditem.Text4 = reader.ReadStringValue(index);
                    return true;
                case "TEXT5":
                    Ditem.Text5 = reader.ReadStringValue(index);
                    return true;
                // These two cases follow TEXT5, mirroring the declaration order. Case order has no
                // effect on which name matches.
                case "VERZUGSZINSEN_2":
                    Ditem.Verzugszinsen_2 = reader.ReadFloatValue(index);
                    return true;
                case "VERZUGSZINSEN_3":
                    Ditem.Verzugszinsen_3 = reader.ReadFloatValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "DGNR":
                    Ditem.Dgnr = reader.ReadStringValue(index);
                    return true;
                case "CREDITORID":
                    Ditem.Creditorid = reader.ReadStringValue(index);
                    return true;
                case "BETRIEBNR":
                    Ditem.Betriebnr = reader.ReadStringValue(index);
                    return true;
                case "HDBUSER":
                    Ditem.Hdbuser = reader.ReadStringValue(index);
                    return true;
                case "HDBPASSWORT":
                    Ditem.Hdbpasswort = reader.ReadStringValue(index);
                    return true;
                case "EIBLIEFERID":
                    Ditem.Eiblieferid = reader.ReadStringValue(index);
                    return true;
                case "EIBUSER":
                    Ditem.Eibuser = reader.ReadStringValue(index);
                    return true;
                case "EIBPASSWORT":
                    Ditem.Eibpasswort = reader.ReadStringValue(index);
                    return true;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.ReadStringValue(index);
                    return true;
                case "FREI1":
                    Ditem.Frei1 = reader.ReadStringValue(index);
                    return true;
                case "FREI2":
                    Ditem.Frei2 = reader.ReadStringValue(index);
                    return true;
                case "FREI3":
                    Ditem.Frei3 = reader.ReadStringValue(index);
                    return true;
                case "FREI4":
                    Ditem.Frei4 = reader.ReadStringValue(index);
                    return true;
                case "FREI5":
                    Ditem.Frei5 = reader.ReadStringValue(index);
                    return true;
                case "STEUERNR":
                    Ditem.Steuernr = reader.ReadStringValue(index);
                    return true;
                case "EIBLFDNR":
                    Ditem.Eiblfdnr = reader.ReadIntValue(index);
                    return true;
                case "BUCHUNGSART":
                    Ditem.Buchungsart = reader.ReadStringValue(index);
                    return true;
                // The case labels keep the underscores of the property names, so the name
                // CheckPrefix returns has to keep them too.
                case "ICO_CUSTOMER_ID":
                    Ditem.Ico_customer_id = reader.ReadStringValue(index);
                    return true;
                case "ICO_ORGANIZATION_ID":
                    Ditem.Ico_organization_id = reader.ReadStringValue(index);
                    return true;
                case "ICO_PARTNER_ID":
                    Ditem.Ico_partner_id = reader.ReadStringValue(index);
                    return true;
                default:
                    // Names that match none of the cases above are left to the base class to
                    // consume or reject.
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Accepts null for every name. For VERZUGSZINSEN, VERZUGSZINSEN_2 and VERZUGSZINSEN_3 the
        /// value must convert to a double from 0 to 100 inclusive. Every other name, the
        /// Mahngebuehr amounts included, is decided by the base class. Any exception inside the
        /// try, including one from the base call, comes back as false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // This is tested before paramName is upper-cased, so null passes even when
                // paramName is null.
                if (value == null) return true;
                // Upper-casing lets "Verzugszinsen" and "VERZUGSZINSEN" reach the same case.
                switch (paramName.ToUpper())
                {
                    case "VERZUGSZINSEN":  {
                        var x = Convert.ToDouble(value);
                        // Both bounds are inclusive: 0 and 100 pass, while -0.01 and 100.5 fail.
                        // NaN also fails, because both comparisons are false.
                        if (x>=0 && x<=100) return true;
                        return false;
                    }
                    case "VERZUGSZINSEN_2":  {
                        // The three cases are separate copies of the same test, so each bound has
                        // to be edited in its own place.
                        var x = Convert.ToDouble(value);
                        if (x>=0 && x<=100) return true;
                        return false;
                    }
                    case "VERZUGSZINSEN_3":  {
                        var x = Convert.ToDouble(value);
                        if (x>=0 && x<=100) return true;
                        return false;
                    }
                }
                // Reached only for names that have no case above.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
