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
        Winchim = 3
    }
}
