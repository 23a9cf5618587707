/*
 * Holds one recorded exception: its message, stack trace, local capture time, severity and a
 * repeat counter that ErrorList raises when the same message arrives again. The parameterless
 * constructor and read/write properties let XmlSerializer write a list of these into the daily
 * summary file.
 */
namespace BraneRa
{
    [Serializable]
    public class DalnoNor
    {
        /// <summary>
        /// Counts repeats after the first occurrence, so 0 means seen once; ErrorList reports Cnt +
        /// 1.
        /// </summary>
        private int cnt;
        private string message;
        private string stackTrace;
        private DateTime zeit;

        // Constructor
        public DalnoNor(Exception e, MessageStatus stat)
        {
            zeit = DateTime.Now;
            message = e.Message;
            this.stackTrace = e.StackTrace;
            Status = stat;
        }

        public DalnoNor()
        { }

        // Properties (Getters and Setters)
        public string StackTrace
        {
            get { return stackTrace; }
            set { stackTrace = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public DateTime Zeit
        {
            get { return zeit; }
            set { zeit = value; }
        }

        public int Cnt
        {
            get { return cnt; }
            set { cnt = value; }
        }

        /// <summary>
        /// Get-only, so only the two-argument constructor sets it, and XmlSerializer leaves it out
        /// of the summary.
        /// </summary>
        public MessageStatus Status { get; }

        /// <summary>
        /// 0 = Information
        /// 1 = Warnung
        /// 2 = Fehler
        /// 3 = Kritischer Fehler
        /// </summary>
        public enum MessageStatus
        {
            /// <summary>
            /// The alias members below share these four values, so a check against Fehler also
            /// matches Error, Failure and the other aliases.
            /// </summary>
            Info = 0,
            Warnung = 1,
            Fehler = 2,
            KritischerFehler = 3,
            // Names the callers use for the same four levels.
            Notification = Info, Debug = Info,
            Warning = Warnung,
            Error = Fehler, ERROR = Fehler, error = Fehler, eError = Fehler, StsError = Fehler, Failure = Fehler, Danger = Fehler,
            Critical = KritischerFehler, CRITICAL = KritischerFehler, Fatal = KritischerFehler, ExitApplication = KritischerFehler,
            TASKSTOP = KritischerFehler, _999 = KritischerFehler
        };
    }
}
