namespace SOLRITO.Engine;

/// <summary>
/// Konstantenkasten der Heizungsdatenbank
/// </summary>
public class SolritoConstants
{

    /// <summary>
    /// Production endpoints per region. HclStmk uses only the STMK pair. Those two URLs also serve
    /// as the demo and production namespace strings for NamespaceRewriteEncoder, which matches them
    /// character for character, trailing slash included. Editing either URL therefore changes what
    /// gets rewritten.
    /// </summary>
    internal const string WEBSERVICE_STMK = "https://stmk.heizungsdatenbank.net/api/rfk/3.0/";
    /// <summary>
    /// SBG is the only region on API path 2.0; the others use 3.0.
    /// </summary>
    internal const string WEBSERVICE_SBG = "https://sbg.heizungsdatenbank.net/api/rfk/2.0/";
    /// <summary>
    /// NOE, OOE and TIROL sit on a different host domain from STMK and SBG.
    /// </summary>
    internal const string WEBSERVICE_NOE = "https://noe.anlagendatenbank.net/api/rfk/3.0/";
    internal const string WEBSERVICE_OOE = "https://ooe.anlagendatenbank.net/api/rfk/3.0/";
    internal const string WEBSERVICE_TIROL = "https://tirol.anlagendatenbank.net/api/rfk/3.0/";

    /// <summary>
    /// The Spielwiese endpoints mirror the production list one to one, with the same API version
    /// per region and a "spielwiese-" host prefix. HclStmk picks the STMK one when istSpielwiese is
    /// true, and then no namespace rewriting is applied.
    /// </summary>
    internal const string WEBSERVICE_STMK_DEMO = "https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/";
    internal const string WEBSERVICE_SBG_DEMO = "https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/";
    internal const string WEBSERVICE_NOE_DEMO = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/";
    internal const string WEBSERVICE_OOE_DEMO = "https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/";
    internal const string WEBSERVICE_TIROL_DEMO = "https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/";

    /// <summary>
    /// Anzahl anzufordernder Datensätze pro Updateblock
    /// </summary>
    public const int SOLRITO_UPDATE_BLOCKSIZE = 500;              // Anzahl anzufordernder Datensätze pro Updateblock

    /// <summary>
    /// Erforderliche Datenbankversion des Heizungsdatenbank-Updates
    /// </summary>
    public const int SOLRITO_REQUIERED_DB_VERSION = 30002;           // Minimum an Datenbankversion, das benötigt wird!

    #region SOLRITO-Status-Info

    /// <summary>
    /// Updateblock wird gestartet
    /// </summary>
    public const int SOLRITO_STATE_START = 1;                        // Updateblock wird gestartet

    /// <summary>
    /// Maximale Anzahl der Datensätze ermitteln, bzw. zurücksetzen
    /// </summary>
    public const int SOLRITO_STATE_GETMAX = 2;                        // Maximale Anzahl der Datensätze ermitteln, bzw. zurücksetzen

    /// <summary>
    /// Neue SOLRITO-Anlagenupdate starten
    /// </summary>
    public const int SOLRITO_STATE_STARTANLAGE = 3;                   // Neue Anlage

    /// <summary>
    /// SOLRITO Anlagen-Update abgeschlossen
    /// </summary>
    public const int SOLRITO_STATE_FINISHED = 4;                      // SOLRITO Anlagen-Update abgeschlossen

    /// <summary>
    /// Anlage wurde angelegt
    /// </summary>
    public const int SOLRITO_STATE_CREATED = 5;                       // Anlage wurde angelegt

    /// <summary>
    /// Anlage erlegt, in Zutunft internes Datum und Speichern deaktivieren
    /// </summary>
    public const int SOLRITO_STATE_AVAILABLE = 6;                     // Anlage erlegt, in Zutunft internes Datum und Speichern deaktivieren

    /// <summary>
    /// Anlage wurde aktualisiert
    /// </summary>
    public const int SOLRITO_STATE_UPDATED = 7;                       // Anlage wurde aktualisiert

    /// <summary>
    /// Anlage Datenbank-Updaten / speichern
    /// </summary>
    public const int SOLRITO_STATE_STORE = 8;                         // Anlage Datenbank-Updaten

    /// <summary>
    /// Kehrobjekt Datenbank-Updaten / speichern
    /// </summary>
    public const int SOLRITO_STATE_DBSTORE = 9;                       // Kehrobjekt Datenbank-Updaten

    /// <summary>
    /// Messungdaten-Datenbank-Updaten / speichern
    /// </summary>
    public const int SOLRITO_STATE_MESSUNGSTORE = 10;                 // Messungdaten-Datenbank-Updaten

    /// <summary>
    /// Anforderung an SOLRITO Messdaten aber Anlage nicht gefunden
    /// </summary>
    public const int SOLRITO_STATE_NOTFOUND = 11;                     // Anforderung an SOLRITO Messdaten aber Anlage nicht gefunden

    /// <summary>
    /// Vor dem Call nochmal einen Agwr-Check durchführen
    /// </summary>
    public const int SOLRITO_STATE_AGWRCHECK = 12;                    // Vor dem Call nochmal einen Agwr-Check durchführen

