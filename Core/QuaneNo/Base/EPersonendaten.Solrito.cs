using MeldaVex.DBConnection;

namespace QuaneNo.Base;

/// <summary>A person with address, as DMStoreKessel writes it with INSUPD_PERSON1.</summary>
public partial class EPersonendaten : IRecAnschrift
{
    /// <summary>The person was taken over from the heating database and is to be written as a new person (DMStoreKessel).</summary>
    public bool Updated { get; set; }

    public string TitelVorname => $"{Titel} {Vorname}".Trim();

    private string adresse;

    /// <summary>
    /// Street and house number, as the boiler grid's "Adresse" column shows the resident: the same string while they
    /// are unchanged, since the grid sets each cell it paints to this value and Mono repaints a cell given another object.
    /// </summary>
    public string Adresse
    {
        get
        {
            var text = $"{Strasse} {Hnr}{Hnrtxt}".Trim();
            return text == adresse ? adresse : adresse = text;
        }
    }
}
