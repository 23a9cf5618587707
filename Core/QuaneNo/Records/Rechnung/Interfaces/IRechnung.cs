namespace QuaneNo.Records.Rechnung.Interfaces;

/// <summary>
/// An invoice as the transfer programs (INK, EIB) announce it while they send it; the window selects its row.
/// </summary>
public interface IRechnung
{
}
