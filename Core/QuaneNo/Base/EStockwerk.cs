/*
 * Wraps one Stockwerk row as a RecordId entity backed by a DiStockwerk item created on first use,
 * holding a Gebaeudeid link, Bezeichnung and Typ strings and a short Lfdnr. Writes go through
 * SetPropValue and store its result. LoadProperty maps four column keys to these fields and passes
 * any other key to the base class.
 */
using System.Data;
using LorleVel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;

public class EStockwerk : RecordId
{
     private DiStockwerk ditem;
     public DiStockwerk Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiStockwerk); }
        }
     protected override DiBase CreateDataItem()
     {
          return new DiStockwerk();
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
     /// Bezeichnung starts null and Lfdnr starts at 0, both written straight to the item.
     /// Gebaeudeid is not set, so a new record has no Gebaeudeid until one is assigned.
     /// </summary>
     public EStockwerk():base()
     {
                              Ditem.Bezeichnung = null;

                                                                 Ditem.Lfdnr = 0;
     }
          public int? Gebaeudeid
     {
          get {return Ditem.Gebaeudeid;}
          set {Ditem.Gebaeudeid = SetPropValue(nameof(Ditem.Gebaeudeid), Ditem.Gebaeudeid,value,true);}
     }
               public string Bezeichnung
     {
          get {return Ditem.Bezeichnung;}
          set {Ditem.Bezeichnung = SetPropValue(nameof(Ditem.Bezeichnung), Ditem.Bezeichnung,value,true);}
     }
               /// <summary>
               /// Typ here is a string read with ReadStringValue, unlike the int Typ of EScript.
               /// </summary>
               public string Typ
     {
          get {return Ditem.Typ;}
          set {Ditem.Typ = SetPropValue(nameof(Ditem.Typ), Ditem.Typ,value,true);}
     }
               /// <summary>
               /// Lfdnr is a short, so only values from -32768 to 32767 fit; it is read with
               /// ReadShortValue, and no range check is added in this class.
               /// </summary>
               public short? Lfdnr
     {
          get {return Ditem.Lfdnr;}
          set {Ditem.Lfdnr = SetPropValue(nameof(Ditem.Lfdnr), Ditem.Lfdnr,value,true);}
     }
     public override bool LoadProperty(IDataReader reader, string propName, int index)
     {
          switch (CheckPrefix(propName))
          {
               case "GEBAEUDEID": Ditem.Gebaeudeid = reader.ReadIntValue(index); return true;
                    case "BEZEICHNUNG": Ditem.Bezeichnung = reader.ReadStringValue(index); return true;
                    case "TYP": Ditem.Typ = reader.ReadStringValue(index); return true;
                    case "LFDNR": Ditem.Lfdnr = reader.ReadShortValue(index); return true;
               default: return base.LoadProperty(reader, propName, index);
          }
     }
     
}

public class DiStockwerk: DiId
{
          [DbProperty]
     public int? Gebaeudeid {get;set;}
          [DbProperty]
     public string Bezeichnung {get;set;}
          [DbProperty]
     public string Typ {get;set;}
          [DbProperty]
     public short? Lfdnr {get;set;}
     }
