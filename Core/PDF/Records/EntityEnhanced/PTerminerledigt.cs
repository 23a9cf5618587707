/*
 * Completed-appointment record with an appointment-type sub-record that is created on first read
 * and registered under "TERMINTYP". TerminTypSortNr uses the type's sort number when it is
 * positive and falls back to Termintyp otherwise.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PTerminErledigt : ETerminerledigt, IEntityBase
{
    private ETermintypen? stermintyp;
    public short? TerminTypSortNr
    {
        get
        {
            if (STermintyp?.Sortnr > 0)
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
        // The setter is private, so outside code attaches a type only by registering it under
        // "TERMINTYP", which the override captures.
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
