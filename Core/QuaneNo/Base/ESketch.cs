/*
 * Wraps one sketch row as a RecordId entity backed by a DiSketch item created on first use,
 * holding an Objektnr string, two byte arrays (Grundriss and Aufriss) and a Notiz string. Writes
 * pass through SetPropValue and store its result. LoadProperty fills the four fields from reader
 * columns by key and defers other keys to the base class, and no value check is added.
 */
using System.Data;
using LorleVel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;

public class ESketch : RecordId
{
     private DiSketch ditem;
     public DiSketch Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiSketch); }
        }
     protected override DiBase CreateDataItem()
     {
          return new DiSketch();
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
     /// Only Objektnr is set, to null, which is also its default; Grundriss, Aufriss and Notiz
     /// likewise start null.
     /// </summary>
     public ESketch():base()
     {
                              Ditem.Objektnr = null;
     }
          public string Objektnr
     {
          get {return Ditem.Objektnr;}
          set {Ditem.Objektnr = SetPropValue(nameof(Ditem.Objektnr), Ditem.Objektnr,value,true);}
     }
               /// <summary>
               /// The getter returns the stored array itself, so changing its bytes in place does
               /// not pass through SetPropValue; the same holds for Aufriss.
               /// </summary>
               public byte[] Grundriss
     {
          get {return Ditem.Grundriss;}
          set {Ditem.Grundriss = SetPropValue(nameof(Ditem.Grundriss), Ditem.Grundriss,value,true);}
     }
               public byte[] Aufriss
     {
          get {return Ditem.Aufriss;}
          set {Ditem.Aufriss = SetPropValue(nameof(Ditem.Aufriss), Ditem.Aufriss,value,true);}
     }
               public string Notiz
     {
          get {return Ditem.Notiz;}
          set {Ditem.Notiz = SetPropValue(nameof(Ditem.Notiz), Ditem.Notiz,value,true);}
     }
     public override bool LoadProperty(IDataReader reader, string propName, int index)
     {
          switch (CheckPrefix(propName))
          {
               case "OBJEKTNR": Ditem.Objektnr = reader.ReadStringValue(index); return true;
                    // Both byte arrays are read with ReadBlobValue, while Objektnr and Notiz use
                    // ReadStringValue.
                    case "GRUNDRISS": Ditem.Grundriss = reader.ReadBlobValue(index); return true;
                    case "AUFRISS": Ditem.Aufriss = reader.ReadBlobValue(index); return true;
                    case "NOTIZ": Ditem.Notiz = reader.ReadStringValue(index); return true;
               default: return base.LoadProperty(reader, propName, index);
          }
     }
     
}

public class DiSketch: DiId
{
          [DbProperty]
     public string Objektnr {get;set;}
          [DbProperty]
     public byte[] Grundriss {get;set;}
          [DbProperty]
     public byte[] Aufriss {get;set;}
          [DbProperty]
     public string Notiz {get;set;}
     }
