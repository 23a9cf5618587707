/*
 * Extends EFeuerstaette with display helpers. LetzteMessung, NaechsteMessung and Intervall go
 * through protected virtual methods that default to Letztepruefung, Naechstepruefung and
 * Pruefintervall, so a subclass can redirect them. LoadFromRecord copies schedule values from an
 * IRecTermin record. The two flags at the end derive recency and due state from the same
 * accessors.
 */
using System;
using System.Data;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordFeuer : EFeuerstaette, IRecKennung, ISelectable
    {

        public string Kesseltype => (Kesselhersteller + " " + W_type).Trim();

        /// <summary>
        /// For example, 24 gives "24 kW", and null gives an empty string.
        /// </summary>
        public string Leistung => Nennleistung_max.HasValue ? Nennleistung_max.ToString() + " kW" : "";
         

        public override object GetKey()
        {
            return Bezeichnung;
        }

        public override object GetName()
        {
            return Bezeichnung;
        }

        public int RecId()
        {
            return Id ?? -1;
        }

        public string Kurz()
        {
           return Bezeichnung;
        }

        public string Lang()
        {

            return Typbezeichnung;
        }

        public override string ToString()
        {
            return Bezeichnung;
        }

        public string ToDetailString()
        {
            return ToString() + $" {Typbezeichnung} {Kesselhersteller} {W_type}";
        }

        public override void LoadFromRecord(RecordBase chainedRec)
        {
            // Only an IRecTermin record is used; any other record type leaves this one unchanged.
            if (chainedRec is IRecTermin rectd)
            {

                // Passes the current Intervall and the record's Periode to SetPropValue under the
                // name Pruefintervall; the dates are then set through the virtual setters.
                this.SetPropValue("Pruefintervall", Intervall, rectd.Periode, false);
                LetzteMessung = rectd.Letztedurchfuehrung;
                NaechsteMessung = rectd.Faelligbis;
            }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            if (propName == "LETZTEPRUEFUNG")
            {
                base.LoadProperty(reader, propName, index);
                return true;
            }
            return base.LoadProperty(reader, propName, index);
        }



        public DateTime? LetzteMessung
        {
            get => GetLetzteMessung();

            set=>SetLetzteMessung( value);
            
        }
        public DateTime? NaechsteMessung {
            
            get=> GetNaechsteMessung();
            set=>SetNaechsteMessung(value);
        }


        public short? Intervall {
            get => GetIntervall();
            set=>SetIntervall(value);
         }

        protected virtual DateTime? GetLetzteMessung()
        {
            return Letztepruefung;
        }

        protected virtual void SetLetzteMessung(DateTime? value)
        {
            Letztepruefung = value;
        }

        protected virtual DateTime? GetNaechsteMessung()
        {
            return Naechstepruefung;
        }
        protected virtual void SetNaechsteMessung(DateTime? value)
        {
            Naechstepruefung = value;
        }

        protected virtual short? GetIntervall()
        {
            return Pruefintervall;
        }

        protected virtual void SetIntervall(short? value)
        {
            Pruefintervall = value;
        }




        /// <summary>
        /// True when the last measurement falls on or after two days before today; on the 10th,
        /// anything from the 8th counts. Null gives false.
        /// </summary>
        public bool JetztGeprueft => LetzteMessung?.Date >= DateTime.Today.AddDays(-2);
        /// <summary>
        /// False without an interval. Otherwise true when the next date is at most three months
        /// ahead or already past, and false when that date is null.
        /// </summary>
        public bool PruefungFaellig => Intervall == null ? false : GetNaechsteMessung() <= DateTime.Now.AddMonths(3);
        


    }
}
