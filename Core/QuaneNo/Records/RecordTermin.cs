/*
 * Defines two appointment record types on RecTermin. RecordTermin adds nothing. RecordTerminAdr
 * adds a State column and keeps a reference to the person sub-record registered with it, so
 * callers reach the address through Person.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordTermin : RecTermin
    {
    }
    
    public class RecordTerminAdr : RecTermin
    {
        private string state;
        private RecPerson person;

        public RecPerson Person => person;

        public string State
        {
            get => state;
            set => state = SetPropValue("State", state, value, true);
        }

        /// <summary>
        /// The base registration runs first. If several RecPerson sub-records are registered,
        /// Person keeps the last one; it stays null if none is.
        /// </summary>
        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);
            if (subRec is RecPerson)
            {
                person = subRec as RecPerson;
            }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The column name goes through CheckPrefix before the comparison, and only "STATE" is
            // handled here; everything else goes to RecTermin.
            if (CheckPrefix(propName) == "STATE")
            {
                state = reader.ReadStringValue(index, null);
                return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }
}
