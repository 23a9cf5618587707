namespace MeldaVex.DBConnection
{
    /// <summary>
    /// A pair of values, such as a table name and one of its key columns.
    /// </summary>
    public class TwoObjects
    {
        public object First { get; set; }
        public object Second { get; set; }
    }
}
