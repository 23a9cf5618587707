/*
 * Describes a contact with name, company, phone, e-mail and postal details, plus a read-only
 * update record holding name, role and time.
 */
using System;

#pragma warning disable 1591

namespace SOLRITO.Engine.SolritoInterfaces
{
    public interface IKontaktTypeAktualisierung
    {
        string name { get; }
        string rolle { get; set; }
        DateTime zeitpunkt { get; }
    }

    public interface IKontaktType
    {
        string anrede { get; set; }
        string vorname { get; set; }
        string nachname { get; set; }
        string firma { get; set; }
        string telefon { get; set; }
        string email { get; set; }
        string plz { get; set; }
        string ort { get; set; }
        string strasse { get; set; }
        string hausnummer { get; set; }
        string stiege { get; set; }
        string tuer { get; set; }

        /// <summary>
        /// aktualisierung has only a getter here, so callers read it but cannot replace it.
        /// </summary>
        IKontaktTypeAktualisierung aktualisierung { get; }
    }
}
