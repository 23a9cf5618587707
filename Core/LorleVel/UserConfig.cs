namespace LorleVel;

/// <summary>
/// Repräsentiert die Konfiguration für einen Benutzer.
/// </summary>
public class UserConfig
{
	private readonly List<UserProperties> userProperties = new List<UserProperties>();

    public UserConfig()
    {
    }
    /// <summary>
    /// Ruft den Namen des Betriebs ab oder legt ihn fest.
    /// </summary>
    public string BetriebName
    {
        get;
        set;
    }
    
    /// <summary>
    /// Ruft die Liste der Benutzereinstellungen ab.
    /// </summary>
    public List<UserProperties> UserProperties
    {
        // No setter is needed, because XmlSerializer fills a get-only list by calling Add on the
        // existing instance.
        get { return userProperties; }
    }
}
