using SOLRITO.Engine.SolritoClients;
using System;
using System.Threading.Tasks;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;

namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>
    /// Connect-Methode von SOLRITO-Client-Library
    /// </summary>
    public interface IHcl
    {
        /// <summary>
        /// Debug-Mode für SOLRITO-Client-Library setzen 
        /// </summary>
        /// <param name="debugMode">Debug-Mode</param>
        void SetDebugMode(SolritoBase.DebugModeType debugMode);

        /// <summary>
        /// Methode zum Prüfen der wichtigsten Datensatz-Eigenschaften
        /// </summary>
        /// <param name="d">Zu prüfender Datensatz</param>
        /// <returns>True, wenn OK</returns>
        bool CheckRecord(RecordKessel d);
    }

    /// <summary>
    /// Per-connection client to a regional heating database. Call Connect first, because the other
    /// calls depend on the returned Zugangsdaten. Each method returns null when no response object
    /// is available, so callers must check for null as well as for success. Dispose the client when
    /// the work is done.
    /// </summary>
    public interface IHclGizmo : IHcl, IDisposable
    {
        /// <summary>
        /// Verbindung zum SOLRITO-Server aufbauen
        /// </summary>
        /// <param name="zugangsdaten">Zugangsdaten</param>
        /// <returns>Zugangsdaten (mit Token, Version etc.)</returns>
        Zugangsdaten? Connect(Zugangsdaten zugangsdaten);

        /// <summary>
        /// Searches for installations with the filter fields set in req. It returns null, not an
        /// empty result, when no response is available.
        /// </summary>
        Task<IAnlageResponse?> SolritoAnlageSuchenAsync(IAnlageRequest req);

        /// <summary>
        /// Saves the installation. The response may also carry the current stock of installations
        /// and the addresses.
        /// </summary>
        Task<IAnlageSpeichernResponse?> AnlageSpeichern(IAnlageType anlage);

        /// <summary>
        /// Looks up the data sheet by installation number together with the sweeping district. It
        /// returns null when no response is available.
        /// </summary>
        Task<IAnlageDatenblattResponse?> AnlageDatenblatt(string anlagennummer, string kehrgebiet);
        /// <summary>
        /// Saves a data sheet. The request carries the client data along with the sheet fields.
        /// </summary>
        Task<IAnlageDatenblattSpeichernResponse?> AnlageDatenblattSpeichern(IAnlageDatenblattSpeichernRequest req);

        /// <summary>
        /// Fetches installations changed since abDatum for the given municipality, postcode and
        /// street. blockNr selects one block of the result.
        /// </summary>
        Task<IUpdatesResponse?> Updates(DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse);
        /// <summary>
        /// Fetches the changes since abDatum through the service's nogis operation.
        /// </summary>
        Task<IUpdatesResponse?> NoGis(DateTime abDatum);

        /// <summary>
        /// Returns a single installation, or null when none is found or no response is available.
        /// </summary>
        Task<IAnlageType?> GetAnlage(string anlagennummer, string kehrgebietnr);

        /// <summary>
        /// Requests the exhaust measurement for an installation. The response carries a URL and a
        /// PDF field.
        /// </summary>
        Task<IAbgasmessungResponse?> Abgasmessung(IAbgasmessungRequest req);
    }
}