    /// <summary>
    /// Nutzung für eine Anlage auswählen
    /// </summary>
    public const int SOLRITO_STATE_SELECTNUTZUNG = 13;                // Nutzung für eine Anlage auswählen

    /// <summary>
    /// in Aktion
    /// </summary>
    public const int SOLRITO_STATE_WORKING = 14;                      // in Aktion

    /// <summary>
    /// Adressen-Check ausgelöst
    /// </summary>
    public const int SOLRITO_STATE_ADRESSCHECK = 15;                  // Adressen-Check ausgelöst

    #endregion

    #region SOLRITO-Error-Info

    /// <summary>
    /// Kundennummer bei Anlage nicht gefunden im KGW
    /// </summary>
    public const int SOLRITO_ERR_KUNDENNRNOTFOUND = -12;              //Kundennummer bei Anlage nicht gefunden im KGW

    /// <summary>
    /// Kundennummer bei Anlage wird gefunden
    /// </summary>
    public const int SOLRITO_ERR_KUNDENNRVORHANDEN = -13;             //Kundennummer bei Anlage wird gefunden

    /// <summary>
    /// Anlagenfehler
    /// </summary>
    public const int SOLRITO_ERR_ANLAGE = -14;                        //Anlagenfehler

    /// <summary>
    /// Anlagenspeicherfehler
    /// </summary>
    public const int SOLRITO_ERR_STORE = -15;                        //Anlagenspeicherfehler

    /// <summary>
    /// Kehrobjektspeicherfehler
    /// </summary>
    public const int SOLRITO_ERR_DBSTORE = -16;                      //Kehrobjektspeicherfehler

    /// <summary>
    /// Messungsspeicherfehler
    /// </summary>
    public const int SOLRITO_ERR_MESSUNGSTORE = -17;                 //Messungsspeicherfehler

    /// <summary>
    /// Anlage konnte nicht im SOLRITO angelegt werden
    /// </summary>
    public const int SOLRITO_ERR_CONNECT = -18;                       //Anlage konnte nicht im SOLRITO angelegt werden

    /// <summary>
    /// SOLRITO Adresse existiert mehrfach
    /// </summary>
    public const int SOLRITO_ERR_KUNDENNRMEHRDEUTIG = -19;            //SOLRITO Adresse existiert mehrfach

    /// <summary>
    /// stimmt die Datumsposition nicht . . . .
    /// </summary>
    public const int SOLRITO_ERR_DATENBLATTNICHTVORHANDEN = -20;      //stimmt die Datumsposition nicht . . . .

    /// <summary>
    /// StEb Nummer nicht vorhanden
    /// </summary>
    public const int SOLRITO_ERR_ANLNRNOTFOUND = -21;                 //StEb Nummer nicht vorhanden

    /// <summary>
    /// GIS Check failed
    /// </summary>
    public const int SOLRITO_ERR_GISCHECKFAILED = -22;                //GIS Check failed

    /// <summary>
    /// Anlagennummer wird bereits verwendet
    /// </summary>
    public const int SOLRITO_ERR_ANLNRVORHANDEN = -23;                //Anlagennummer wird bereits verwendet

    /// <summary>
    /// Fehler beim aktualisieren der Anlage
    /// </summary>
    public const int SOLRITO_ERR_AKTUALISIEREN = -24;                 //Fehler beim aktualisieren der Anlage

    #endregion

    #region Status im KA-Anlagenmanager

    /// <summary>
    /// noch nicht im SOLRITO gemeldet 
    /// </summary>
    public const string SOLRITO_STATUS_OFFEN = "0";                   // noch nicht im SOLRITO gemeldet 

    /// <summary>
    /// bereit für SOLRITO-Meldung
    /// </summary>
    public const string SOLRITO_STATUS_VORBEREITET = "1";             // bereit für SOLRITO-Meldung

    /// <summary>
    /// bei der Meldung im SOLRITO trat ein Fehler auf
    /// </summary>
    public const string SOLRITO_STATUS_FEHLER = "2";                  // bei der Meldung im SOLRITO trat ein Fehler auf

    /// <summary>
    /// Das Update ist erfolgreich abgeschlossen. Als zusätzlicher Vermerk steht die SOLRITO-ID
    /// </summary>
    public const string SOLRITO_STATUS_ERFOLGREICH = "3";             // Das Update ist erfolgreich abgeschlossen. Als zusätzlicher Vermerk steht die SOLRITO-ID

    /// <summary>
    /// SOLRITO-ID schon vorhanden
    /// </summary>
    public const string SOLRITO_STATUS_ANLNR_VORHANDEN = "4";         // SOLRITO-ID schon vorhanden

    /// <summary>
    /// Kein GIS Update möglich
    /// </summary>
    public const string SOLRITO_STATUS_KEIN_GIS_CHECK = "5";          // Kein GIS Update möglich

    /// <summary>
    /// Anfordern GIS Check
    /// </summary>
    public const string SOLRITO_STATUS_GISCHECKFEHLT = "6";           // Anfordern GIS Check

    /// <summary>
    /// Adresse wurde bereits im NOE verwendet
    /// </summary>
    public const string SOLRITO_STATUS_FREMDANLAGE = "7";             // Adresse wurde bereits im NOE verwendet

    #endregion

}
