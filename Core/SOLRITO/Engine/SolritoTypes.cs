namespace SOLRITO.Engine;

/// <summary>
/// Region of a firm's heating database (DbInfo.Land, the database's DB_LAND), numbered like
/// FactoryLand: 0 Italy (test/MIS file), 1 NÖ, 2 OÖ, 3 Salzburg, 6 Carinthia/Burgenland (CSV), 7 Styria, 10 St. Michael.
/// </summary>
public enum TypSOLRITO
{
    Test = 0,
    Niederoesterreich = 1,
    Oberoesterreich = 2,
    Salzburg = 3,
    Kaernten2019 = 6,
    Steiermark = 7,
    StMichael = 10,
}

/// <summary>Controller-level notices of the engine (ChangeIds of FormSolritoSync or actions of ControllerSOLRITO).</summary>
public enum Notification
{
    /// <summary>Region/access data changed; the window shows the region (ChangeLand).</summary>
    UpdateZugangsdaten = 30010,
    /// <summary>The register (AGWR) knows building units: the user picks one (FormAgwrCheck).</summary>
    HeizungssystemHasChanged = 12,
    HausanschlussHasChanged = 13,
    KonzessionHasChanged = 14,
}

/// <summary>Notices of DataModuleSolrito to its window (the ChangeIds 30002-30009 of FormSolritoSync).</summary>
public enum NotificationObserver
{
    UpdateText = 30002,
    StartSync = 30003,
    EndSync = 30004,
    UpdateProgress = 30005,
    Error = 30006,
    UpdateControl = 30007,
    UpdateListe = 30008,
    UpdateGisCheck = 30009,
    /// <summary>Owner or authorised person differ from the heating database: FormAdressCheck.</summary>
    DmKesselHasChanged = Endpunkt.Abweichung_Daten,
}

/// <summary>Licence count asked for a module.</summary>
public enum Parameter
{
    OK = 1,
}

/// <summary>Values of a boiler's SolritoStatus (Hdbstatus) the sync writes.</summary>
public static class SolritoStateInfo
{
    public const string Fehler = "2";
    public const string AbgleichOK = "3";
    /// <summary>Foreign installation without access: only its reports are sent (like HDBMELDUNG_OK).</summary>
    public const string NichtVerbunden = "4";
    public const string GisUeberpruefung = "6";
}

/// <summary>Level of a sync message (SolritoSyncState.SyncEbene: the window indents by it).</summary>
public static class Anfangspunkt
{
    public const int Anmeldung = 0;
    public const int Datensatzabgleich = 1;
    public const int Anlage_Aktualisieren = 2;
    public const int Anlage_Uebernahme = 2;
    public const int Daten_Uebernehmen = 2;
    public const int Datenblatt_Aktualisieren = 3;
    public const int Messung_Uebernehmen = 4;
}

/// <summary>Message ids of a sync message; negative ids are errors (shown red with the service's text).</summary>
public static class Endpunkt
{
    public const int Abweichung_Daten = 11;
    public const int Vorschub = 20;
    public const int Anlage_Aktualisiert = 21;
    public const int Anlage_Bereits_Vorhanden = 22;
    public const int Anlage_Neu_Erstellen = 23;
    public const int Datenblatt_Aktualisiert = 24;
    public const int Messung_Import_Erfolgreich = 25;
    public const int Mandantennummer_Fehlt = -1;
    public const int Anmeldung_Nicht_Moeglich = -2;
    public const int Interner_Fehler = -3;
    public const int Anlage_Ladefehler = -4;
    public const int Anlagenummer_Doppelt = -5;
    public const int Anlage_Speicherung_Fehler = -6;
    public const int Gis_Nicht_Auswaehlbar = -7;
    public const int Gis_Nicht_Gueltig = -8;
    public const int Datenblatt_Nicht_Aktualisiert = -9;
    public const int Datenblatt_Aktualisierung_Fehler = -10;
    public const int Messum_Import_nicht_Moeglich = -11;
}

/// <summary>Message levels as the Styria client names them.</summary>
public static class MessageTyp
{
    public const int Warning = 2;
    public const int Error = 3;
    public const int Message = 4;
}

/// <summary>Message levels as the Salzburg client names them.</summary>
public static class ESolritoState
{
    public const int NotifyInfo = 2;
    public const int NotifyWarn = 3;
    public const int NotifyError = 4;
}

/// <summary>Message levels as the OÖ client names them.</summary>
public interface ILoggerSolrito
{
    public static class MessType
    {
        public const int error = 2;
    }
}
