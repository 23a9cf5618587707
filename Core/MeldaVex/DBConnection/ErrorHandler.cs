/*
 * Collects database exceptions as DbError entries and builds readable text for each. WriteError
 * remembers the exception as the latest one and appends an entry. The DbError constructor at once
 * asks WcErrors.MakeErrorMessage for its text, and that call also fills Table when a record is
 * given. GetErrorStack joins all entries, one per line, in the order they were written.
 */
namespace MeldaVex.DBConnection
{
    public class DbErrorHandler
    {
        public List<DbError> Errors { get; } = [];

        private Exception? lastException;

        public Exception? LastException
        {
            get { return lastException; }
        }
        public void WriteError(Exception exception)
        {
            this.lastException = exception;
            this.Errors.Add(new DbError(exception, null));
        }
        public void WriteError(Exception exception, IRecBase record)
        {
            this.lastException = exception;
            this.Errors.Add(new DbError(exception, record));
        }
        public string? GetErrorStack()
        {
            System.Text.StringBuilder sb = new();
            foreach (DbError err in Errors)
            {
                sb.AppendLine(err.ToString());
            }
            return sb.ToString();
        }
    }

    public class DbError
    {
        private readonly string message;
        public DbError(Exception exception, IRecBase? record)
        {
            Exception = exception;
            Record = record;
            // Computed once at construction. MakeErrorMessage sets Table as a side effect, so
            // Table is already filled when ToString runs.
            message = WcErrors.MakeErrorMessage(this);
        }

        public Exception Exception { get; }
        public IRecBase? Record { get; }

        public string? Table { get; set; }

        public override string ToString()
        {
            return Table + ":" + message;
        }
    }

    public static class WcErrors
    {
        public static string MakeErrorMessage(DbError dbError)
        {
            if (dbError.Record != null)
            {
                dbError.Table = dbError.Record?.Table?.Tablename;
                int wcPos = dbError.Exception.Message.IndexOf("WCCONSTR_", StringComparison.InvariantCultureIgnoreCase);
                // A match at index 0 is not used. The name is the text after the 9-character
                // prefix up to the next space: "bad WCCONSTR_ABC here" yields "ABC", and the
                // record turns that name into the message.
                if (wcPos > 0)
                {
                    // If no space follows the name, the name runs to the end of the message.
                    int endPos = dbError.Exception.Message.IndexOf(" ", wcPos, StringComparison.InvariantCultureIgnoreCase);
                    if (endPos < 0)
                    {
                        endPos = dbError.Exception.Message.Length;
                    }
                    return dbError.Record.HandleEntityError(dbError.Exception.Message.Substring(wcPos + 9, endPos - wcPos - 9), dbError.Exception);
                }
            }
            // Without a record, or without a usable constraint name, the raw exception message is
            // kept.
            return dbError.Exception.Message;
        }
    }
}
