using System.Collections.Generic;
using System.Linq;
using LorleVel;

namespace MeldaVex.DBConnection;

/// <summary>
///   List with editable methods
/// </summary>
public class EditList
{
  #region Private Variables

  private IRecBase editRec;
  private UpdateStates updateState;
  private IRecBase record;

  #endregion Private Variables

  /// <summary>
  ///   Konstruktor
  /// </summary>
  public EditList(IRecordList recList)
  {
    // The list is cloned, so Post and Write change the copy and not the list that was passed in.
    Source = recList?.Clone();
  }

  /// <summary>
  ///   Eventhandler called when Data changed
  /// </summary>
  public event DataChangeEventHandler OnDataChange;

  #region Public Methods

  public UpdateStates UpdateState => updateState;

  /// <summary>
  ///   Data source
  /// </summary>
  public IRecordList Source { get; }

  public IList<ISelectable> Src => Source.Cast<ISelectable>().ToList();

  /// <summary>
  ///   Aktueller Datensatz
  /// </summary>
  public IRecBase Record => record;

  /// <summary>
  ///   Daten zum Bearbeiten anzeigen
  /// </summary>
  public void Edit(IRecBase rec)
  {
    if (rec == null) return;

    // Edits go to a fresh item filled from rec; rec itself is only changed when Post copies the
    // edited values back.
    editRec = rec;
    record = Source.GetNewItem();
    Record.CopyFrom(editRec);
    updateState = Record != null ? UpdateStates.Update : UpdateStates.Invalid;
  }

  /// <summary>
  ///   Datensatz erstellen
  /// </summary>
  public void Insert()
  {
    record = Source.GetNewItem();
    updateState = Record != null ? UpdateStates.Insert : UpdateStates.Invalid;
  }

  /// <summary>
  ///   Datensatz erstellen
  /// </summary>
  public void Insert(IList<string> param)
  {
    record = Source.GetNewItem();
    if (Record != null)
    {
      updateState = Record != null ? UpdateStates.Insert : UpdateStates.Invalid;
      if (param != null)
      {
        foreach (string s in param)
        {
          string[] valpar = s.Split('=');
          // Each entry is read as "name=value". Entries without '=' are skipped, and any text
          // after a second '=' is dropped.
          if (valpar.Length > 1) Record.SetValueIC(valpar[1], valpar[0]);
        }
      }
    }
  }

  /// <summary>
  ///   Datensatz zum Löschen vorbereiten
  /// </summary>
  public void Delete(IRecBase rec)
  {
    record = FindRecord(rec);
    updateState = Record != null ? UpdateStates.Delete : UpdateStates.Invalid;
  }

  /// <summary>
  ///   Änderung des aktuellen Datensatzes übernehmen
  /// </summary>
  public void Post()
  {
    // Insert and Delete fall through to the later checks, but only one state can match. Update
    // returns early after its event.
    if (UpdateState == UpdateStates.Insert)
    {
      Source.Add(Record);
      InvokeDataChange((int)UpdateStates.Insert, Record);
    }

    if (UpdateState == UpdateStates.Update)
    {
      // The edited copy is written back to the original record, and the event carries the
      // original.
      editRec.CopyFrom(Record);
      InvokeDataChange((int)UpdateStates.Update, editRec);
      return;
    }

    if (UpdateState == UpdateStates.Delete)
    {
      Source.DeleteItem(Record);
      InvokeDataChange((int)UpdateStates.Delete, Record);
    }
  }

  /// <summary>
  ///   Datensatz in der Tabelle schreiben
  /// </summary>
  public void Write(IRecBase rec)
  {
    if (rec == null) return;

    if (rec.UpdateState == UpdateStates.Insert)
    {
      Source.Add(rec);
      InvokeDataChange((int)UpdateStates.Insert, rec);
    }

    if (rec.UpdateState == UpdateStates.Update)
    {
      // editRec is only set by Edit; without it no copy is made and the event is raised with a
      // null parameter.
      editRec?.CopyFrom(rec);
      InvokeDataChange((int)UpdateStates.Update, editRec);
      return;
    }

    if (rec.UpdateState == UpdateStates.Delete)
    {
      Source.DeleteItem(rec);
      // The event carries rec, the item that was removed.
      InvokeDataChange((int)UpdateStates.Delete, rec);
    }
  }

  /// <summary>
  ///   Datensatz mittels Filter suchen
  /// </summary>
  public int Locate(params object[] parameter)
  {
    if (parameter == null || parameter.Length == 0) return -1;

    // A single record argument is looked up by reference. Otherwise the first two arguments are a
    // field name and a value, and a single argument that is not a record throws IndexOutOfRange.
    if (parameter.Length == 1)
    {
      IRecBase rec = parameter[0] as IRecBase;
      if (rec != null) return Source.IndexOf(rec);
    }

    IRecBase item = Source.Locate(parameter[0].ToString(), parameter[1]);
    return item != null ? Source.IndexOf(item) : -1;
  }

  #region Events handling

  /// <summary>
  ///   Invoke the event handler
  /// </summary>
  private void InvokeDataChange(int changeId, object parameter)
  {
    OnDataChange?.Invoke(this, new DataChangeEventArgs(changeId, parameter));
  }

  private IRecBase FindRecord(IRecBase rec)
  {
    int index = Source.IndexOf(rec);
    return (index >= 0) ? (IRecBase)Source[index] : null;
  }

  #endregion Events handling

  #endregion Public Methods
}
