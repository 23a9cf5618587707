/*
 * Subclass of RecordListe that adds nothing but an empty parameterless constructor.
 */
namespace QuaneNo.Records
{
    public class RecordSuche : RecordListe
    {
        public RecordSuche()
        {

        }
    }
}
