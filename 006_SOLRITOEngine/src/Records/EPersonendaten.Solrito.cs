using MeldaVex.DBConnection;

namespace QuaneNo.Base;

/// <summary>A person with address, as DMStoreKessel writes it with INSUPD_PERSON1.</summary>
public partial class EPersonendaten : IRecAnschrift
{
    /// <summary>The person was taken over from the heating database and is to be written as a new person (DMStoreKessel).</summary>
    public bool Updated { get; set; }

    public string TitelVorname => $"{Titel} {Vorname}".Trim();
}
