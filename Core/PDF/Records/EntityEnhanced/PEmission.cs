/*
 * Adds a nullable Termintyp to RecordMessung, loaded from the TERMINTYP column and changed through
 * SetPropValue.
 */
using System.Data;
using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class PEmission : RecordMessung, IEntityBase
    {
        private int? termintyp;
        public int? Termintyp { get { return termintyp; } set { termintyp = SetPropValue(nameof(Termintyp), termintyp, value); } }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Only TERMINTYP is handled here; every other column goes to the base class.
            if(CheckPrefix(propName) == "TERMINTYP")
            {
                termintyp = reader.ReadIntValue(index);
                return true;
            }

            return base.LoadProperty(reader, propName, index);
        }
    }
}
