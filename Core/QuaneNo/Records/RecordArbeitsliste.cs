namespace QuaneNo.Records
{
    /// <summary>A row of the work list: an object of the list with its person and phone numbers.</summary>
    public class RecordArbeitsliste : RecordListe
    {
    }
}
