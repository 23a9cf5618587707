using System;

#pragma warning restore 1591

namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>
    /// Pflichtangaben für Suche
    /// </summary>
    /// 
    public interface IAnlageRequest
    {
        /// <summary>
        ///  optional: Kehrgebietsnummer oder Firmenschlüssel
        /// </summary>
        string kehrgebiet { get; set; }

        /// <summary>
        /// optional: Anlagennummer (meisst SOLRITO-Nr)
        /// </summary>
        string anlagennummer { get; set; }

        /// <summary>
        /// optional: Kundennummer (aus KDV)
        /// </summary>
        string kundennummer { get; set; }

        /// <summary>
        /// optional: Brennstoff der Anlage
        /// </summary>
        BrstType brennstoff { get; set; }
        /// <summary>
        /// Set this together with brennstoff. Without it the brennstoff value is not treated as
        /// given, so the request has no fuel filter even when brennstoff holds a value. A value
        /// type has no null, and its default would otherwise pass as a real choice.
        /// </summary>
        bool brennstoffSpecified { get; set; }

        /// <summary>
        /// optional: Postleitzahl
        /// </summary>
        string plz { get; set; }

        /// <summary>
        /// optional: Ort
        /// </summary>
        string ort { get; set; }

        /// <summary>
        /// optional: Straße
        /// </summary>
        string strasse { get; set; }

        /// <summary>
        /// optional: Hausnummer
        /// </summary>
        string hausnummer { get; set; }

        /// <summary>
        /// optional: Vorname
        /// </summary>
        string vorname { get; set; }

        /// <summary>
        /// optional: Nachname
        /// </summary>
        string nachname { get; set; }

        /// <summary>
        /// optional: Firma
        /// </summary>
        string firma { get; set; }
    }

    /// <summary>
    /// Clientdaten
    /// </summary>
    public interface IClientType
    {
        /// <summary>
        /// Version der Eintragsschnittstelle. 
        /// </summary>
        string version { get; }

        /// <summary>
        /// Eintragende Client (Systeminternes Kürzel z.B. EOL oder IKS1)
        /// </summary>
        string Value { get; }
    }

    /// <summary>
    /// Rückmeldung zur Anlagensuche
    /// </summary>
    public interface IAnlageResponse
    {
        /// <summary>
        /// Erfolg
        /// </summary>
        bool success { get; set; }

        /// <summary>
        /// Fehler
        /// </summary>
        IErrorType error { get; set; }

        /// <summary>
        /// Gefundene Anlagen
        /// </summary>
        IAnlageType[] anlage { get; }
    }

    /// <summary>
    /// Anlage
    /// </summary>
    public interface IAnlageType
    {
        /// <summary>
        /// SOLRITO-URL
        /// </summary>
        string url { get; set; }

        /// <summary>
        /// Kehrgebietsnummer
        /// </summary>
        string kehrgebiet { get; set; }

        /// <summary>
        /// Anlagennummer (meisst SOLRITO-Nr)
        /// </summary>
        string anlagennummer { get; set; }

        /// <summary>
        /// Anlagennummer beim Partner
        /// </summary>
        string partneranlagennummer { get; set; }

        /// <summary>
        /// Kundennummer (aus KDV)
        /// </summary>
        string kundennummer { get; set; }

        /// <summary>
        /// stichtag (Zeitpunkt der Erstellung)
        /// </summary>
        DateTime stichtag { get; set; }
        /// <summary>
        /// The stichtag value counts only when this is true. Without it, the default DateTime of an
        /// unset field cannot be told apart from a real date.
        /// </summary>
        bool stichtagSpecified { get; set; }

        /// <summary>
        /// Standort der Anlage
        /// </summary>
        IStandortType Standort { get; set; }

        /// <summary>
        /// Brennstoff der Anlage
        /// </summary>
        BrstType brennstoff { get; }

        /// <summary>
        /// Status der Anlage
        /// </summary>
        StatType status { get; }

        /// <summary>
        /// Termine
        /// </summary>
        ITermineType termine { get; }

        /// <summary>
        /// Termine der Heizanlageninspektion
        /// </summary>
        ITermineType heizanlageninspektiontermine { get; }

        /// <summary>
        /// Brennstoff als Text
        /// </summary>
        /// <returns>Brennstoff-Text</returns>
        string ToBrennstoffText();
    }

    /// <summary>
    /// Rückmeldung zum Speichern einer Anlage
    /// </summary>
    public interface IAnlageSpeichernResponse
    {
        /// <summary>
        /// Erfolg
        /// </summary>
        bool success { get; }

        /// <summary>
        /// Fehler
        /// </summary>
        IErrorType error { get; }

        /// <summary>
        /// Gespeicherte Anlage
        /// </summary>
        IAnlageType anlage { get; }

        /// <summary>
        /// Anlagenbestand
        /// </summary>
        IAnlageType[] bestand { get; }

        /// <summary>
        /// Adressen
        /// </summary>
        IStandortType[] adresse { get; }
    }

    /// <summary>
    /// Datenblatt einer Anlage
    /// </summary>
    public interface IAnlageDatenblattType
    {
        /// <summary>
        /// SOLRITO-URL
        /// </summary>
        string url { get; set; }

        /// <summary>
        /// Kehrgebietsnummer
        /// </summary>
        string kehrgebiet { get; set; }

        /// <summary>
        /// Anlagennummer (meisst SOLRITO-Nr)
        /// </summary>
        string anlagennummer { get; set; }

        /// <summary>
        /// Kundennummer (aus KDV)
        /// </summary>
        string kundennummer { get; set; }

        /// <summary>
        /// Stand des Datenblatts
        /// </summary>
        DateTime stand { get; set; }

        /// <summary>
        /// Heizkessel
        /// </summary>
        object heizkessel { get; set; }

        /// <summary>
        /// Brenner getrennt vom Kessel
        /// </summary>
        bool brennergetrennt { get; set; }

        /// <summary>
        /// Brenner
        /// </summary>
        object brenner { get; set; }

        /// <summary>
        /// Einbau
        /// </summary>
        object einbau { get; set; }

        /// <summary>
        /// Sonstige Anlagen
        /// </summary>
        object sonstigeanlagen { get; set; }

        /// <summary>
        /// Änderung
        /// </summary>
        object aenderung { get; set; }

        /// <summary>
        /// Bemerkungen
        /// </summary>
        object bemerkungen { get; set; }
    }

    /// <summary>
    /// Rückmeldung zum Datenblatt einer Anlage
    /// </summary>
    public interface IAnlageDatenblattResponse
    {
        /// <summary>
        /// Erfolg
        /// </summary>
        bool success { get; }

        /// <summary>
        /// Fehler
        /// </summary>
        IErrorType error { get; }

        /// <summary>
        /// Kehrgebietsnummer
        /// </summary>
        string kehrgebiet { get; }

        /// <summary>
        /// Anlagennummer (meisst SOLRITO-Nr)
        /// </summary>
        string anlagennummer { get; }

        /// <summary>
        /// Kundennummer (aus KDV)
        /// </summary>
        string kundennummer { get; }

        /// <summary>
        /// Datenblatt der Anlage
        /// </summary>
        IAnlageDatenblattType anlagedatenblatt { get; }
    }

    /// <summary>
    /// Anfrage zum Speichern eines Datenblatts
    /// </summary>
    public interface IAnlageDatenblattSpeichernRequest : IAnlageDatenblattType
    {
        /// <summary>
        /// Clientdaten
        /// </summary>
        IClientType client { get; set; }
    }

    /// <summary>
    /// Rückmeldung zum Speichern eines Datenblatts
    /// </summary>
    public interface IAnlageDatenblattSpeichernResponse
    {
        /// <summary>
        /// Erfolg
        /// </summary>
        bool success { get; }

        /// <summary>
        /// Fehler
        /// </summary>
        IErrorType error { get; }

        /// <summary>
        /// Anlagennummer (meisst SOLRITO-Nr)
        /// </summary>
        string anlagennummer { get; }
    }

    /// <summary>
    /// Anfrage zur Abgasmessung
    /// </summary>
    public interface IAbgasmessungRequest
    {
        /// <summary>
        /// Clientdaten
        /// </summary>
        IClientType client { get; set; }

        /// <summary>
        /// Anlagennummer (meisst SOLRITO-Nr)
        /// </summary>
        string anlagennummer { get; }
    }

    /// <summary>
    /// Rückmeldung zur Abgasmessung
    /// </summary>
    public interface IAbgasmessungResponse
    {
        /// <summary>
        /// Erfolg
        /// </summary>
        bool success { get; }

        /// <summary>
        /// Fehler
        /// </summary>
        IErrorType error { get; }

        /// <summary>
        /// SOLRITO-URL
        /// </summary>
        string url { get; }

        /// <summary>
        /// PDF
        /// </summary>
        string pdf { get; }
    }
}
