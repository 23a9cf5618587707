/*
 * Property record that carries an IsNew flag along with person, address and place sub-records.
 * Each getter creates an empty sub-record on first read and registers it under the upper-cased
 * property name, and the RegisterSubRecord override captures sub-records registered under those
 * names. SetPersonId writes into Bewohner rather than Person. Refresh clears IsNew before
 * reloading through the base.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PObjekt : EObjekt, IEntityBase, IRecPersonHolder
{
        /// <summary>
        /// Starts false and is changed only through the IsNew setter.
        /// </summary>
        private bool? isNew = false;

    public bool IsNew
    {
        get => isNew!.Value;
        set
        {
            // The change goes through SetPropValue under the name "isNew", and its result is what
            // gets stored.
            isNew = SetPropValue("isNew", isNew!.Value, value);
        }
    }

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
        Bewohner = id;
    }
    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        if ((subRec is EPerson) && name.Equals(nameof(SPerson).ToUpper())) sPerson = (EPerson)subRec;
        if ((subRec is EAdresse) && name.Equals(nameof(SAdresse).ToUpper())) sAdresse = (EAdresse)subRec;
        if ((subRec is EOrt) && name.Equals(nameof(SOrt).ToUpper())) sOrt = (EOrt)subRec;
    }
    public override bool Refresh(IDataTransaction trans)
    {
        // Cleared first, so a record marked new is no longer new after a refresh, whatever the
        // base returns.
        IsNew = false;
        return base.Refresh(trans);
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
