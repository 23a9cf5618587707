/*
 * Holds one database record in two parts: DiAuftrag is the bag of nullable values, and EAuftrag
 * wraps one DiAuftrag and exposes each value as a property. Each setter stores whatever
 * SetPropValue returns. Rows from an IDataReader come in through LoadProperty, which writes
 * straight into the same DiAuftrag and skips SetPropValue. The record Id is kept on the data item
 * too, so getters, setters, loading and Id all share the one instance that Ditem creates on first
 * use. InternalCheckValue adds a range rule for JAHR and leaves every other name to the base
 * class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiAuftrag : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Objekt{ get; set; }
        /// <summary>
        /// Every field is nullable or a reference type, so null stands for a value not yet loaded
        /// or set. LoadProperty below fills each field under its upper-cased name, for example
        /// Parteiid from PARTEIID.
        /// </summary>
        [DbProperty] public short? Jahr{ get; set; }
        [DbProperty] public int? Parteiid{ get; set; }
        [DbProperty] public short? Firma{ get; set; }
        [DbProperty] public string Kunde{ get; set; }
        [DbProperty] public short? Status{ get; set; }
        [DbProperty] public int? Terminid{ get; set; }
        [DbProperty] public int? Erledigtid{ get; set; }
        [DbProperty] public int? Rechnungid{ get; set; }
        [DbProperty] public string Text{ get; set; }
        [DbProperty] public string Fusstext{ get; set; }
        [DbProperty] public string Beitext{ get; set; }
        /// <summary>
        /// Skonto is a float while Bezahlt below is a double. LoadProperty reads them with
        /// ReadFloatValue and ReadDoubleValue, so changing a field's type also means changing its
        /// Read call there.
        /// </summary>
        [DbProperty] public float? Skonto{ get; set; }
        [DbProperty] public int? Ertragsgruppe{ get; set; }
        [DbProperty] public string Auftragsnr{ get; set; }
        [DbProperty] public string Belegnr{ get; set; }
        [DbProperty] public short? Termintyp{ get; set; }
        [DbProperty] public short? Isbrutto{ get; set; }
        [DbProperty] public short? Vonmonat{ get; set; }
        [DbProperty] public short? Bismonat{ get; set; }
        [DbProperty] public short? Objgebmonat{ get; set; }
        [DbProperty] public double? Bezahlt{ get; set; }
        [DbProperty] public int? Kassakonto{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
    }


    public partial class EAuftrag : RecordId
    {
        /// <summary>
        /// Lazily built: the first read calls CreateDataItem and caches the result in ditem, and
        /// every later read returns that same object. The constructor reads Ditem, so the item
        /// exists before the constructor body finishes.
        /// </summary>
        public DiAuftrag Ditem => ditem ?? (ditem = CreateDataItem() as DiAuftrag);
        private DiAuftrag ditem;
        /// <summary>
        /// Ditem casts this result with as, so it has to return a DiAuftrag.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiAuftrag(); }
        /// <summary>
        /// Hands out the live data item, not a copy. Because it uses the as operator, asking for a
        /// T that a DiAuftrag can't be converted to by reference yields null rather than an
        /// exception.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The Id exposed through IdGetter and IdSetter is stored as Ditem.Id, so both views always
        /// hold one value.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EAuftrag()
        {
            // Defaults are written to Ditem directly, so SetPropValue is not called for them.
            // Objekt and Kunde start null; Jahr, Firma, Termintyp and Isbrutto start at 0; every
            // other field stays null.
            Ditem.Objekt = null;
            Ditem.Jahr = 0;
            Ditem.Firma = 0;
            Ditem.Kunde = null;
            Ditem.Termintyp = 0;
            Ditem.Isbrutto = 0;
        }


        /// <summary>
        /// Every property below follows this pattern. The getter reads the Ditem field. The setter
        /// passes SetPropValue the property's own name, the current value, the new value and true,
        /// then stores the return value in Ditem.
        /// </summary>
        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public short? Jahr
        {
            get => Ditem.Jahr;
            // "Jahr" upper-cases to JAHR, the only name InternalCheckValue below gives its own
            // range.
            set => Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
        }

        public int? Parteiid
        {
            get => Ditem.Parteiid;
            set => Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
        }

        public short? Firma
        {
            get => Ditem.Firma;
            set => Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value, true);
        }

        public string Kunde
        {
            get => Ditem.Kunde;
            set => Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true);
        }

        public short? Status
        {
            get => Ditem.Status;
            set => Ditem.Status = SetPropValue("Status", Ditem.Status, value, true);
        }

        public int? Terminid
        {
            get => Ditem.Terminid;
            set => Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value, true);
        }

        public int? Erledigtid
        {
            get => Ditem.Erledigtid;
            set => Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value, true);
        }

        public int? Rechnungid
        {
            get => Ditem.Rechnungid;
            set => Ditem.Rechnungid = SetPropValue("Rechnungid", Ditem.Rechnungid, value, true);
        }

        public string Text
        {
            get => Ditem.Text;
            set => Ditem.Text = SetPropValue("Text", Ditem.Text, value, true);
        }

        public string Fusstext
        {
            get => Ditem.Fusstext;
            set => Ditem.Fusstext = SetPropValue("Fusstext", Ditem.Fusstext, value, true);
        }

        public string Beitext
        {
            get => Ditem.Beitext;
            set => Ditem.Beitext = SetPropValue("Beitext", Ditem.Beitext, value, true);
        }

        public float? Skonto
        {
            get => Ditem.Skonto;
            set => Ditem.Skonto = SetPropValue("Skonto", Ditem.Skonto, value, true);
        }

        public int? Ertragsgruppe
        {
            get => Ditem.Ertragsgruppe;
            set => Ditem.Ertragsgruppe = SetPropValue("Ertragsgruppe", Ditem.Ertragsgruppe, value, true);
        }

        public string Auftragsnr
        {
            get => Ditem.Auftragsnr;
            set => Ditem.Auftragsnr = SetPropValue("Auftragsnr", Ditem.Auftragsnr, value, true);
        }

        public string Belegnr
        {
            get => Ditem.Belegnr;
            set => Ditem.Belegnr = SetPropValue("Belegnr", Ditem.Belegnr, value, true);
        }

        public short? Termintyp
        {
            get => Ditem.Termintyp;
            set => Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value, true);
        }

        public short? Isbrutto
        {
            get => Ditem.Isbrutto;
            set => Ditem.Isbrutto = SetPropValue("Isbrutto", Ditem.Isbrutto, value, true);
        }

        public short? Vonmonat
        {
            get => Ditem.Vonmonat;
            set => Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value, true);
        }

        public short? Bismonat
        {
            get => Ditem.Bismonat;
            set => Ditem.Bismonat = SetPropValue("Bismonat", Ditem.Bismonat, value, true);
        }

        public short? Objgebmonat
        {
            get => Ditem.Objgebmonat;
            set => Ditem.Objgebmonat = SetPropValue("Objgebmonat", Ditem.Objgebmonat, value, true);
        }

        public double? Bezahlt
        {
            get => Ditem.Bezahlt;
            // Bezahlt is the only double-typed value in this record.
            set => Ditem.Bezahlt = SetPropValue("Bezahlt", Ditem.Bezahlt, value, true);
        }

        public int? Kassakonto
        {
            get => Ditem.Kassakonto;
            set => Ditem.Kassakonto = SetPropValue("Kassakonto", Ditem.Kassakonto, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }


        /// <summary>
        /// Fills one column of a row. The result of CheckPrefix(propName) is matched against the
        /// upper-cased property names. On a match, the value at index is read with the Read call
        /// for that property's type and stored straight into Ditem, bypassing the setters and
        /// SetPropValue, and the method returns true.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "JAHR":
                    Ditem.Jahr = reader.ReadShortValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "FIRMA":
                    Ditem.Firma = reader.ReadShortValue(index);
                    return true;
                case "KUNDE":
                    Ditem.Kunde = reader.ReadStringValue(index);
                    return true;
                case "STATUS":
                    Ditem.Status = reader.ReadShortValue(index);
                    return true;
                case "TERMINID":
                    Ditem.Terminid = reader.ReadIntValue(index);
                    return true;
                case "ERLEDIGTID":
                    Ditem.Erledigtid = reader.ReadIntValue(index);
                    return true;
                case "RECHNUNGID":
                    Ditem.Rechnungid = reader.ReadIntValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "FUSSTEXT":
                    Ditem.Fusstext = reader.ReadStringValue(index);
                    return true;
                case "BEITEXT":
                    Ditem.Beitext = reader.ReadStringValue(index);
                    return true;
                // SKONTO is the only float column read here.
                case "SKONTO":
                    Ditem.Skonto = reader.ReadFloatValue(index);
                    return true;
                case "ERTRAGSGRUPPE":
                    Ditem.Ertragsgruppe = reader.ReadIntValue(index);
                    return true;
                case "AUFTRAGSNR":
                    Ditem.Auftragsnr = reader.ReadStringValue(index);
                    return true;
                case "BELEGNR":
                    Ditem.Belegnr = reader.ReadStringValue(index);
                    return true;
                case "TERMINTYP":
                    Ditem.Termintyp = reader.ReadShortValue(index);
                    return true;
                case "ISBRUTTO":
                    Ditem.Isbrutto = reader.ReadShortValue(index);
                    return true;
                case "VONMONAT":
                    Ditem.Vonmonat = reader.ReadShortValue(index);
                    return true;
                case "BISMONAT":
                    Ditem.Bismonat = reader.ReadShortValue(index);
                    return true;
                case "OBJGEBMONAT":
                    Ditem.Objgebmonat = reader.ReadShortValue(index);
                    return true;
                case "BEZAHLT":
                    Ditem.Bezahlt = reader.ReadDoubleValue(index);
                    return true;
                case "KASSAKONTO":
                    Ditem.Kassakonto = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                default:
                    // Names that match none of the cases above are left to the base class, which
                    // decides whether they are consumed.
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Returns whether value is acceptable for the property named paramName. Null passes for
        /// every name. For JAHR the value must convert to a 16-bit integer from 1800 to 2200
        /// inclusive. All other names are decided by the base class.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            // The catch also covers the base call, so an exception from the conversion or from
            // base.InternalCheckValue comes back as false rather than propagating.
            try
            {
                // This is checked before paramName is used, so a null value passes even when
                // paramName is null.
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "JAHR":  {
                        // Convert.ToInt16 throws for numbers outside -32768..32767, such as 40000,
                        // and for non-numeric strings such as "abc"; the catch turns both into
                        // false. Fractional numbers are rounded first, so 1799.6 becomes 1800 and
                        // passes.
                        int x = Convert.ToInt16(value);
                        // Both bounds are inclusive: 1800 and 2200 pass, while 1799 and 2201 fail.
                        if ((x>=1800) && (x<=2200)) return true;
                        return false;
                    }
                }
                // Reached only for names other than JAHR, whatever their value.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
