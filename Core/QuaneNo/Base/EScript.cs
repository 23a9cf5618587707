/*
 * Wraps one script row as a RecordId entity backed by a DiScript item created on first use,
 * exposing Typ, Data and Original through setters that send each write through SetPropValue.
 * LoadProperty fills the three fields from a reader by column key and defers any other key to the
 * base class; no value check is added here.
 */
using System.Data;
using LorleVel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;

public class EScript : RecordId
{
     private DiScript ditem;
     public DiScript Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiScript); }
        }
     protected override DiBase CreateDataItem()
     {
          return new DiScript();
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
     /// New scripts start with Typ 0 and Original false, written directly to the item; Data stays
     /// null.
     /// </summary>
     public EScript():base()
     {
                              Ditem.Typ = 0;

                                                      Ditem.Original = false;
     }
          public int? Typ
     {
          get {return Ditem.Typ;}
          set {Ditem.Typ = SetPropValue(nameof(Ditem.Typ), Ditem.Typ,value,true);}
     }
               public string Data
     {
          get {return Ditem.Data;}
          set {Ditem.Data = SetPropValue(nameof(Ditem.Data), Ditem.Data,value,true);}
     }
               public bool Original
     {
          get {return Ditem.Original;}
          set {Ditem.Original = SetPropValue(nameof(Ditem.Original), Ditem.Original,value,true);}
     }
     public override bool LoadProperty(IDataReader reader, string propName, int index)
     {
          switch (CheckPrefix(propName))
          {
               case "TYP": Ditem.Typ = reader.ReadIntValue(index); return true;
                    case "DATA": Ditem.Data = reader.ReadStringValue(index); return true;
                    // Original is read with ReadBoolValue into a plain bool, matching the
                    // NotNullable marker on DiScript.Original.
                    case "ORIGINAL": Ditem.Original = reader.ReadBoolValue(index); return true;
               default: return base.LoadProperty(reader, propName, index);
          }
     }
     
}

public class DiScript: DiId
{
          [DbProperty]
     public int? Typ {get;set;}
          [DbProperty]
     public string Data {get;set;}
          [DbProperty(DataBaseTypes.NotNullable)]
     public bool Original {get;set;}
     }
