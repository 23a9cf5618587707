/*
 * Base view model for editing a person-like record, shared by VmPerson and VmPartei. LoadPerson
 * must run before WriteData. It takes the record from the controller's exchange object, else from
 * an item container's selected record or an ID lookup, else it creates a new one. WriteData
 * snapshots a copy and posts through the overridable InternalPostData inside one transaction. On
 * success it refreshes lists; on failure it restores the snapshot and rolls back the store.
 * Salutations, titles and places are loaded lazily and cached; streets are queried on each call.
 */
using PDF.Engine.DMHelper;
using PDF.Parser.Interfaces;
using PDF.Records.TableEnhanced;
using System;
using System.Collections.Generic;
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.ViewModel.ViewModels
{
  /// <summary>
  /// ViewModel owner/ansprechpartner/auftraggeber
  /// </summary>
  public abstract class VmPersonBase: ViewModelBase {
    #region Felder

    /// <summary>
    /// Set only when LoadPerson had to create a record, so a successful WriteData adds it to the
    /// item container.
    /// </summary>
    private bool creating;

    private readonly DmStorePerson dmStorePerson;

    private IParserItemContainer itemContainer;

    private IRecPersonHolder person;
    private string errorMessage;

    private RecordList<EEingabe> eingabe;
    private RecordList<EOrt> orte;
    #endregion Felder

    #region Initialisierung
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="ctrl">DbController</param>
    public VmPersonBase(DbController ctrl)
      : base(ctrl)
    {
      dmStorePerson = new DmStorePerson(ctrl);
    }
    #endregion Initialisierung

    #region Parameter
    /// <summary>
    /// DbController für workspace, devinfo
    /// </summary>
    protected DbController Controller { get => Ctrl as DbController; }
    protected IDbConnectionModul DbConn { get => Controller?.DbConnection; }
    #endregion Parameter

    #region Eigenschaften
    public IRecPersonHolder Person => person;
    public string ErrorMessage => errorMessage;
    protected void SetErrorMessage(string errorMess) {
      // Messages accumulate, each preceded by a newline. WriteData resets the text to "", so one
      // failure yields "\n" plus the message.
      errorMessage = errorMessage + "\n" + errorMess;     
    }

    public RecordList<EEingabe> Eingabe {
      get {
        // Loaded on first access and cached for the lifetime of the view model; subclasses may
        // override LoadEingabe.
        return eingabe ?? (eingabe = LoadEingabe());
      }
    }
    protected virtual RecordList<EEingabe> LoadEingabe()
    {
      // Only rows of Typ 1 and 17, ordered by WERT, are loaded; Anreden and Titel split them in
      // memory.
      RecordList<EEingabe> eingabe =new RecordList<EEingabe>(DbConn, TableFactory.GetTableEingabe(Controller.DevInfo.DbLoader.DbVersion))
      {
        Table = { SqlOrder = "ORDER BY WERT", SqlCondition = "WHERE Typ=1 OR Typ=17" }
      };
      eingabe.Load();
      return eingabe;
    }
    public IList<EEingabe> Anreden {
      get {
        return Eingabe.Where(p => p.Typ == 17).ToList();
      }
    }
    public IList<EEingabe> Titel {
      get {
        return Eingabe.Where(p => p.Typ == 1).ToList();
      }
    }
    public RecordList<EOrt> Orte {
      get {
        // Cached until InternalPostData clears it for a person whose place has no Id.
        return orte ?? (orte = LoadOrte());
      }
    }
    private RecordList<EOrt> LoadOrte()
    {
      RecordList<EOrt> orte = new RecordList<EOrt>(DbConn, TableFactoryAdressen.GetTableOrt()) {
          Table = { SqlOrder = "ORDER BY PLZ" }
      };
      orte.Load();
      return orte;
    }
    /// <summary>
    /// Returns the streets for one postcode and place name, sorted by street, with a fresh query
    /// every call.
    /// </summary>
    public RecordList<EAdresse> LoadStrassen(string plz, string ort)
    {
      RecordList<EAdresse> strasse = new RecordList<QuaneNo.Base.EAdresse>(DbConn, TableFactoryAdressen.GetTableAdresseForOrt());
      strasse.Table.GetParameterByName("@Plz").Value = plz;
      strasse.Table.GetParameterByName("@Ortsname").Value = ort;
      strasse.Table.SqlOrder = "ORDER BY STRASSE";
      strasse.Load();
      return strasse;
    }
    public IList<string> PlzList => Orte.Select(rec => rec.Plz).ToList();
    public IList<string> OrtList => Orte.Select(rec => rec.Ort).ToList();
    public IList<string> OrteZurPlz(string plz) => Orte.Where(rec => rec.Plz.Equals(plz)).Select(rec => rec.Ort).ToList();
    public IList<string> PlzZumOrt(string ort) => Orte.Where(rec => rec.Ort.Equals(ort)).Select(rec => rec.Plz).ToList();
    #endregion Eigenschaften

    #region Methoden
    /// <summary>
    /// Speichert die Änderungen im Ansprechpartner/Gebäudeeigentümer
    /// </summary>
    public bool WriteData()
    {
      try {
        bool ret = false;
        errorMessage = "";
        // The copy is taken before posting, so a failed save can put back the values the store may
        // have changed.
        IRecPersonHolder rec = CreateNewPerson();
        rec.CopyFrom(Person);
        using (var conn = DbConn.OpenDataConnection()) {
          using (var trans = conn.GetDataTransaction(false)) {
            ret = InternalPostData(trans);
          }
        }
        if (ret) {
          // A new record is added to the container only when LoadPerson found one; then the
          // refresh action runs.
          if (creating && itemContainer is not null) {
            AddNewItemToItemContainer();
          }
          Ctrl.HandleAction(UnitTypeDefs.AID_REFRESHLISTS, true);
        }
        else {
          // return to previous version
          Person.CopyFrom(rec);
          dmStorePerson.Rollback(Person);
        }
        return ret;
      }
      catch (Exception e) {
        // Exceptions are logged to the shared error list and reported as false, without restoring
        // the snapshot.
        BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(e);
        return false;
      }
    }

    public void LoadPerson()
    {
      // Sources in order: the exchange object as a person, else the container's selected record,
      // else a lookup by its "ID" field.
      person = Ctrl.ExchangeObject as IRecPersonHolder;

      // Person nicht erhalten => aus exchangeObject Nummer erhalten
      if (Person == null) {
        itemContainer = Ctrl.ExchangeObject as IParserItemContainer;
        if (itemContainer != null) {
          person = itemContainer.SelectedRecord as IRecPersonHolder;
          if (person == null) {
            if (itemContainer.SelectedRecord is RecordFields rec) {
              var id = rec.GetValue("ID");
              person = LoadPersonFromId(id);
            }
          }
        }
      }
      // Person nicht gefunden => neue Person erzeugen
      if (Person == null) {
        creating = true;
        person = CreateNewPerson();
      }
    }

    private IRecPersonHolder LoadPersonFromId(object id)
    {
      // Returns the first row matching the id, or null when none is found.
      RecordList<PDF.Records.EntityEnhanced.PPerson> personen = new(DbConn, TableFactoryPdf.GetTablePerson(Controller.DevInfo.DbLoader.DbVersion));
      personen.Table.GetParameterByName("@Id").Value = id;
      personen.Load();
      if (personen.Any()) {
        return personen[0];
      }
      return null;
    }

    protected virtual void AddNewItemToItemContainer()
    {
      // The display text comes from the record's ToString; the new entry becomes the selected one.
      var dataItem = new DataItem(Person.ToString(), Person.Id, Person);
      int iPos = itemContainer.Items.Add(dataItem);
      // Position in ItemContainer auf diese Person stellen
      itemContainer.SelectedIndex = iPos;
    }

    protected abstract IRecPersonHolder CreateNewPerson();
    protected virtual bool InternalPostData(IDataTransaction trans)
    {
      // A place without an Id drops the cached place list, so the next Orte access reloads it from
      // the database.
      if (!Person.SOrt.Id.HasValue) {
        orte = null;
      }
      bool ret = dmStorePerson.StorePerson(trans, Person);
      if (!ret) {
        SetErrorMessage(dmStorePerson.ErrorMessage);
      }
      return ret;
    }


    #endregion Methoden
  }
}
