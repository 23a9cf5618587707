/*
 * Subclass of EMobilechanges that adds nothing but a parameterless constructor.
 */
namespace QuaneNo.Records
{
    public class RecordMobileChanges : QuaneNo.Base.EMobilechanges
    {
        public RecordMobileChanges()
        {
        }
    }
}
