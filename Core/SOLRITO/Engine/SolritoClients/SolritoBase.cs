/*
 * Base class for sync clients that send boiler and measurement records to a remote service or, in
 * SolritoCsv, to a file. A client is built with an ISolritoStamm and a flag. ConnectToWebService
 * records its SyncModus. SyncKesselAsync then runs once per boiler, and FinishSync closes the run;
 * subclasses supply these. Progress goes to one registered observer: each NotifyStateChange
 * overload overwrites fields of a single shared SolritoSyncState object and then calls the
 * observer, which reads that object back through GetState.
 */
using SOLRITO.Engine.SolritoHandler;
using SOLRITO.Engine.SolritoInterfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using MeldaVex.DBConnection;
using RecordKessel = QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel;
using RecordMessung = QuaneNo.Records.Anlage.EntityEnhanced.RecordMessung;

namespace SOLRITO.Engine.SolritoClients
{
    /// <remarks>
    /// Diese Basisklasse bzw die Subklassen arbeiten im Modus NurKessel und NurMessung. Für den Modus Merged gibt es einen
    /// eigene Klasse.
    /// </remarks>
    public abstract class SolritoBase : IPublisher, IDisposable
    {
        /// <summary>
        /// Only stored here and exposed to subclasses through Spielwiese; nothing in this class
        /// branches on it.
        /// </summary>
        private readonly bool spielwiese;

        public enum DebugModeType
        {
            NoDebug = 0,
            Debug = 1,
            ReadOnly = 2,
            SolritoReadOnly = 3,
            // the clients and the window name "no debugging" Off and Normal
            Off = NoDebug,
            Normal = NoDebug,
        }

        /// <summary>
        /// Changed only through SetDebug, which subclasses may override to react to the new mode.
        /// </summary>
        private DebugModeType debugMode = DebugModeType.NoDebug;

        protected bool Spielwiese => spielwiese;

        public DebugModeType DebugMode => debugMode;

        public virtual void SetDebug(DebugModeType debugmode)
        {
            debugMode = debugmode;
        }

        private readonly ISolritoStamm solritoStamm;

        internal ISolritoStamm SolritoStamm => solritoStamm;


        public enum SyncModus
        {
            NurKessel,
            NurMessung,
            Beides,
            Aenderungen,
            // the window's and the CSV clients' names
            Kessel = NurKessel,
            Messungen = NurMessung,
            Both = Beides,
            Changes = Aenderungen
        }

        public static class Constants
        {
            /// <summary>Regions whose data go out as a CSV file (DbInfo.Land of the firm).</summary>
            public enum ESolritoLand
            {
                Italien = 0,
                BgldObligo = 6,
            }
        }

        /// <summary>
        /// Holds one observer; registering another replaces it rather than adding to it.
        /// </summary>
        private IObserver observer;
        /// <summary>
        /// Private and only ever set to true by FinishProcessing, so once a run stops, this
        /// instance has no way back to false.
        /// </summary>
        private bool stopProcessing;
        /// <summary>
        /// Stays at its default, NurKessel, until ConnectToWebService runs, so subclasses that
        /// override that method must call the base version for SyncMode to be right.
        /// </summary>
        private SyncModus syncMode;


        // ReSharper disable once UseObjectOrCollectionInitializer
        private readonly SolritoSyncState solritoSycState = new SolritoSyncState();

        internal SolritoBase(ISolritoStamm hdbstamm, bool spielwiese)
        {
            solritoStamm = hdbstamm;
            this.spielwiese = spielwiese;
        }

        /// <summary>
        /// Returns the Ok field, which starts as SolritoSyncResult.Ok; nothing in this class
        /// changes it.
        /// </summary>
        public SolritoSyncResult SolritoSyncResult => solritoSycState.Ok;

        protected SolritoSyncState SolritoSyncState => solritoSycState;

        public void RegisterObserver(IObserver obsrv)
        {
            observer = obsrv;
        }

        public void RemoveObserver(IObserver obsrv)
        {
            // Compares by reference, so removing a different observer leaves the current one
            // registered.
            if (observer == obsrv)
            {
                observer = null;
            }
        }

        public object GetState()
        {
            // Returns the same mutable instance each time, and it is overwritten on the next
            // notification, so an observer that keeps values must copy them.
            return solritoSycState;
        }

        // ******************* Kessel NurKessel (d: the boiler or, for a measurement, the measurement)
        protected void NotifyStateChange(int ebene, int messId, string message, string solritoMessage = null,
            IRecBase d = null, IAnlageSpeichernResponse response = null)
        {
            SolritoSyncState.SyncEbene = ebene;
            SolritoSyncState.MessId = messId;
            SolritoSyncState.Message = message;
            SolritoSyncState.SolritoMessage = solritoMessage;
            // For a measurement the boiler comes from its OwnerRecord; any other record type
            // leaves both Kessel and Messung null. This overload sets Response but leaves
            // SolritoDetails at whatever the previous call wrote.
            SolritoSyncState.Kessel = d as RecordKessel ?? (d as RecordMessung)?.OwnerRecord as RecordKessel;
            SolritoSyncState.Messung = d as RecordMessung;
            SolritoSyncState.Response = response;
            observer?.NotifyStateChange(this);
        }

