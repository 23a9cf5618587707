/*
 * Plain data holder for one row of column values: every property is an auto-property tagged with
 * DbProperty and has no logic of its own. EPlanleistung creates one instance on first use of its
 * Ditem property, fills it column by column in LoadProperty and changes it through its setters.
 * The properties here and the cases in that switch therefore have to change together. Bool columns
 * carry DataBaseTypes.BooleanType, and Sortfang and Sortfeuer are tagged ReadOnly, which
 * EPlanleistung mirrors by giving them no setter.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiPlanleistung : DiId
    {
        #region Properties

            [DbProperty]
            public string Objekt { get; set; }

            [DbProperty]
            public string Rauchfang { get; set; }

            [DbProperty]
            public string Feuerstaette { get; set; }

            [DbProperty]
            public string Tarifplan { get; set; }

            [DbProperty]
            public string Kunde { get; set; }

            [DbProperty(DataBaseTypes.BooleanType)]
            public bool Aktiviert { get; set; }

            [DbProperty]
            public short? Jahresmodus { get; set; }

            [DbProperty]
            public short? Jahrnext { get; set; }

            [DbProperty]
            public string Kehrungplan { get; set; }

            [DbProperty]
            public int? Parteiid { get; set; }

            [DbProperty]
            public short? Lfdnr { get; set; }

            [DbProperty]
            public string Erschwernis { get; set; }

            [DbProperty]
            public string Brennstoff { get; set; }

            [DbProperty]
            public string Text { get; set; }

            /// <summary>
            /// Stk, Gm, Zuschlag and Gebzuschlag are float? while Pauschale is double?.
            /// EPlanleistung.LoadProperty reads each one with ReadFloatValue or ReadDoubleValue to
            /// match, so changing a type here means changing that read as well.
            /// </summary>
            [DbProperty]
            public float? Stk { get; set; }

            [DbProperty]
            public float? Gm { get; set; }

            [DbProperty]
            public double? Pauschale { get; set; }

            [DbProperty]
            public float? Zuschlag { get; set; }

            [DbProperty]
            public float? Gebzuschlag { get; set; }

            [DbProperty]
            public string Bezeichnung { get; set; }

            /// <summary>
            /// Only EPlanleistung.LoadProperty writes this value; the wrapper exposes a getter and
            /// nothing else.
            /// </summary>
            [DbProperty(ReadOnly = true)]
            public string Sortfang { get; set; }

            [DbProperty(ReadOnly = true)]
            public string Sortfeuer { get; set; }

            [DbProperty(DataBaseTypes.BooleanType)]
            public bool Geloescht { get; set; }

            [DbProperty]
            public string Rechnungstext { get; set; }

            [DbProperty]
            public string Extra { get; set; }

            [DbProperty]
            public int? Lastchangeid { get; set; }

            [DbProperty]
            public DateTime? Letztekehrung { get; set; }

            [DbProperty]
            public string Kurztext { get; set; }

            [DbProperty]
            public string Textfeld1 { get; set; }

            [DbProperty]
            public string Textfeld2 { get; set; }

            [DbProperty]
            public string Textfeld3 { get; set; }

            [DbProperty]
            public string Gruppe { get; set; }

            [DbProperty]
            public string Anmerkung { get; set; }

            [DbProperty]
            public string Verbergen { get; set; }

            #endregion
    }
}
