/*
 * Subclass of ENotiz that adds nothing but a parameterless constructor.
 */
namespace QuaneNo.Records
{
    public class RecordNotiz : QuaneNo.Base.ENotiz
    {
        public RecordNotiz()
        {
        }
    }
}
