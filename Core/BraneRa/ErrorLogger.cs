/*
 * Appends timestamped lines to a per-day text log and writes a per-day XML summary of DalnoNor
 * entries, both in one log directory. That directory is the one given to SetLogDirectory or, if
 * none is set, the Logs folder under the folder name passed to StartCrashReporter. It is resolved
 * and created on each write, so a later call takes effect on the next write. One fileLock
 * serializes every file write and the rotation, and the write and rotate methods catch all
 * exceptions, so logging does not throw into the caller.
 */
using System.Globalization;
using System.Xml.Serialization;

namespace BraneRa
{
	
	public static class ErrorLogger
	{
        private static string _folder = "";
        private static readonly object fileLock = new object();
        public static void StartCrashReporter(string appIdentifier)
        {
            _folder = appIdentifier;
        }

        private static string? _logDirectory;

        private const string KO_LOG_PREFIX = "Log_";
        private const string KO_LOG_EXT = ".txt";
        private const string KO_SUMMARY_PREFIX = "Entries_";
        private const string KO_SUMMARY_EXT = ".xml";

        public static void SetLogDirectory(string path)
        {
            // A null or empty path clears the override, so later writes go back to the default
            // directory.
            lock (fileLock) { _logDirectory = string.IsNullOrEmpty(path) ? null : path; }
        }
        
        public static List<string> RotateLogFiles(string prefix)
        {
            var rotated = new List<string>();
            try
            {
                if (string.IsNullOrEmpty(prefix)) return rotated;
                lock (fileLock)
                {
                    var dir = GetLogDirectory();
                    // Taken once, so every file moved in this pass shares the same stamp.
                    var stamp = DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
                    foreach (var pattern in new[] { KO_LOG_PREFIX + "*" + KO_LOG_EXT, KO_SUMMARY_PREFIX + "*" + KO_SUMMARY_EXT })
                    {
                        foreach (var file in Directory.GetFiles(dir, pattern))
                        {
                            var fi = new FileInfo(file);
                            // Empty files are deleted instead of being renamed.
                            if (fi.Length == 0)
                            {
                                fi.Delete();  // leer → kein Praefix noetig
                                continue;
                            }
                            var newName = Path.Combine(dir, prefix + "_" + stamp + "_" + fi.Name);
                            int n = 1;
                            // If the name is taken, a counter goes after the stamp
                            // (prefix_stamp_1_Log_..., then _2_) until a free name is found.
                            while (File.Exists(newName))
                                newName = Path.Combine(dir, prefix + "_" + stamp + "_" + n++ + "_" + fi.Name);
                            fi.MoveTo(newName);
                        }
                    }
                    // Collects every file in the directory that carries this prefix, including
                    // those rotated in earlier runs, not only the ones moved now.
                    rotated.AddRange(Directory.GetFiles(dir, prefix + "_*_" + KO_LOG_PREFIX + "*" + KO_LOG_EXT));
                    rotated.AddRange(Directory.GetFiles(dir, prefix + "_*_" + KO_SUMMARY_PREFIX + "*" + KO_SUMMARY_EXT));
                }
            }
            catch { }
            return rotated;
        }

        public static void SetUserId(string userId)
        {
        }

        public static void ShowError(Exception ex, bool sendReport = true, Dictionary<string, string>? reportParams = null)
        {
            try { WriteToFile(ex.ToString()); } catch { }
        }
        public static void WriteRepeat(string message, int occurrence)
        {
            try
            {
                // Only the first line of the message is logged, so "Timeout\r\nat X" at occurrence
                // 6 gives "Wiederholung #6: Timeout".
                var first = (message ?? "").Split('\n')[0].TrimEnd('\r');
                WriteToFile("Wiederholung #" + occurrence + ": " + first);
            }
            catch { }
        }

        public static void WriteSummary(List<DalnoNor> errorList)
        {
            try
            {
                lock (fileLock)
                {
                    // StreamWriter without append overwrites the day's summary, so a second save
                    // on the same day replaces the first.
                    using var sw = new StreamWriter(GetLogFilePath(KO_SUMMARY_PREFIX, KO_SUMMARY_EXT));
                    var serializer = new XmlSerializer(errorList.GetType());
                    serializer.Serialize(sw, errorList);
                }
            }
            catch { }
        }

        private static bool UseAppCenter()
        {
            return UnitSdkHelper.UseMicrosoftAppCenter();
        }

        private static void WriteToFile(string message)
        {
            try
            {
                lock (fileLock)
                {
                    // AppendText creates the day's log file if needed and adds to its end.
                    using var sw = File.AppendText(GetLogFilePath(KO_LOG_PREFIX, KO_LOG_EXT));
                    sw.WriteLine(DateTime.Now.ToString("yyyy.MM.dd.HH.mm.ss.fff", CultureInfo.InvariantCulture) + " " + message);
                }
            }
            catch { }
        }

        private static string GetLogDirectory()
        {
            var dir = _logDirectory ?? UnitSdkHelper.GetErrorDirectory(_folder).FullName;
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            return dir;
        }

        private static string GetLogFilePath(string prefix, string extension)
        {
            var dir = GetLogDirectory();
            // Builds the name from the current culture's short date with dots and slashes turned
            // into underscores, so under de-DE (set by RegisterCoding) the log is named
            // Log_dd_MM_yyyy.txt.
            return Path.Combine(dir, prefix + DateTime.Now.Date.ToShortDateString().Replace('.', '_').Replace('/', '_') + extension);
        }
    }
}
