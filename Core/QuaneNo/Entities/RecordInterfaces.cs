using MeldaVex.DBConnection;

namespace QuaneNo.Entities
{
    /// <summary>A record that heads the rows loaded for it (an object with its parties and tasks).</summary>
    public interface IRecMaster : IRecBase
    {
    }

    /// <summary>A row of an appointment or work list.</summary>
    public interface IRecTerminListe : IRecBase
    {
        DateTime? Datum { get; }
    }
}
