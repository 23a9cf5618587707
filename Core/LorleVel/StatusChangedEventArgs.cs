/*
 * Carries one status message: id, text, client and application name, time, an optional exception
 * and progress counters. StatusEventHandler completes the message before handing it to its
 * listeners.
 */
using System;

namespace LorleVel
{
    [Serializable]
    public class StatusChangedEventArgs : EventArgs
    {

        #region Constructors

        /// <summary>
        /// The type starts as None here and, None being the enum's zero value, in the other
        /// constructors too, so SetDefaults can choose it.
        /// </summary>
        public StatusChangedEventArgs()
        {
            MessageTyp = StatusMessageTyp.None;
        }

        // constructor 1
        public StatusChangedEventArgs(int messId, string message, 
                                             string clientName, string appName, 
                                             DateTime uhrzeit)
        {
            // Uhrzeit comes from the caller here, while the other parameterised constructors stamp
            // DateTime.Now. A null appName or clientName is filled in later by
            // StatusEventHandler.SetDefaults.
            this.MessId = messId;
            this.Message = message;
            this.ClientName = clientName;
            this.Uhrzeit = uhrzeit;
            this.AppName = appName;
            this.Exception = null;

        }

        // constructor 2
        public StatusChangedEventArgs(int messId, string message, 
                                             string clientName,string appName)
        {
            this.MessId=messId;
            this.Message = message;
            this.ClientName = clientName;
            this.Uhrzeit = DateTime.Now;
            this.AppName = appName;
            this.Exception = null;

        }

        // constructor 3
        public StatusChangedEventArgs(int messId, string message, string clientName)
        {
            this.MessId=messId;
            this.Message = message;
            this.ClientName = clientName;
            this.Uhrzeit = DateTime.Now;
            // Because AppName is fixed to "Service", SetDefaults will not replace it with the
            // configured application name.
            this.AppName = "Service";
            this.Exception = null;

        }

        public StatusChangedEventArgs(int messId, string message, string clientName,
                                             Exception exception)
        {
            this.MessId=messId;
            this.Message = message;
            this.ClientName = clientName;
            this.Uhrzeit = DateTime.Now;
            this.AppName = "Service";
            // This is the only constructor that sets Exception. The property has no setter, so
            // every other instance keeps null.
            this.Exception = exception;

        }

        public StatusChangedEventArgs(int messId, string message)
        {
            this.MessId=messId;
            this.Message = message;
            // Both names are fixed here, so messages built this way keep "PC" and "Service" even
            // after SetDefaults runs.
            this.ClientName = "PC";
            this.Uhrzeit = DateTime.Now;
            this.AppName = "Service";
            this.Exception = null;

        }
        #endregion

        public StatusMessageTyp MessageTyp { get; set; }
        public int MessId { get; set; }
        public string WorkFlowKey { get; set; }
        public string Message { get; set; }
        public string ZusatzInfo { get; set; }
        public string ClientName { get; set; }
        public string MobileClients { get; set; }
        public string AppName { get; set; }
        /// <summary>
        /// Uhrzeit is nullable so SetDefaults can tell an unset time from a set one; of the
        /// constructors, only the parameterless one leaves it null.
        /// </summary>
        public DateTime? Uhrzeit { get; set; }
        public Exception Exception { get; }

        /// <summary>
        /// Gesamtzahl der Datensätze, die für diesen Vorgang abgearbeitet werden
        /// </summary>
        public int MaxCnt { get; set; }
        /// <summary>
        /// aktuell abzuarbeitende Datensatz, der für diesen Vorgang abgearbeitet wird
        /// </summary>
        public int CurrCnt { get; set; }
    }


}
