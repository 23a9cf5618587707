namespace MeldaVex.DBConnection;

/// <summary>A fireplace record: EFeuerstaette and the display record DGFeuerstaette.</summary>
public interface IFeuerstaette : IRecId
{
   string Objekt { get; set; }
   string Bezeichnung { get; set; }
   string Typbezeichnung { get; set; }
   int? Parteiid { get; set; }
   string Kesselhersteller { get; set; }
   string Brennstoffart { get; set; }
}

/// <summary>A chimney record: ERauchfang and the display record DGRauchfang.</summary>
public interface IRauchfang : IRecId
{
   string Bezeichnung { get; set; }
   string Typbezeichnung { get; set; }
}

/// <summary>A tenant record: EPartei and the display record DGPartei.</summary>
public interface IPartei : IRecId
{
   string Objekt { get; set; }
   string Geschoss { get; set; }
}

/// <summary>A service line shown in the document views (DGLeistung).</summary>
public interface ILeistung : IRecId
{
}

/// <summary>A record that takes a manufacturer and a type from the KESA catalogue.</summary>
public interface IKesaReceiver : IRecId
{
   int? Kesaherstellerid { get; set; }
   int? Kesatypid { get; set; }
}
