namespace QuaneNo.Base;

using System;
using System.Data;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;

/// <summary>
/// This class is part of the Entity package: WNEntities.MSSQL.0
/// This file (EOrt.cs) was generated from the CodeGenerator tool.
/// The following annotations (//#<name>) will be used by the code generator to create new versions of the file.
/// For the method <name> you can add a postfix e.g. //#AnnotationName+ to insert custom code into the file.
/// The custom code must be written between //#AnnotationName+ and //#AnnotationName-
/// This code will be saved and reinserted into the new generated file.
/// ! Do not remove any annotations !
/// </summary>
public partial class EOrt : RecordId
{
    /// <summary>
    /// Created lazily by Ditem, the same way as in the other entities.
    /// </summary>
    private DiOrt ditem;

    //#Module(Code)
    //#Module(CustomCode)
    // Eigenschaftsdefinitionen:

    /// <summary>
    /// Initialisierung des Staat
    /// </summary>
    public override bool DoBeforePost(IWorkingDataTransaction trans)
    {
        // Initialisierung des Staat
        if (UpdateState == UpdateStates.Add && string.IsNullOrEmpty(Staat))
        {
            Staat = "A";
        }

        return base.DoBeforePost(trans);
    }

    /// <summary>
    /// Turns a database constraint failure into a readable message. Only constraint "367" is
    /// handled here and is reported as a missing Gemeindenr for this Ort; every other code goes to
    /// the base class.
    /// </summary>
    public override string HandleEntityError(string constraint, Exception exception)
    {
        if (constraint == "367")
        {
            return $"Gemeindenr nicht vorhanden bei {Ort}";
        }

        return base.HandleEntityError(constraint, exception);
    }
    public DiOrt Ditem => ditem ?? (ditem = CreateDataItem() as DiOrt);
    protected override DiBase CreateDataItem()
    {
        return new DiOrt();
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
    /// Plz, Staat and Ort start as null, so a new record that is never given a Staat reaches the
    /// "A" default in DoBeforePost.
    /// </summary>
    public EOrt()
    {
		Ditem.Plz = null;
		Ditem.Staat = null;
		Ditem.Ort = null;
        //#InitModule()
    }
    //#Module(Init)
    //#Module(Properties)

    public string Plz { get => Ditem.Plz; set => Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value, true); }

    public string Staat { get => Ditem.Staat; set => Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value, true); }

    public string Ort { get => Ditem.Ort; set => Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value, true); }

    public int? Gemeindenr { get => Ditem.Gemeindenr; set => Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value, true); }

    public int? Lastchangeid { get => Ditem.Lastchangeid; set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }

    public string Vorwahl { get => Ditem.Vorwahl; set => Ditem.Vorwahl = SetPropValue("Vorwahl", Ditem.Vorwahl, value, true); }

    public int? Ortkennziffer { get => Ditem.Ortkennziffer; set => Ditem.Ortkennziffer = SetPropValue("Ortkennziffer", Ditem.Ortkennziffer, value, true); }

    public string Bezirk { get => Ditem.Bezirk; set => Ditem.Bezirk = SetPropValue("Bezirk", Ditem.Bezirk, value, true); }
    /// <summary>
    /// Fills Ditem directly from the reader, so loaded values are not tracked as changes. Unknown
    /// columns fall through to the base class.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        switch (CheckPrefix(propName))
        {
            case "PLZ": // string
                Ditem.Plz = reader.ReadStringValue(index);
                return true;
            case "STAAT": // string
                Ditem.Staat = reader.ReadStringValue(index);
                return true;
            case "ORT": // string
                Ditem.Ort = reader.ReadStringValue(index);
                return true;
            case "GEMEINDENR": // int
                Ditem.Gemeindenr = reader.ReadIntValue(index);
                return true;
            case "LASTCHANGEID": // int
                Ditem.Lastchangeid = reader.ReadIntValue(index);
                return true;
            case "VORWAHL": // string
                Ditem.Vorwahl = reader.ReadStringValue(index);
                return true;
            case "ORTKENNZIFFER": // int
                Ditem.Ortkennziffer = reader.ReadIntValue(index);
                return true;
            case "BEZIRK": // string
                Ditem.Bezirk = reader.ReadStringValue(index);
                return true;
        }
        return base.LoadProperty(reader, propName, index);
    }
    //#End Module(Properties)
}
//#EndFile
