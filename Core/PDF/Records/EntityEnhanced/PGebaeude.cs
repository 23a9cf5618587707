/*
 * Adds to EGebaeude an IsNew flag that is set to false before each refresh is passed on to the
 * base class.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class PGebaeude : EGebaeude, IEntityBase
    {
        private bool isNew;
        public bool IsNew { get { return isNew; } set { isNew = SetPropValue("isNew", isNew, value); } }

        public override bool Refresh(IDataTransaction trans)
        {
            IsNew = false;
            return base.Refresh(trans);
        }
    }
}
