/*
 * Holds one record's columns as [DbProperty] auto-properties on DiId, with no logic of its own.
 * They cover a header of Jahr, Firma and numbers, a block of columns prefixed Kunde, many double?
 * amounts, and status and message columns. Six properties carry ReadOnly = true in their
 * attribute. Two plain bool columns name DataBaseTypes.dbtBoolean explicitly, and every other
 * value type is nullable.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiVwRechnung : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public short? Jahr{ get; set; }
        [DbProperty] public short? Firma{ get; set; }
        /// <summary>
        /// Rechnr is an int?, while Renr below is a read-only string. They are separate columns, so
        /// setting Rechnr leaves Renr on this object unchanged.
        /// </summary>
        [DbProperty] public int? Rechnr{ get; set; }
        [DbProperty] public string Kunde{ get; set; }
        [DbProperty] public DateTime? Datum{ get; set; }
        [DbProperty] public string Rechnungart{ get; set; }
        [DbProperty] public int? Bank{ get; set; }
        [DbProperty] public string Zahlungsart{ get; set; }
        [DbProperty] public int? Bankeinzug{ get; set; }
        [DbProperty] public int? Mandatid{ get; set; }
        [DbProperty] public double? Nettobetrag{ get; set; }
        /// <summary>
        /// ReadOnly = true is set only in the attribute. The C# setter is public, so code can still
        /// assign Renr.
        /// </summary>
        [DbProperty(ReadOnly = true)] public string Renr{ get; set; }
        [DbProperty] public string Extrarechnung{ get; set; }
        /// <summary>
        /// Sammelrechnung is a non-nullable bool with an explicit dbtBoolean type. Unlike the
        /// nullable columns it cannot hold null, and a new object starts at false.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Sammelrechnung{ get; set; }
        [DbProperty] public string Text{ get; set; }
        [DbProperty] public double? Ust{ get; set; }
        [DbProperty] public string Status{ get; set; }
        [DbProperty] public DateTime? Faellig{ get; set; }
        /// <summary>
        /// Vonmonat, Objgebmonat and Bismonat are short?, and the first two match the columns of
        /// the same name in DiObjekt_jahr_rech.
        /// </summary>
        [DbProperty] public short? Vonmonat{ get; set; }
        [DbProperty] public short? Objgebmonat{ get; set; }
        [DbProperty] public short? Bismonat{ get; set; }
        [DbProperty] public string Uebernommen{ get; set; }
        [DbProperty] public string Sammelnr{ get; set; }
        /// <summary>
        /// Kundeanrede to Kundestaat repeat the name and address block of DiObjektabrechnung under
        /// a Kunde prefix. They keep the same types, including Kundehnr as short? and Kundehnrtxt
        /// as string, and Kundebezirk and Kundeemail follow.
        /// </summary>
        [DbProperty] public string Kundeanrede{ get; set; }
        [DbProperty] public string Kundetitel{ get; set; }
        [DbProperty] public string Kundevorname{ get; set; }
        [DbProperty] public string Kundename1{ get; set; }
        [DbProperty] public string Kundename2{ get; set; }
        [DbProperty] public string Kundename3{ get; set; }
        [DbProperty] public string Kundestrasse{ get; set; }
        [DbProperty] public short? Kundehnr{ get; set; }
        [DbProperty] public string Kundehnrtxt{ get; set; }
        [DbProperty] public string Kundeplz{ get; set; }
        [DbProperty] public string Kundeort{ get; set; }
        [DbProperty] public string Kundestaat{ get; set; }
        [DbProperty] public string Kundebezirk{ get; set; }
        [DbProperty] public string Kundeemail{ get; set; }
        [DbProperty] public short? Kundeemailpermission{ get; set; }
        [DbProperty] public string Fusstext{ get; set; }
        [DbProperty] public string Beitext{ get; set; }
        [DbProperty] public int? Mahnungid{ get; set; }
        [DbProperty] public double? Verzugszinsen{ get; set; }
        [DbProperty] public double? Rueckstand{ get; set; }
        /// <summary>
        /// Rechnungsbetrag is read-only in its attribute, while Nettobetrag and Ust are writable
        /// double? columns.
        /// </summary>
        [DbProperty(ReadOnly = true)] public double? Rechnungsbetrag{ get; set; }
        [DbProperty] public double? Mahnspesen{ get; set; }
        /// <summary>
        /// Skonto is float?, unlike the surrounding double? amounts, so it keeps only about seven
        /// significant digits.
        /// </summary>
        [DbProperty] public float? Skonto{ get; set; }
        /// <summary>
        /// Kundeblz is an int?, while Kundektonr and Kundeiban are strings, so only the first is
        /// held as a number.
        /// </summary>
        [DbProperty] public int? Kundeblz{ get; set; }
        [DbProperty] public string Kundektonr{ get; set; }
        [DbProperty] public string Kundeiban{ get; set; }
        [DbProperty] public short? Druckstatus{ get; set; }
        [DbProperty] public int? Ertragsgruppe{ get; set; }
        [DbProperty] public double? Eksumme{ get; set; }
        [DbProperty] public DateTime? Lieferdatum{ get; set; }
        [DbProperty] public string Uidnr{ get; set; }
        [DbProperty] public string Steuernr{ get; set; }
        [DbProperty] public string Auftragsreferenz{ get; set; }
        /// <summary>
        /// Eibstatus is a short? paired with the string Eibmessage.
        /// </summary>
        [DbProperty] public short? Eibstatus{ get; set; }
        [DbProperty] public string Eibmessage{ get; set; }
        [DbProperty] public string Ico_debtor_id{ get; set; }
        [DbProperty] public string Ico_claim_id{ get; set; }
        /// <summary>
        /// Erloes_soll, Ust_soll, Erloes_haben and Ust_haben are writable double? columns, whereas
        /// Soll, Haben and Saldo below carry ReadOnly = true.
        /// </summary>
        [DbProperty] public double? Erloes_soll{ get; set; }
        [DbProperty] public double? Ust_soll{ get; set; }
        /// <summary>
        /// The Rk_ columns differ in access. Rk_mahnspesen, Rk_verzugszinsen and Rk_storno are
        /// writable double?, Rk_buchid is an int?, and Rk_ust further down is read-only.
        /// </summary>
        [DbProperty] public double? Rk_mahnspesen{ get; set; }
        [DbProperty] public double? Rk_verzugszinsen{ get; set; }
        [DbProperty] public double? Erloes_haben{ get; set; }
        [DbProperty] public double? Ust_haben{ get; set; }
        [DbProperty] public double? Rk_storno{ get; set; }
        [DbProperty] public double? Offen{ get; set; }
        [DbProperty] public int? Rk_buchid{ get; set; }
        [DbProperty] public DateTime? Eingang{ get; set; }
        /// <summary>
        /// Inkasso is, like Sammelrechnung, a non-nullable bool with an explicit dbtBoolean type,
        /// starting at false.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Inkasso{ get; set; }
        /// <summary>
        /// Soll, Haben, Saldo and Rk_ust form the run of read-only double? columns. Assigning them
        /// still compiles, because their setters are public.
        /// </summary>
        [DbProperty(ReadOnly = true)] public double? Soll{ get; set; }
        [DbProperty(ReadOnly = true)] public double? Haben{ get; set; }
        [DbProperty(ReadOnly = true)] public double? Saldo{ get; set; }
        [DbProperty(ReadOnly = true)] public double? Rk_ust{ get; set; }
        [DbProperty] public string Berichtigung{ get; set; }
        [DbProperty] public double? Berichtigungsbetrag{ get; set; }
        [DbProperty] public string Umbuchflag{ get; set; }
    }
}
