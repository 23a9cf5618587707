/*
 * Subclass of EMangelinhalt that adds nothing but a parameterless constructor.
 */
namespace QuaneNo.Records
{
    public class RecordMangelInhalt : QuaneNo.Base.EMangelinhalt
    {
        public RecordMangelInhalt()
        {
        }
    }
}
