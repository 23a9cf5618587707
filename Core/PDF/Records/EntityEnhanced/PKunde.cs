/*
 * Customer record that attaches three sub-records: a person, an address and a place. Each one is
 * created empty on first read and registered with the base under the upper-cased property name,
 * such as "SPERSON". The RegisterSubRecord override keeps the three fields in step with any
 * registration under those names, so the getters return a sub-record filled in elsewhere instead
 * of making a new one. SetPersonId writes the person key into Person.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PKunde : EKunde, IEntityBase, IRecPersonHolder
{
    private EAdresse? sAdresse;
    private EOrt? sOrt;
    private EPerson? sPerson;
    public string Anzeige { get; }
    public string Objekt { get; }

    public EPerson SPerson
    {
        get
        {
            // A stored or already registered person is returned as is; only a read with none
            // attached creates and registers one.
            if (sPerson != null) return sPerson;
            sPerson = new();
            RegisterSubRecord(nameof(SPerson).ToUpper(), sPerson);
            return sPerson;

        }
        set
        {
            // Assigning only stores the instance; it is not registered as a sub-record.
            sPerson = value;
        }
    }
    public EAdresse SAdresse { get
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
    public EOrt SOrt { get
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
