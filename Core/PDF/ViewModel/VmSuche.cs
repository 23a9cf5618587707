using PDF.Records.EntityEnhanced;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using LorleVel;

namespace PDF.ViewModel
{
  /// <summary>
  /// View model for searching and picking entries from an item container.
  /// </summary>
  public class VmSuche : ViewModelBase {
    #region Felder

    private IParserItemContainer itemContainer;
    private IList<DataItem> items;
    #endregion Felder

    #region Initialisierung

    public VmSuche(ControllerBase ctrl)
      : base(ctrl)
    {
    }

    #endregion Initialisierung

    public IList<DataItem> Items => items; 

    #region Methoden
    public void LoadListe()
    {
      // Items stays null when the exchange object is no item container; filtering then throws.
      itemContainer = Ctrl.ExchangeObject as IParserItemContainer;
      if (itemContainer != null) {
        items = new List<DataItem>();
        foreach (object o in itemContainer.Items) {
          // Entries that are not DataItem are skipped.
          DataItem di = o as DataItem;
          if (di != null) {
            Items.Add(di);
          }
        }
      }
    }

    /// <summary>
    /// Filtert die Daten (Datensätze der ItemContainers)
    /// </summary>
    /// <param name="partText">Such-Text für Personen</param>
    /// <returns>gefilterte Sammlung der Datensätze</returns>
    public IList<DataItem> GetFilteredItems(string partText)
    {
      // Datensätze nach dem Suchtext auswählen.
      return Items.Where(p => p.Text.Contains(partText, StringComparison.InvariantCultureIgnoreCase)).ToList();
    }

    /// <summary>
    /// ItemsContainer: Position für ausgewählten Datensatz setzen.
    /// </summary>
    /// <param name="dataitem">ausgewählter Datensatz</param>
    /// <returns>Index im ItemsContainer und für ListBox</returns>
    public int SelectItemInContainer(object dataitem)
    {
      // IndexOf returns -1 if the item is missing, which then becomes the selected index.
      int iPos = itemContainer.Items.IndexOf(dataitem);
      // Position in ItemsContainer auf diese Person stellen
      itemContainer.SelectedIndex = iPos;
      return iPos;
    }

    public void OpenEditDialog(object selectedItem)
    {
      // Position in ListBox und ItemContainer identisch
      int iPos = itemContainer.Items.IndexOf(selectedItem);
      itemContainer.SelectedIndex = iPos;
      // Ansprechpartner-Editfenster öffnen...
      if (int.TryParse(itemContainer.FieldTag?.ToString(), out int actionNo)) {
        Ctrl.HandleAction(actionNo, itemContainer);
      }
    }
    #endregion Methoden
  }
}
