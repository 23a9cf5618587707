namespace SOLRITO.Engine.SolritoClients
{
    /// <summary>
    /// SOLRITO-Synchronisations-Ergebnis, Client oder Server
    /// </summary>
    public enum SolritoSyncResult
    {
        /// <summary>
        /// Abbruch
        /// </summary>
        Cancel = 0,

        /// <summary>
        /// Ok
        /// </summary>
        Ok = 1,

        /// <summary>
        /// SOLRITO-Daten bleiben
        /// </summary>
        Solrito = 2,

        /// <summary>
        /// WINCHIM-Daten werden übernommen
        /// </summary>
        Winchim = 3,

        /// <summary>
        /// Nicht synchronisieren (Adressprüfung abgebrochen)
        /// </summary>
        NoSync = 4,

        /// <summary>
        /// GIS-Adresse übernehmen und Adresse ändern
        /// </summary>
        ChangeAdress = 5,

        /// <summary>
        /// GIS-Adresse übernehmen, Winchim-Daten als geändert markieren
        /// </summary>
        SetDataChanged = 6,

        /// <summary>
        /// Noch keine Auswahl
        /// </summary>
        None = 7,

        /// <summary>
        /// Nutzungseinheit ausgewählt
        /// </summary>
        SelectNutz = 8,

        /// <summary>
        /// Keine Nutzungseinheit ausgewählt
        /// </summary>
        NoNutzungSelected = 9,

        /// <summary>
        /// Datensatz nicht speichern
        /// </summary>
        NoSave = 10,

        /// <summary>
        /// Fehler
        /// </summary>
        Error = 11
    }
}
