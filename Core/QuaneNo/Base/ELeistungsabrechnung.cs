/*
 * Wraps one DiLeistungsabrechnung as a record. Every public property reads straight from the
 * wrapped item. Each setter writes through SetPropValue, which receives the column name, the
 * current value and the new value, and stores whatever SetPropValue returns. The item is created
 * lazily on first access to Ditem, so the first assignment in the constructor creates it. Loading
 * runs the other way: LoadProperty takes one reader column at a time, matches its name after
 * CheckPrefix, and assigns the typed value directly to the item without SetPropValue.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class ELeistungsabrechnung : RecordId {
        /// <summary>
        /// Backing field for Ditem; it stays null until Ditem is first read.
        /// </summary>
        DiLeistungsabrechnung ditem;

        /// <summary>
        /// Creates the item through CreateDataItem on first access and caches it. The as cast
        /// yields null if an override returns another DiBase type, and every property here would
        /// then throw NullReferenceException.
        /// </summary>
        public DiLeistungsabrechnung Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiLeistungsabrechnung); } }

        protected override DiBase CreateDataItem() {
            return new DiLeistungsabrechnung();
        }

        /// <summary>
        /// Hands out the wrapped item itself, so writes made to the result bypass SetPropValue. For
        /// a T the item cannot be cast to, the result is null.
        /// </summary>
        public override T GetData<T>() {
            return Ditem as T;
        }

        /// <summary>
        /// Id lives on the wrapped item, so the record and GetData&lt;DiLeistungsabrechnung&gt;()
        /// agree on it.
        /// </summary>
        protected override Int32? IdGetter() {
            return Ditem.Id;
        }

        protected override void IdSetter(Int32? value) {
            Ditem.Id = value;
        }

        /// <summary>
        /// Starting values are written straight into Ditem rather than through the property
        /// setters, so SetPropValue sees none of them. Rechnung, Kontoname, Tariftyp, the month
        /// range, prices, quantities, Isbrutto and Lfdnr start at zero, and Objekt starts at null.
        /// Kehrbuch, Kennzahl, Parteiid, Lastchangeid, Abrextra and the other text columns are not
        /// touched and stay null.
        /// </summary>
        public ELeistungsabrechnung() {
            Ditem.Objekt = null;
            Ditem.Rechnung = 0;
            Ditem.Kontoname = 0;
            Ditem.Tariftyp = 0;
            Ditem.Hlpreis = 0.0;
            Ditem.Nlpreis = 0.0;
            Ditem.Mindestpreis = 0.0;
            Ditem.Zuschlag = 0.0f;
            Ditem.Vonmonat = 0;
            Ditem.Bismonat = 0;
            Ditem.Stk = 0.0f;
            Ditem.Gm = 0.0f;
            Ditem.Anzahl = 0.0f;
            Ditem.Isbrutto = 0;
            Ditem.Lfdnr = 0;
            Ditem.Extraleistung = false;
            Ditem.Ekpreis = 0.0;
            Ditem.Eknebenpreis = 0.0;
        }

        /// <summary>
        /// Each setter passes its own column name as a string, together with the stored value and
        /// the new one, to SetPropValue and keeps the result. Keep the name string in step with the
        /// property when renaming.
        /// </summary>
        public String Objekt {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }

        public Int32? Rechnung {
            get { return Ditem.Rechnung; }
            set { Ditem.Rechnung = SetPropValue("Rechnung", Ditem.Rechnung, value); }
        }

        /// <summary>
        /// Unlike Rechnung and Kontoname, Kehrbuch gets no constructor default, so a new record
        /// reports null here until it is set or loaded.
        /// </summary>
        public Int32? Kehrbuch {
            get { return Ditem.Kehrbuch; }
            set { Ditem.Kehrbuch = SetPropValue("Kehrbuch", Ditem.Kehrbuch, value); }
        }

        public Int32? Kontoname {
            get { return Ditem.Kontoname; }
            set { Ditem.Kontoname = SetPropValue("Kontoname", Ditem.Kontoname, value); }
        }

        public String Tarifbez {
            get { return Ditem.Tarifbez; }
            set { Ditem.Tarifbez = SetPropValue("Tarifbez", Ditem.Tarifbez, value); }
        }

        public Int16? Tariftyp {
            get { return Ditem.Tariftyp; }
            set { Ditem.Tariftyp = SetPropValue("Tariftyp", Ditem.Tariftyp, value); }
        }

        public Double? Hlpreis {
            get { return Ditem.Hlpreis; }
            set { Ditem.Hlpreis = SetPropValue("Hlpreis", Ditem.Hlpreis, value); }
        }

        public Double? Nlpreis {
            get { return Ditem.Nlpreis; }
            set { Ditem.Nlpreis = SetPropValue("Nlpreis", Ditem.Nlpreis, value); }
        }

        public Double? Mindestpreis {
            get { return Ditem.Mindestpreis; }
            set { Ditem.Mindestpreis = SetPropValue("Mindestpreis", Ditem.Mindestpreis, value); }
        }

        public Single? Zuschlag {
            get { return Ditem.Zuschlag; }
            set { Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value); }
        }

        public Int32? Vonmonat {
            get { return Ditem.Vonmonat; }
            set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value); }
        }

        public Int32? Bismonat {
            get { return Ditem.Bismonat; }
            set { Ditem.Bismonat = SetPropValue("Bismonat", Ditem.Bismonat, value); }
        }

        public Single? Stk {
            get { return Ditem.Stk; }
            set { Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value); }
        }

        public Single? Gm {
            get { return Ditem.Gm; }
            set { Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value); }
        }

        public Int16? Kennzahl {
            get { return Ditem.Kennzahl; }
            set { Ditem.Kennzahl = SetPropValue("Kennzahl", Ditem.Kennzahl, value); }
        }

        public String Einheithl {
            get { return Ditem.Einheithl; }
            set { Ditem.Einheithl = SetPropValue("Einheithl", Ditem.Einheithl, value); }
        }

        public String Einheitnl {
            get { return Ditem.Einheitnl; }
            set { Ditem.Einheitnl = SetPropValue("Einheitnl", Ditem.Einheitnl, value); }
        }

        public Int32? Parteiid {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }

        public String Tarif {
            get { return Ditem.Tarif; }
            set { Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value); }
        }

        public Single? Anzahl {
            get { return Ditem.Anzahl; }
            set { Ditem.Anzahl = SetPropValue("Anzahl", Ditem.Anzahl, value); }
        }

        /// <summary>
        /// Isbrutto is a short, not a Boolean. The constructor starts it at 0 and LoadProperty
        /// reads it with ReadShortValue.
        /// </summary>
        public Int16? Isbrutto {
            get { return Ditem.Isbrutto; }
            set { Ditem.Isbrutto = SetPropValue("Isbrutto", Ditem.Isbrutto, value); }
        }

        public String Detailtext {
            get { return Ditem.Detailtext; }
            set { Ditem.Detailtext = SetPropValue("Detailtext", Ditem.Detailtext, value); }
        }

        public Int16? Lfdnr {
            get { return Ditem.Lfdnr; }
            set { Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value); }
        }

        public String Rechnungstext {
            get { return Ditem.Rechnungstext; }
            set { Ditem.Rechnungstext = SetPropValue("Rechnungstext", Ditem.Rechnungstext, value); }
        }

        /// <summary>
        /// Probe holds text, but InternalCheckValue accepts either a Boolean or exactly J, N or X
        /// for it.
        /// </summary>
        public String Probe {
            get { return Ditem.Probe; }
            set { Ditem.Probe = SetPropValue("Probe", Ditem.Probe, value); }
        }

        /// <summary>
        /// The one non-nullable property: the getter cannot return null, and LoadProperty reads it
        /// with ReadBoolValue.
        /// </summary>
        public Boolean Extraleistung {
            get { return Ditem.Extraleistung; }
            set { Ditem.Extraleistung = SetPropValue("Extraleistung", Ditem.Extraleistung, value); }
        }

        public Double? Ekpreis {
            get { return Ditem.Ekpreis; }
            set { Ditem.Ekpreis = SetPropValue("Ekpreis", Ditem.Ekpreis, value); }
        }

        public Double? Eknebenpreis {
            get { return Ditem.Eknebenpreis; }
            set { Ditem.Eknebenpreis = SetPropValue("Eknebenpreis", Ditem.Eknebenpreis, value); }
        }

        public String Kehrtag {
            get { return Ditem.Kehrtag; }
            set { Ditem.Kehrtag = SetPropValue("Kehrtag", Ditem.Kehrtag, value); }
        }

        public String Mitarbeiter {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }

        public Int32? Lastchangeid {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }

        public Int16? Abrextra {
            get { return Ditem.Abrextra; }
            set { Ditem.Abrextra = SetPropValue("Abrextra", Ditem.Abrextra, value); }
        }

        /// <summary>
        /// Handles one reader column. The name returned by CheckPrefix is compared against
        /// upper-case column names. On a match, the value read at index is stored directly into
        /// Ditem and the method returns true. For example, a column resolving to HLPREIS is read
        /// with ReadDoubleValue into Hlpreis. Values loaded here do not pass through SetPropValue.
        /// </summary>
        public override Boolean LoadProperty(IDataReader reader, string propName, Int32 index) {
            // Matching is an exact string comparison, so only an upper-case result from
            // CheckPrefix reaches these cases.
            switch (CheckPrefix(propName)) {
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "RECHNUNG":
                    Ditem.Rechnung = reader.ReadIntValue(index);
                    return true;
                case "KEHRBUCH":
                    Ditem.Kehrbuch = reader.ReadIntValue(index);
                    return true;
                case "KONTONAME":
                    Ditem.Kontoname = reader.ReadIntValue(index);
                    return true;
                case "TARIFBEZ":
                    Ditem.Tarifbez = reader.ReadStringValue(index);
                    return true;
                case "TARIFTYP":
                    Ditem.Tariftyp = reader.ReadShortValue(index);
                    return true;
                case "HLPREIS":
                    Ditem.Hlpreis = reader.ReadDoubleValue(index);
                    return true;
                case "NLPREIS":
                    Ditem.Nlpreis = reader.ReadDoubleValue(index);
                    return true;
                case "MINDESTPREIS":
                    Ditem.Mindestpreis = reader.ReadDoubleValue(index);
                    return true;
                case "ZUSCHLAG":
                    // The single-precision columns Zuschlag, Stk, Gm and Anzahl are read with
                    // ReadFloatValue, matching their Single? type.
                    Ditem.Zuschlag = reader.ReadFloatValue(index);
                    return true;
                case "VONMONAT":
                    Ditem.Vonmonat = reader.ReadIntValue(index);
                    return true;
                case "BISMONAT":
                    Ditem.Bismonat = reader.ReadIntValue(index);
                    return true;
                case "STK":
                    Ditem.Stk = reader.ReadFloatValue(index);
                    return true;
                case "GM":
                    Ditem.Gm = reader.ReadFloatValue(index);
                    return true;
                case "KENNZAHL":
                    Ditem.Kennzahl = reader.ReadShortValue(index);
                    return true;
                case "EINHEITHL":
                    Ditem.Einheithl = reader.ReadStringValue(index);
                    return true;
                case "EINHEITNL":
                    Ditem.Einheitnl = reader.ReadStringValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "TARIF":
                    Ditem.Tarif = reader.ReadStringValue(index);
                    return true;
                case "ANZAHL":
                    Ditem.Anzahl = reader.ReadFloatValue(index);
                    return true;
                case "ISBRUTTO":
                    Ditem.Isbrutto = reader.ReadShortValue(index);
                    return true;
                case "DETAILTEXT":
                    Ditem.Detailtext = reader.ReadStringValue(index);
                    return true;
                case "LFDNR":
                    Ditem.Lfdnr = reader.ReadShortValue(index);
                    return true;
                case "RECHNUNGSTEXT":
                    Ditem.Rechnungstext = reader.ReadStringValue(index);
                    return true;
                case "PROBE":
                    Ditem.Probe = reader.ReadStringValue(index);
                    return true;
                case "EXTRALEISTUNG":
                    Ditem.Extraleistung = reader.ReadBoolValue(index);
                    return true;
                case "EKPREIS":
                    Ditem.Ekpreis = reader.ReadDoubleValue(index);
                    return true;
                case "EKNEBENPREIS":
                    Ditem.Eknebenpreis = reader.ReadDoubleValue(index);
                    return true;
                case "KEHRTAG":
                    Ditem.Kehrtag = reader.ReadStringValue(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "ABREXTRA":
                    Ditem.Abrextra = reader.ReadShortValue(index);
                    return true;
            }
            // Any other column name is handed to RecordId's LoadProperty, and its result is
            // returned unchanged.
            return base.LoadProperty(reader, propName, index);
        }

        /// <summary>
        /// Returns false to reject a value for the named property. Null is accepted for every
        /// property. Only Probe has its own rule here, and any other name goes to the base check.
        /// </summary>
        protected override Boolean InternalCheckValue(object value, string paramName) {
            try {
                if (value == null)
                    return true;

                // paramName is upper-cased first, so Probe, PROBE and probe all reach the same
                // case. A null paramName with a non-null value throws here and ends up as false.
                switch (paramName.ToUpper()) {
                    case "PROBE":
                        if (value is Boolean)
                            return true;
                        // Object.Equals on strings compares the text exactly and with case, so J
                        // passes but j fails. A char 'J' is not a string, so it fails too.
                        if (Object.Equals(value, "J"))
                            return true;
                        if (Object.Equals(value, "N"))
                            return true;
                        if (Object.Equals(value, "X"))
                            return true;
                        // For example, a value of Y, the number 1 or an empty string reaches this
                        // line and is rejected.
                        return false;
                }
                return base.InternalCheckValue(value, paramName);
            } catch (Exception) {
                return false;
            }
        }
    }
}
