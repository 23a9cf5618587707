/*
 * Person record that acts as its own person holder: SPerson returns the record itself. Address and
 * place are created empty on first read and registered under "SADRESSE" and "SORT". The
 * RegisterSubRecord override captures sub-records registered under those two names. SetPersonId
 * writes the key into Id, and ToString returns the search name.
 */
using LorleVel;
using LorleVel.Attributes;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PPerson : EPerson, IEntityBase, IRecPersonHolder
{
    private EAdresse? sAdresse;
    private EOrt? sOrt;

    [DoNotCopy]
    public EPerson SPerson
    {
        get
        {
            return this;
        }
        // Assignments are ignored, so the person of a person record cannot be swapped.
        set
        {
        }
    }

    public EAdresse SAdresse
    {
        get
        {
            if (sAdresse != null) return sAdresse;
            sAdresse = new();
            RegisterSubRecord(nameof(SAdresse).ToUpper(), sAdresse);
            return sAdresse;

        }
        set
        {
            sAdresse = value;
        }
    }
    public EOrt SOrt
    {
        get
        {
            if (sOrt is not null) return sOrt; ;
            sOrt = new();
            RegisterSubRecord(nameof(SOrt).ToUpper(), sOrt);
            return sOrt;

        }
        set
        {
            sOrt = value;
        }
    }
    public void SetPersonId(int? id)
    {
        // Setting the person key here changes this record's own Id.
        Id = id;
    }
    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        if ((subRec is EAdresse) && name.Equals(nameof(SAdresse).ToUpper())) sAdresse = (EAdresse)subRec;
        if ((subRec is EOrt) && name.Equals(nameof(SOrt).ToUpper())) sOrt = (EOrt)subRec;
    }
    public override string ToString()
    {
        return Suchname;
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
