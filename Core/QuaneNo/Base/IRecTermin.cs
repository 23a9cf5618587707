namespace QuaneNo.Base;

/// <summary>
/// A recurring task of a fireplace (inspection, measurement): its interval, last and next date.
/// </summary>
public interface IRecTermin
{
    short? Periode { get; }
    DateTime? Letztedurchfuehrung { get; }
    DateTime? Faelligbis { get; }
}

public partial class EAufgaben : IRecTermin
{
}
