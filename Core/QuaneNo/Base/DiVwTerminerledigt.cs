/*
 * Holds one record's columns as [DbProperty] auto-properties on DiId. They are date and time
 * columns, a set of int? ids, three byte[] columns and text fields, many with the same names and
 * types as in DiTerminerledigt. Hk is the only non-nullable value, a bool with an explicit
 * dbtBoolean type.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiVwTerminerledigt : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public DateTime? Datum{ get; set; }
        [DbProperty] public string Objekt{ get; set; }
        /// <summary>
        /// Hk is a plain bool, so it starts at false and cannot be null, unlike every other value
        /// column here.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Hk{ get; set; }
        [DbProperty] public string Mitarbeiter{ get; set; }
        [DbProperty] public short? Termintyp{ get; set; }
        [DbProperty] public string Bezeichnung{ get; set; }
        [DbProperty] public string Text{ get; set; }
        [DbProperty] public short? Zeit{ get; set; }
        [DbProperty] public string Referenz{ get; set; }
        [DbProperty] public int? Referenzid{ get; set; }
        [DbProperty] public int? Pdfid{ get; set; }
        [DbProperty] public short? Archivid{ get; set; }
        /// <summary>
        /// Vonzeit and Biszeit, like Beginzeit, Endzeit, Zeit and Arbeitszeit, are short?, whole
        /// numbers from -32768 to 32767.
        /// </summary>
        [DbProperty] public short? Vonzeit{ get; set; }
        [DbProperty] public short? Biszeit{ get; set; }
        [DbProperty] public short? Reminder{ get; set; }
        [DbProperty] public int? Parteiid{ get; set; }
        [DbProperty] public short? Monat{ get; set; }
        [DbProperty] public short? Jahr{ get; set; }
        [DbProperty] public int? Rechid{ get; set; }
        /// <summary>
        /// Terminid, Erledigtid and Aufgabenid are three separate int? ids, each of which may be
        /// null on its own.
        /// </summary>
        [DbProperty] public int? Terminid{ get; set; }
        [DbProperty] public int? Erledigtid{ get; set; }
        [DbProperty] public int? Aufgabenid{ get; set; }
        /// <summary>
        /// Durchgefuehrt (string), Datumdurchfuehrung (DateTime?) and Durchgefuehrtvon (string) are
        /// three independent columns, and nothing here ties them together.
        /// </summary>
        [DbProperty] public string Durchgefuehrt{ get; set; }
        [DbProperty] public DateTime? Datumdurchfuehrung{ get; set; }
        [DbProperty] public string Durchgefuehrtvon{ get; set; }
        [DbProperty] public short? Beginzeit{ get; set; }
        [DbProperty] public short? Endzeit{ get; set; }
        [DbProperty] public short? Arbeitszeit{ get; set; }
        [DbProperty] public string Bemerkung{ get; set; }
        /// <summary>
        /// Unterschrift to Unterschrift3 are byte[], as in DiTerminerledigt. The getter returns the
        /// array reference, so edits to its contents change this object's value.
        /// </summary>
        [DbProperty] public byte[] Unterschrift{ get; set; }
        [DbProperty] public byte[] Unterschrift2{ get; set; }
        [DbProperty] public byte[] Unterschrift3{ get; set; }
        [DbProperty] public string Utext{ get; set; }
        [DbProperty] public string Ztext{ get; set; }
        [DbProperty] public int? Statusid{ get; set; }
    }
}
