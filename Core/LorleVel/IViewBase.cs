using System.Threading.Tasks;

namespace LorleVel;

/// <summary>
/// A view that the view generator creates and the controller shows.
/// </summary>
public interface IViewBase : IDisposable
{
	/// <summary>
	/// Stellt den View als Fenster dar
	/// Wichtig: es dürfen keine OpenDlg-Oberflächen mit dieser Methode geöffnet werden
	/// </summary>
    public void Show();
    
    /// <summary>
    /// Öffnet eine Abfrage als Dialog.
    /// Konkrete Funktion ist notwendig, um den Inhalt der Felder auszulesen.
    /// </summary>
    public bool ShowDlg();

    /// <summary>
    /// Öffnet eine Abfrage als Dialog asynchron.
   /// </summary>
    public Task<bool> ShowDlgAsync();

    /// <summary>
    /// Öffnet ein Fenster (Standard-Show) für ein Ergebnis.
    /// </summary>
    /// <param name="context">Ergebnisparameter</param>
    /// <param name="request">Anforderungsziel für das Suchergebnis</param>
    void ShowForResult(object context, int request);

    /// <summary>
    /// Schließt den View
    /// </summary>
    void Close();
}