        // ******************* Kessel Modus Beides
        protected void NotifyStateChange(int ebene, int messId, string message, string solritoMessage, string solritoDetails)
        {
            SolritoSyncState.SyncEbene = ebene;
            SolritoSyncState.MessId = messId;
            SolritoSyncState.Message = message;
            SolritoSyncState.SolritoMessage = solritoMessage;
            SolritoSyncState.SolritoDetails = solritoDetails;
            // Clearing both records stops an observer from showing a boiler or measurement left
            // over from an earlier notification.
            SolritoSyncState.Kessel = null;
            SolritoSyncState.Messung = null;
            observer?.NotifyStateChange(this);
        }

        // ******************* Kessel Modus NurMessung oder Normal
        protected void NotifyStateChange(int ebene, int messId, string message, string solritoMessage,
            string solritoDetails, RecordKessel d)
        {
            solritoSycState.SyncEbene = ebene;
            solritoSycState.MessId = messId;
            solritoSycState.Message = message;
            solritoSycState.SolritoMessage = solritoMessage;
            solritoSycState.SolritoDetails = solritoDetails;
            solritoSycState.Kessel = d;
            solritoSycState.Messung = null;
            observer?.NotifyStateChange(this);
        }

        // ******************* Messungen
        protected void NotifyStateChange(int ebene, int messId, string message, string solritoMessage,
            string solritoDetails, RecordMessung d)
        {
            solritoSycState.SyncEbene = ebene;
            solritoSycState.MessId = messId;
            solritoSycState.Message = message;
            solritoSycState.SolritoMessage = solritoMessage;
            solritoSycState.SolritoDetails = solritoDetails;
            // d must not be null. Kessel becomes null when the owner record is not a
            // RecordKessel.
            solritoSycState.Kessel = d.OwnerRecord as RecordKessel;
            solritoSycState.Messung = d;
            observer?.NotifyStateChange(this);
        }

        public class AnlageSearchEventArgs : EventArgs
        {
            public AnlageSearchEventArgs(string anlagenNr)
            {
                AnlageNr = anlagenNr;
            }

            public string AnlageNr { get; private set; }

            public EFeuerstaette Kessel { get; set; }

            public bool Success { get; set; }
        }

        public delegate void AnlageSearchEventHandler(object sender, AnlageSearchEventArgs e);

        public event AnlageSearchEventHandler SearchAnlage;

        protected virtual void OnSearchAnlage(AnlageSearchEventArgs e)
        {
            // Handlers can fill Kessel and Success on e, and the caller reads them after Invoke
            // returns; with no handler they keep their defaults, Success false.
            SearchAnlage?.Invoke(this, e);
        }

        // Implementing IDisposable.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called with false from the finalizer, so overrides should touch managed objects such as
        /// writers only when disposing is true.
        /// </summary>
        protected abstract void Dispose(bool disposing);

        // Use C# destructor syntax for finalization code.
        ~SolritoBase()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        public bool StopProcessing => stopProcessing;

        protected SyncModus SyncMode => syncMode;

        protected void FinishProcessing()
        {
            stopProcessing = true;
        }

        // *********************************************** Verbindungen
        public virtual bool ConnectToWebService(Zugangsdaten zugangsdaten, SyncModus syncMode)
        {
            // Only records the mode and reports success; subclasses open their real connection
            // after calling this.
            this.syncMode = syncMode;
            return true;
        }

        public virtual Task<IAnlageType> GetAnlage(string anlagennummer, string kehrgebiet)
        {
            // Returns a null task reference, not a completed task, unless a subclass overrides it.
            return null;
        }

        public virtual bool WriteToWinchim(SolritoChanges change)
        {
            return false;
        }

        public abstract Task<bool> GetAnlageDatenblatt(SolritoChanges change);

        // ******************** Übertragung Kessel NurKessel NurMessung
        public abstract Task<bool> SyncKesselAsync(RecordKessel d);

        public abstract void FinishSync();

        public abstract Task<List<SolritoChanges>> GetChanges(bool checkGis, DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse);


        // **********************************************
        // Helfer 
        protected void WriteErrorMessageToRecord(RecordKessel rk, string error)
        {
            // Only changes the in-memory record; saving it is left to the caller.
            rk.Hdbstatus = "2";
            rk.Hdberrmess = error;
        }
    }

    /// <summary>
    /// Plain mutable fields shared with observers. Ok starts as SolritoSyncResult.Ok, and CurrentPos
    /// and GisAdress are never set in the base class.
    /// </summary>
    public class SolritoSyncState
    {
        public int SyncEbene;
        public int MessId;
        public int CurrentPos;
        public RecordKessel Kessel;
        public string Message;
        public string SolritoMessage;
        public string SolritoDetails;
        public RecordMessung Messung;
        public object Response;
        public IStandortType GisAdress;
        public SolritoSyncResult Ok;

        public SolritoSyncState()
        {
            Ok = SolritoSyncResult.Ok;
        }
    }
}
