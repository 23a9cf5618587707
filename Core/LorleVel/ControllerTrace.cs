using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace LorleVel
{
    /// <summary>
    /// Diagnose-Trace gegen Endlos-Rekursionen im Generatorbetrieb (siehe TRACE_Vorgehen.md).
    ///
    /// Standardmaessig aus. Zum Einschalten wird ein Marker-File im Verzeichnis <c>dataPath</c>
    /// angelegt; Inhalt und Uhrzeit des Files sind dabei bedeutungslos. Beim ersten Aufruf von
    /// Prepare wird <see cref="enabled"/> entschieden und die Trace-Datei neu angelegt; das
    /// Marker-File bleibt liegen.
    ///
    /// Zeitabstaende zwischen eingabe-getriebenen Aufrufen spiegeln die Nutzungs-Latenz; fuer
    /// Iterationsgeschwindigkeiten sind die Zeitstempel der inneren Iterationen entscheidend.
    /// Die Zeitquelle liefert System.DateTime.Now (fuer das Monotonie-Urteil kommt es nur auf die
    /// Folge der Tick-Werte, nicht auf Driften/Auflösung an).
    /// </summary>
    public static class ControllerTrace
    {
        public const string TraceFileName = "controller-trace.log";

        /// <summary>
        /// Existenz dieses Files im Verzeichnis dataPath schaltet beim Prepare (App-Start) den Trace ein.
        /// </summary>
        public const string MarkerFileName = "TRACE.on";

        private static readonly object gate = new object();
        private static string traceFile;
        /// <summary>
        /// null means undecided. Prepare sets it once to true or false, and Write treats both
        /// undecided and false as off.
        /// </summary>
        private static bool? enabled;
        private static long sequence;

        public static bool IsEnabled { get { return enabled == true; } }

        /// <summary>
        /// Prueft, ob das Marker-File vorhanden ist, und richtet die Trace-Datei
        /// ein. Der Controller ruft dies vor jedem Trace-Eintrag auf. Echte Trace-Aufrufe
        /// pruefen lediglich dies Flag.
        /// </summary>
        public static void Prepare(string dataPath)
        {
            // An empty path leaves the state undecided, so a later call with a valid path can
            // still turn the trace on.
            if (enabled != null || String.IsNullOrEmpty(dataPath))
                return;
            lock (gate)
            {
                if (enabled != null)
                    return;
                try
                {
                    // Existenz des Markers ist alleiniger Schalter: vorhanden = Trace an, sonst aus.
                    if (!File.Exists(Path.Combine(dataPath, MarkerFileName)))
                    {
                        enabled = false;
                        return;
                    }
                    // Trace je Run neu: Marker-File bleibt liegen.
                    traceFile = Path.Combine(dataPath, TraceFileName);
                    // The existing trace file is emptied on every run.
                    File.WriteAllText(traceFile, String.Empty, Encoding.UTF8);
                    enabled = true;
                }
                catch (Exception)
                {
                    // Any I/O error switches the trace off for good, and it is not checked again.
                    enabled = false;
                }
            }
        }

        /// <summary>
        /// Eine Zeile pro Aufruf. Ungueltige Logik-Schluesse (zu wenig Argumente,
        /// unbekanntes Flag) gehoeren vorher per DBC ausgeschlossen, nicht hierher.
        /// </summary>
        public static void Write(string kind, string call, params object[] args)
        {
            if (!enabled.GetValueOrDefault())
                return;
            try
            {
                StringBuilder line = new StringBuilder();
                // The sequence number and the file append stay under one lock, so line numbers in
                // the file are in order with no gaps or repeats from concurrent writers.
                lock (gate)
                {
                    line.Append(++sequence).Append('\t');
                    line.Append(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append('\t');
                    line.Append(kind).Append('\t').Append(call).Append('\t');
                    if (args != null)
                        for (int i = 0; i < args.Length; i++)
                        {
                            if (i > 0)
                                line.Append(", ");
                            line.Append(Describe(args[i]));
                        }
                    // The file is opened and closed on every line; this is slow, but no handle
                    // stays open.
                    File.AppendAllText(traceFile, line.Append(Environment.NewLine).ToString(), Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // Trace darf die Applikation nie stoeren.
            }
        }

        /// <summary>
        /// Produces a short, culture-independent text for one argument and never throws; failures
        /// give "?".
        /// </summary>
        private static string Describe(object value)
        {
            try
            {
                if (value == null) return "null";
                if (value is bool) return (bool)value ? "true" : "false";
                if (value is string s) return "\"" + s + "\"";
                if (value is int i) return i.ToString(CultureInfo.InvariantCulture);
                if (value is short sh) return sh.ToString(CultureInfo.InvariantCulture);
                if (value is long l) return l.ToString(CultureInfo.InvariantCulture);
                // Only the date is written; the time of day is dropped.
                if (value is DateTime d) return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Selectable objects are shown by their key, checked before the general Id lookup.
                if (value is ISelectable op) return value.GetType().Name + "(" + op.GetKey() + ")";
                Type t = value.GetType();
                if (t.IsEnum) return t.Name + "." + value;
                // Possesiv-/Kind-Referenzen (PossessivForeigner etc.): ID reicht zur Zuordnung.
                var idProp = t.GetProperty("Id") ?? t.GetProperty("ID");
                if (idProp != null) return t.Name + "(" + idProp.GetValue(value, null) + ")";
                return t.Name;
            }
            catch (Exception)
            {
                return "?";
            }
        }
    }
}
