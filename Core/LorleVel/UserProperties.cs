namespace LorleVel;

/// <summary>
/// Repräsentiert die Benutzeroptionen für ein einzelnes Formular.
/// </summary>
public class UserProperties
{

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create instances when reading.
    /// </summary>
    public UserProperties()
    {
    }
    /// <summary>
    /// Ruft den Namen des Formulars ab oder legt ihn fest.
    /// </summary>
    public string FormularName
    {
        get;
        set;
    }

    /// <summary>
    /// Ruft die Liste der Properties des Formulars ab oder legt sie fest.
    /// </summary>
    public PropertyList Properties
    {
        get;
        set;
    }
}
