using QuaneNo.Base;

namespace QuaneNo.Records.Anlage.EntityEnhanced;

/// <summary>A measuring device (MESSGERAET) of the measurements.</summary>
public class RecordMessgeraet : EMessgeraet
{
}
