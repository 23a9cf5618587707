/*
 * Declares the contracts of the database layer: a connection module that opens connections and
 * runs work in transactions, the transaction that fills record lists and writes changes, the
 * record and record-list interfaces, and the loader hooks around posting and commit. Control
 * starts at IDbConnectionModul, either through ExecuteDbTransaction with a DbWorkDelegate or
 * through OpenDataConnection and GetDataTransaction. The resulting IDataTransaction fills
 * RecordList instances, posts records with PostUpdates, and ends with Commit or Rollback. The
 * enums carry sync and task states as plain integers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection
{
  /// <summary>
  /// Values are implicit: NewChange 0, Xml 1, up to ForeignKey 10. Each alias equals its target, so
  /// Retry == MustBeConfirmed (4) and Later == ForeignKey (10). Inserting a member before
  /// ForeignKey would shift every later number that is already stored.
  /// </summary>
  public enum ApplyMode
  {
    NewChange,
    Xml,
    Received,
    Applied,
    MustBeConfirmed,
    Confirmed,
    Denied,
    Error,
    Irrelevant,
    Unsuccessful,
    ForeignKey,
    // Names the apply step of the sync (WorkerApplyRecord) uses; the value is the tens digit of CHANGES.State.
    Execute = Xml, Try = Received, Append = Applied, Retry = MustBeConfirmed, Block = Denied, SyntaxErrorXml = Irrelevant, Later = ForeignKey
  }

  /// <summary>
  /// Returns whether the record was posted. Used by RecordList.Post in place of the transaction's
  /// own PostUpdates.
  /// </summary>
  public delegate bool PostChangesEventHandler(object sender, PostEventArgs<IRecBase> e);

  public delegate bool SqlExecuteCondition(IRecBase record);

  /// <summary>
  /// NoDecision is 0, so it is the value of an unset TaskMode field.
  /// </summary>
  public enum TaskMode
  {
    NoDecision,
    WriteXml,
    ToBeConfirmed,
    Ignore
  }

  /// <summary>
  /// A caller can run work either inside ExecuteDbTransaction, where the delegate gets the
  /// transaction and returns bool, or through OpenDataConnection followed by GetDataTransaction.
  /// </summary>
  public interface IDbConnectionModul
  {
    IEntityGenerator EntityGenerator { get; }
    bool DataBaseLocked { get; }
    /// <summary>
    /// A null CommandTimeoutSeconds means no timeout is given at this level.
    /// </summary>
    int? CommandTimeoutSeconds { get; set; }
    bool PendingDatabaseFileExists();
    event EventHandler OnDatabaseFileChanged;

    bool ExecuteDbTransaction(DbWorkDelegate workDelegateProcess, DbParams login = null);

    IDataConnection OpenDataConnection();

    IDataConnection OpenDataConnection(DbParams login);

    void SetDbLoader(IDbLoader dbLoader);

    void CloseConnection(IDbConnection dbConn);

    bool QuickFill<T>(TableDescription table, RecordList<T> list) where T : IRecBase;

    bool QuickFill<T>(RecordList<T> list) where T : IRecBase;

    object ExecuteScalar(string sql);

    object ExecuteScalar(TableDescription table);

    IDataTransaction StartTransaction(IDbConnection dbConn, bool writeCmdQueue = false);

    bool QuickExecuteCommand(SqlCommand sql, bool writeCmdQueue = false);
    DataTable GetSchema(IDbConnection conn, string collectionName);
    event ChangeDbFileRequest OnChangeDbFileRequest;
  }

  /// <summary>
  /// Adds a GetSchema that needs no connection argument, unlike IDbConnectionModul.GetSchema, which
  /// takes the connection explicitly.
  /// </summary>
  public interface IEDbConnection : IDbConnection
  {
    DataTable GetSchema(string collectionName);
  }

  /// <summary>
  /// Disposable, so callers should wrap it in using to release the connection.
  /// </summary>
  public interface IDataConnection : IDisposable
  {
    IDataTransaction GetDataTransaction(bool writeCmdQueue = false);

    DataTable GetSchema(string collectionName);
  }

  public interface IRecAnzeige : ISelectable
  {
    string Anzeige { get; }
  }

  /// <summary>
  /// A record links to sub-records keyed by string, to a master and an owner record, to its table
  /// description and to its owning list. DoBeforePost and DoAfterPost take an
  /// IWorkingDataTransaction, while Refresh takes a plain IDataTransaction.
  /// </summary>
  public interface IRecBase : IRec
  {
    Dictionary<string, IRecBase> SubRecords { get; }

    IRecBase MasterRecord { get; set; }

    IRecBase OwnerRecord { get; set; }

    TableDescription Table { get; set; }

    public IRecordList RecordList { get; set; }

    NamedItemCollection<SqlParameterData> ChangedRecords { get; }

    object AuxilaryData { get; set; }

    event GetObjectEventHandler OnGetExternalObject;

    void Cancel();

    bool DoBeforePost(IWorkingDataTransaction trans);

    void LoadFromReader(IDataReader reader, TableDescription[] array);

    void LoadProperties();

    object GetValue(string s);

    void SetValue(string paramName, object value);

    /// <summary>
    /// Returns a non-nullable int, unlike the nullable Id of IRecId.
    /// </summary>
    int GetKeyId();

    bool LoadProperty(IDataReader reader, string propName, int index);

    void CopyValues(IRecBase rec);

    /// <summary>
    /// This overload takes a list of property names that are not copied.
    /// </summary>
    void CopyValues(IRecBase rec, IList<string> excludedProperties);

    void CopyFrom(IRecBase rec);

    bool DoAfterPost(IWorkingDataTransaction trans);
    bool Refresh(IDataTransaction trans);

    object GetValue(List<string> properties);

    bool UpdateSubValue<T>(string feld, List<string> subtables, T value);
    string HandleEntityError(string constraint, Exception exception);
  }

  public interface IRecChangeInfo : IRecId
  {
    string Objekt { get; }
    string GetChangeInfo();
  }

  /// <summary>
  /// Id is nullable, so code reading it must handle a record that has no Id.
  /// </summary>
  public interface IRecId : IRecBase, IRec
  {
    int? Id { get; set; }
  }

  /// <summary>
  /// The Do methods take the same three values as the ChangedEventArgs constructor and match the
  /// two changed events. Only the second Post overload takes a transaction and an ignoreerrors
  /// flag.
  /// </summary>
  public interface IRecordList : IRecList
  {
    string RecordListName { get; }

    TableDescription Table { get; }

    IDbConnectionModul DbConn { get; }

    IList DeletedRecords { get; }

    bool Load();

    void RemoveItem(IRecBase item);

    void DeleteItem(IRecBase item);

    IRecBase FindItem(IRecBase item);

    IRecBase GetNewItem();

    IRecBase Locate(string propName, object propValue);

    IRecBase Locate(List<string> props, object propValue);

    IRecBase LocateStr(string propName, string propValue);

    IRecordList Filter(string propName, object propValue);

    /// <summary>
    /// compOp is a string comparison operator placed between propName and propValue.
    /// </summary>
    IRecordList Filter(string propName, string compOp, object propValue);

    IRecordList Filter(List<string> props, object propValue);

    IRecordList Clone();

    IRecBase FindByKey(int keyid);

    bool Post();

    bool Post(IDataTransaction trans, bool ignoreerrors = false);

    void DoBeforeLoad(IRecordList recList, IDataTransaction trans);

    void DoOnRecordChanged(IRecBase recordBase, string propName, object propValue);

    event EventHandler<ChangedEventArgs<IRecBase>> OnRecordChanged;

    void DoOnTriggeredPropertyChanged(IRecBase recordBase, string propName, object propValue);

    event EventHandler<ChangedEventArgs<IRecBase>> OnTriggeredPropertyChanged;
  }

  public interface IHasPartei : IRecBase, IRec
  {
    int? Parteiid { get; }
  }

  public interface IRecObjekt : IRecId, ISelectable
  {
    string Objekt { get; }
    string Anzeige { get; }
  }

  public interface IRecTe : IRecObjekt, ITermin, ISelectable
  {
    short? Termintyp { get; set; }

    int? Terminid { get; set; }

    int? Erledigtid { get; set; }

    int? Aufgabenid { get; set; }

    int? Referenzid { get; set; }

    int? Parteiid { get; set; }
  }

  public interface IRecTerminErledigt : IRecTe
  {
    short? Jahr { get; set; }

    byte[] Unterschrift { get; set; }

    byte[] Unterschrift2 { get; set; }

    byte[] Unterschrift3 { get; set; }
  }

  /// <summary>
  /// GetChangeSql can yield several SqlExecute statements for one record, and TableId is a short.
  /// </summary>
  public interface ISqlGenerator
  {
    short TableId { get; }

    string GetSqlSelect();

    IEnumerable<SqlExecute> GetChangeSql(IRecBase record);

    IList<SqlParameterData> CreateParameters();

    SqlParameterData CreateParameter(string propertyName);
  }

  /// <summary>
  /// Exposes a raw Stringfeld string together with a handler object for its fields.
  /// </summary>
  public interface IStringFeldRecord : IRecBase, IRec
  {
    string Stringfeld { get; set; }

    StringFeldHandler FieldHandler { get; }
  }

  public interface IEntityBase : IRecBase, IRec
  {
    bool IsSelected { get; set; }
  }
  /// <summary>
  /// Titelname, Staat, Bezirk, Tel1 and Email are read-only here, while the name and street parts
  /// are settable.
  /// </summary>
  public interface IRecAnschrift : IRecBase, IRec
  {
    string Strasse { get; set; }

    string Titelname { get; }

    string Name1 { get; set; }

    string Name2 { get; set; }

    string Name3 { get; set; }

    string Titel { get; set; }

    string Anrede { get; set; }

    string Vorname { get; set; }

    short? Hnr { get; set; }

    string Hnrtxt { get; set; }

    string Hausnr { get; set; }

    string Plz { get; set; }
    string Ort { get; set; }

    string Staat { get; }

    string Bezirk { get; }

    string Tel1 { get; }

    string Email { get; }
  }

  /// <summary>
  /// Shares the Strasse and Hausnr names with IRecAnschrift but does not derive from it or from
  /// IRecBase, and all its members are read-only.
  /// </summary>
  public interface IGwrAdr
  {
    int? Strassenkennziffer { get; }

    string Strasse { get; }

    string Hausnr { get; }
  }

  /// <summary>
  /// Has the same Id shape as IRecId but no record base, so any type can carry an Id without being
  /// a record.
  /// </summary>
  public interface IDiID
  {
    int? Id { get; set; }
  }

  public interface IRecKennung : ISelectable
  {
    int RecId();

    string Kurz();

    string Lang();
  }

  /// <summary>
  /// Id is redeclared here as settable, apart from any record Id.
  /// </summary>
  public interface IKesa : IRecAnzeige
  {
    int? Id { get; set; }

    int? Herstellerid { get; }

    string Bezeichnung { get; }
  }

  public interface IKesaHersteller : IKesa
  {
    string Kurzbezeichnung { get; }
  }

  public interface IFotosAttachable : IRecId
  {
    IList<string> AttachedFotos { get; }
  }
  /// <summary>
  /// Disposable, so a transaction should be disposed after Commit or Rollback. LastException holds
  /// the most recent failure for callers that only see a false result.
  /// </summary>
  public interface IDataTransaction : IDisposable
  {
    bool UpdatesPending { get; }

    IDbTransaction Transaction { get; }

    int TransId { get; }

    bool WriteCommandQueue { get; }

    DbErrorHandler ErrorHandler { get; }

    Exception LastException { get; }

    DataCommandQueue CommandQueue { get; }

    /// <summary>
    /// This overload adds a doOnLoad callback that takes a T.
    /// </summary>
    bool Fill<T>(TableDescription table, RecordList<T> list, Action<T> doOnLoad) where T : IRecBase;

    bool Fill<T>(TableDescription table, RecordList<T> list) where T : IRecBase;

    /// <summary>
    /// Writes one record's pending change. RecordList.Post treats false as a failure and then keeps
    /// the deleted records.
    /// </summary>
    bool PostUpdates(IRecBase record);

    bool PostUpdates(TableDescription tableDescription, IRecBase record);

    bool ExecuteCommand(SqlCommandQueue queue);

    bool ExecuteCommand(SqlCommand sql, bool silent = false);

    object ExecuteScalar(TableDescription table);

    object ExecuteScalar(string table);

    bool Commit();

    /// <summary>
    /// DisableQueuing returns a bool and EnableQueuing takes a bool named oldState that defaults to
    /// true, so the value returned by the first can be passed back to the second.
    /// </summary>
    bool DisableQueuing();

    void EnableQueuing(bool oldState = true);

    bool Refresh(IRecBase record);

    bool LockRecord(IRecId record);

    /// <summary>
    /// Called by RecordList.Post when posting fails.
    /// </summary>
    void Rollback();
  }

  /// <summary>
  /// This is the work passed to IDbConnectionModul.ExecuteDbTransaction, and it reports success as
  /// bool.
  /// </summary>
  public delegate bool DbWorkDelegate(IDataTransaction trans);
  /// <summary>
  /// Provides hooks called by the connection layer after a record posts, before commit and before a
  /// connection closes. It also supplies new ids through GetNextId and decides post errors through
  /// HandlePostError, which receives a loopCounter from the caller.
  /// </summary>
  public interface IDbLoader
  {
    DbInfo DbVersion { get; }

    bool IsPaired { get; }

    bool IsServer { get; }

    void InitializeNewDatabase(IDataTransaction trans);

    void LoadDbConfiguration(IDbConnectionModul dbConn, IDbConfiguration config);

    bool DoAfterPost(TableDescription tableDescription, IRecBase record, IDataTransaction trans);

    bool DoBeforeCommit(IDataTransaction transaction);

    void DoBeforeCloseConnection(IDbConnectionModul dbConnectionModul);

    int GetNextId(IDataTransaction trans);

    int HandlePostError(IDataTransaction trans, IRecBase record, Exception exception, int loopCounter);
  }

  public interface IEntityGenerator
  {
    void GenerateEntities(string output, string configFile);
    /// <summary>
    /// Links a table name to the ISqlGenerator that builds its select and change SQL.
    /// </summary>
    ISqlGenerator GetSqlGenerator(string tablename);
  }

  /// <summary>
  /// This is the delegate type of IDbConnectionModul.OnChangeDbFileRequest.
  /// </summary>
  public delegate void ChangeDbFileRequest(object sender, ChangeDbFileRequestEventArgs e);
}
