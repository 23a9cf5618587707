namespace QuaneNo.Base;

public partial class EPerson
{
    /// <summary>
    /// Surname, first name, title, as the lists sort and search by.
    /// </summary>
    public string Suchname => (Name1 + " " + Vorname + " " + Titel).Trim();
}
