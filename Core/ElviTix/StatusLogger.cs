/*
 * Buffers log lines in memory and appends them to a file on save. The buffer is cleared only after
 * a successful write, so a failed save keeps the lines for the next attempt.
 */
namespace ElviTix
{
    public class StatusLogger
	{
		private List<string> logEvents = new List<string>();
        public void AddLogEvent(string logEvent)
        {
            logEvents.Add(logEvent);
        }
        public void SaveLogEventsToFile(string filePath)
        {
            try
            {
                File.AppendAllLines(filePath, logEvents);
                logEvents.Clear();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim Speichern der Logevents: " + ex.Message);
            }
        }
    }
}
