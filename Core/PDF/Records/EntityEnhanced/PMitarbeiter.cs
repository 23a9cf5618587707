/*
 * Employee record that attaches a person, an address and a place as sub-records. Each is created
 * empty on first read and registered under the upper-cased property name: "SPERSON", "SADRESSE" or
 * "SORT". The RegisterSubRecord override stores any sub-record of the matching type registered
 * under those names, so the getters return it instead of making a new one. SetPersonId writes the
 * person key into Person. This type does not implement IEntityBase.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PMitarbeiter : EMitarbeiter, IRecPersonHolder
{

        private EAdresse? sAdresse;
        private EOrt? sOrt;
        private EPerson? sPerson;

    public EPerson SPerson
    {
        get
        {
            if (sPerson != null) return sPerson;
            sPerson = new();
            RegisterSubRecord(nameof(SPerson).ToUpper(), sPerson);
            return sPerson;

        }
        set
        {
            // Stores the instance only; it is not registered as a sub-record.
            sPerson = value;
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
        Person = id;
    }

    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        if ((subRec is EPerson) && name.Equals(nameof(SPerson).ToUpper())) sPerson = (EPerson)subRec;
        if ((subRec is EAdresse) && name.Equals(nameof(SAdresse).ToUpper())) sAdresse = (EAdresse)subRec;
        if ((subRec is EOrt) && name.Equals(nameof(SOrt).ToUpper())) sOrt = (EOrt)subRec;
    }

}
