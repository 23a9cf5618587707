/*
 * Wraps one row pairing a Mitarbeiter string with a Googlename string as a RecordId entity backed
 * by a DiStoredgooglecalendar item created on first use. Both properties write through
 * SetPropValue and store its result. LoadProperty fills them from the MITARBEITER and GOOGLENAME
 * column keys and passes any other key to the base class, and no value check is added.
 */
using System.Data;
using LorleVel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;

public class EStoredgooglecalendar : RecordId
{
     private DiStoredgooglecalendar ditem;
     public DiStoredgooglecalendar Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiStoredgooglecalendar); }
        }
     protected override DiBase CreateDataItem()
     {
          return new DiStoredgooglecalendar();
     }
     public override T GetData<T>()
     {
          return Ditem as T;
     }

     protected override int? IdGetter()
     {
          return Ditem.Id;
     }
     protected override void IdSetter(int? value)
     {
          Ditem.Id = value;
     }
     /// <summary>
     /// Both strings start null and are written straight to the item rather than through the
     /// setters.
     /// </summary>
     public EStoredgooglecalendar():base()
     {
                              Ditem.Mitarbeiter = null;

                                       Ditem.Googlename = null;
     }
          public string Mitarbeiter
     {
          get {return Ditem.Mitarbeiter;}
          set {Ditem.Mitarbeiter = SetPropValue(nameof(Ditem.Mitarbeiter), Ditem.Mitarbeiter,value,true);}
     }
               public string Googlename
     {
          get {return Ditem.Googlename;}
          set {Ditem.Googlename = SetPropValue(nameof(Ditem.Googlename), Ditem.Googlename,value,true);}
     }
     public override bool LoadProperty(IDataReader reader, string propName, int index)
     {
          switch (CheckPrefix(propName))
          {
               case "MITARBEITER": Ditem.Mitarbeiter = reader.ReadStringValue(index); return true;
                    case "GOOGLENAME": Ditem.Googlename = reader.ReadStringValue(index); return true;
               default: return base.LoadProperty(reader, propName, index);
          }
     }
     
}

public class DiStoredgooglecalendar: DiId
{
          [DbProperty]
     public string Mitarbeiter {get;set;}
          [DbProperty]
     public string Googlename {get;set;}
     }
