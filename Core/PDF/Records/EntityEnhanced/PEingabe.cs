/*
 * Uses Wert as the text form of an EEingabe record.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class PEingabe : EEingabe, IEntityBase
    {
        public override string ToString()
        {
            return Wert;
        }
    }
}
