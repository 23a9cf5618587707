using SOLRITO.Engine.SolritoInterfaces;
using System.Collections.Generic;
using System.Diagnostics;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage;
using CalcHandler = QuaneNo.Records.Anlage.CalcHandler;
using RalbeDor;
using MeldaVex.DBConnection;

namespace SOLRITO.Engine
{
    /// <summary>
    /// Interface für das SOLRITO-Stammdaten-Modul
    /// </summary>
    public interface ISolritoStamm : IDataModul
    {
        /// <summary>
        /// Debug-Pfad
        /// </summary>
        string DebugPath { get; }

        /// <summary>
        /// Methode zum Holen der Zugangsdaten einzelner Gesellschaften
        /// </summary>
        /// <param name="firma"></param>
        /// <returns></returns>
        Zugangsdaten? GetZugangsdaten(short firma);

        /// <summary>
        /// Liste der möglichen Firmen, bei denen eine SOLRITO-Schnittstelle konfiguriert werden kann
        /// </summary>
        List<short> GetFirmenliste { get; }

        /// <summary>
        /// Version des SOLRITO-Stamm-Moduls
        /// </summary>
        string Version { get; set; }

        /// <summary>
        /// Liste der Messgeräte
        /// </summary>
        RecordList<EMessgeraet> Messgeraete { get; }

        /// <summary>
        /// Liste der Gemeinden
        /// </summary>
        RecordList<EGemeinde> Gemeinden { get; }

        /// <summary>
        /// Liste der Straßen
        /// </summary>
        RecordList<EAdresse> Strassen { get; }

        /// <summary>
        /// Methode zum Holen der Messgeräte-Nr. aus den Stammdaten
        /// </summary>
        /// <param name="messgeraetId">Schlüssel des Messgeräts</param>
        /// <returns>Nr des Messgeräts</returns>
        string GetMessgeraetNr(int? messgeraetId);

        /// <summary>
        /// Methode zum Holen des Messgeräte-Namens aus den Stammdaten
        /// </summary>
        /// <param name="messgeraetId">Schlüssel des Messgeräts</param>
        /// <returns>Name des Messgeräts</returns>
        string GetMessgeraetName(int? messgeraetId);

        /// <summary>
        /// Methode zum Holen des Messgeräte-Zwecks aus den Stammdaten
        /// </summary>
        /// <param name="messgeraetId">Schlüssel des Messgeräts</param>
        /// <returns>Zweck des Messgeräts</returns>
        string GetMessgeraetZweck(int? messgeraetId);

        /// <summary>
        /// Methode zum Holen der Koeffizienten der Verbindungsfunktion in Abhängigkeit des Brennstoffs
        /// </summary>
        /// <param name="brennstoffkennung"></param>
        /// <returns></returns>
        CalcHandler.BrennstoffKoeffizienten GetBrennstoffKoeffizenten(string brennstoffkennung);
    }
}
