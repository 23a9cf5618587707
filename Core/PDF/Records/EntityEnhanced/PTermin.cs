/*
 * Appointment record with a lazily created appointment-type sub-record, registered under
 * "TERMINTYP". TerminTypSortNr prefers that type's sort number over the raw Termintyp value.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PTermin : ETermin, IEntityBase
{
    private ETermintypen? stermintyp;
    public short? TerminTypSortNr
    {
        get
        {
            // Example: a type with Sortnr 4 gives 4, while Sortnr 0, negative or null gives
            // Termintyp. Reading STermintyp here creates and registers an empty type when none is
            // attached.
            if (STermintyp?.Sortnr>0)
                return STermintyp.Sortnr;
            else
                return Termintyp;
        }
    }
    public ETermintypen STermintyp
    {
        get
        {
            if (stermintyp != null) return stermintyp;
            stermintyp = new();
            RegisterSubRecord("TERMINTYP", stermintyp);
            return stermintyp;
        }
        private set
        {
            stermintyp = value;
        }
    }
    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        if ((subRec is ETermintypen) && name.Equals("TERMINTYP")) stermintyp = (ETermintypen)subRec;
    }

    bool IEntityBase.IsSelected
    {
        get
        {
            return base.IsSelected;
        }
        set
        {
            base.IsSelected = value;
        }
    }
}
