/*
 * Extends RecordKessel with an IsNew flag that is cleared before each refresh. Its DoAfterPost
 * always reports success without calling the base implementation.
 */
using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class PFeuerstaette : RecordKessel, IEntityBase
    {
        private bool isNew;
        public bool IsNew { get { return isNew; } set { isNew = SetPropValue("isNew", isNew, value); } }

        public override bool Refresh(IDataTransaction trans)
        {
            IsNew = false;
            return base.Refresh(trans);
        }

        public override bool DoAfterPost(IWorkingDataTransaction trans)
        {

            return true;

        }

    }
}
