namespace BraneRa
{
    public class ErrorList
    {
        private static object exceptionLock = new object();
        private readonly List<DalnoNor> errorList;

        public static ErrorList Instance => SingletonProvider<ErrorList>.Instance;

        public ErrorList()
        {
            errorList = new List<DalnoNor>();
        }

        /// <summary>
        /// Entries are matched by exception message only, so different exception types with the
        /// same text are counted together.
        /// </summary>
        public void Add(Exception e, DalnoNor.MessageStatus status = DalnoNor.MessageStatus.Fehler, Dictionary<string, string> reportparams = null)
        {
            lock (exceptionLock)
            {
                // Check if the same error message already exists
                var existingError = errorList.FirstOrDefault(p => p.Message.Equals(e.Message));
                var report = false;

                if (status == DalnoNor.MessageStatus.Fehler || status == DalnoNor.MessageStatus.KritischerFehler)
                {
                    report = true;
                }

                if (existingError != null)
                {
                    // Increment the count for the existing error
                    existingError.Cnt++;
                    // Cnt counts repeats, so the occurrence number is Cnt + 1: the second time an
                    // error is seen, Cnt is 1 and occurrence is 2.
                    int occurrence = existingError.Cnt + 1;

                    // Log the first 5 occurrences, afterwards only at 10, 20, 50, 100, 200, 500, … to limit growth.
                    if (ShouldLogRepeat(occurrence))
                    {
                        ErrorLogger.WriteRepeat(e.Message, occurrence);
                    }

                    return; // Do not add a duplicate entry
                }

                // Only print or write the error if it's a new entry — with crash report
                ErrorLogger.ShowError(e, report, reportparams);
                errorList.Add(new DalnoNor(e, status));
            }
        }

        // Up to 5, then 1, 2 or 5 times a power of 10: 10, 20, 50, 100, 200, 500, 1000, …
        private static bool ShouldLogRepeat(int occurrence)
        {
            if (occurrence <= 5) return true;
            var n = occurrence;
            while (n % 10 == 0) n /= 10;
            return n == 1 || n == 2 || n == 5;
        }

        /// <summary>
        /// Reading the errors also empties the list, so a second call returns "" until new errors
        /// arrive.
        /// </summary>
        public string GetErrorsAsString()
        {
            lock (exceptionLock)
            {
                string returnString = "";
                foreach (DalnoNor message in errorList)
                {
                    returnString += (message.Cnt + 1) + " Fehler des Typs: " + message.Message + "\n";
                }
                errorList.Clear();
                return returnString;
            }
        }

        /// <summary>
        /// Saves the first 50 errors to a file.
        /// </summary>
        public void SaveToFile()
        {
            try
            {
                lock (exceptionLock)
                {
                    if (errorList.Count > 0)
                    {
                        if (errorList.Count > 50)
                        {
                            // Only the 50 oldest entries are kept, since new entries are appended
                            // at the end.
                            errorList.RemoveRange(50, errorList.Count - 50);
                        }
                        ErrorLogger.WriteSummary(errorList);
                        // The list is cleared even if WriteSummary failed, because that method
                        // swallows its own errors.
                        errorList.Clear();
                    }
                }
            }
            catch { }
        }
    }
}
