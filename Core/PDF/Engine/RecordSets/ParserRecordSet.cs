/*
 * Keeps a lazily loaded list of typed records in step with parsed input and writes it to the
 * database. Subclasses build the list in LoadDbList and pass it through InternalLoadList, which
 * wires the change flag, the pre-load callback and ONADD defaults. GetNewRecord and
 * AddClonedRecord add records in Insert state, and SetChanged queues records for ONUPDATE defaults
 * until HandleEvents runs. Update copies every record that is not Unchanged into a matched or
 * newly added record, applying script defaults at set moments. It then posts the list in the given
 * transaction and runs AFTERPOST SQL templates. ScriptData.CurrentRecord is set before each
 * default request so scripts see the record being worked on.
 */
using BraneRa;
using PDF.Engine.Interfaces;
using PDF.Parser.Interfaces;
using PDF.Records;
using ScriptEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.RecordSets
{
  public abstract class ParserRecordSet<T> : DbConnectionBase, IParserRecordSet, INamedItem
                                                                where T : IRecBase
  {
    /// <summary>
    /// Forwarded from each list's OnBeforeLoad by PrepareLoad; when null, nothing runs before a
    /// load.
    /// </summary>
    private readonly PrepareLoadDelegate? onPrepareLoad;

    /// <summary>
    /// Null until DbList is first read and again after Reset, which forces a fresh LoadDbList.
    /// </summary>
    private RecordList<T>? dbList;

    /// <summary>
    /// Set by SetChanged, by added, cloned or deleted records and by the list's OnRecordChanged
    /// event; cleared only by Reset and InternalLoadList.
    /// </summary>
    private bool isChanged;

    protected abstract RecordList<T> LoadDbList(string? listName);

    /// <summary>
    /// Records waiting for ONUPDATE defaults; SetChanged adds each record once and HandleEvents
    /// empties the list.
    /// </summary>
    private readonly List<T> updatedItems = [];

    protected ParserRecordSet(DbController cont, IScriptData scriptData, PrepareLoadDelegate? doOnPrepareLoad,
      string tableName) : base(cont)
    {
      Name = tableName;
      onPrepareLoad = doOnPrepareLoad;
      ScriptData = scriptData;
    }

    /// <summary>
    /// The first read loads the list under the name "DBList"; later reads reuse it until Reset.
    /// </summary>
    public RecordList<T> DbList => dbList ??= LoadDbList("DBList");
    public IRecordList GetDbList => DbList;

    protected IScriptData ScriptData { get; }

    public string Name { get; }

    public Type GetRecordType()
    {
      return typeof(T);
    }

    public bool IsChanged => isChanged;

    /// <summary>
    /// Any item marks the set as changed, but only a T that is not already queued is queued, so
    /// HandleEvents applies ONUPDATE once per record.
    /// </summary>
    public void SetChanged(IRec item)
    {
      isChanged = true;

      if (item is not T rec || updatedItems.Contains(rec))
        return;

      updatedItems.Add(rec);
    }

    /// <summary>
    /// Appends Insert records until index recNr exists and returns that element; a non-empty
    /// parameter or createNew instead returns the first record added. The parameter is split on ';'
    /// into name=value pairs, so "A=1;B=2" sets field A to 1 and B to 2, and pieces without exactly
    /// one '=' are ignored. With Count 2 and recNr 3, two records are added and element 3 is
    /// returned.
    /// </summary>
    public virtual IRecBase? GetNewRecord(int recNr, string parameter, bool createNew = false)
    {
      while (DbList.Count <= recNr || !string.IsNullOrEmpty(parameter) || createNew)
      {
        var newRec = RecordBase.NewInstance<T>(DbList.Table);
        if (newRec == null)
          return null;

        if (!string.IsNullOrWhiteSpace(parameter))
        {
          var values = parameter.Split(';');
          foreach (var value in values)
          {
            var s = value.Split('=');
            if (s.Length == 2)
              newRec.SetValueIC(s[1], s[0]);
          }
        }

        newRec.UpdateState = UpdateStates.Insert;
        // At index 0 an unsaved Insert record already in the list is returned instead, and the new
        // instance, with any parameter values, is dropped; subclasses can narrow the match.
        if (recNr == 0)
        {
          var rec = GetExistingNewRecord(newRec);
          if (rec != null)
            return rec;
        }

        DbList.Add(newRec);
        isChanged = true;

        if (!string.IsNullOrEmpty(parameter) || createNew)
          return newRec;
      }

      // Reached only once Count exceeds recNr.
      return DbList.ElementAt(recNr);
    }

    /// <summary>
    /// The base match takes the first Insert record, whatever newRec holds.
    /// </summary>
    protected virtual T? GetExistingNewRecord(T newRec)
    {
      return DbList.FirstOrDefault(p => p.UpdateState == UpdateStates.Insert);
    }

    /// <summary>
    /// Removes every Insert record, walking backwards so that removals don't shift the indices
    /// still to visit; always returns true.
    /// </summary>
    public bool DeleteNewRecords()
    {
      var toDelete = DbList.Where(r => r.UpdateState == UpdateStates.Insert).ToList();
      for (var i = DbList.Count - 1; i >= 0; i--)
        if (toDelete.Contains(DbList[i]))
        {
          DbList.RemoveAt(i);
          isChanged = true;
        }

      return true;
    }

    /// <summary>
    /// Drops the cached list without posting it, and the next DbList read reloads it; queued
    /// updatedItems stay.
    /// </summary>
    public void Reset()
    {
      dbList = null;
      isChanged = false;
    }

    /// <summary>
    /// Adds only when absent, but marks the set as changed either way.
    /// </summary>
    public void AddClonedRecord(IRecBase rec)
    {
      if (!DbList.Contains(rec))
        DbList.Add(rec);
      isChanged = true;
    }

    /// <summary>
    /// Updates the list containing parsed records into the target database.
    /// </summary>
    /// <param name="trans">DB Transaction</param>
    /// <returns>true if OK</returns>
    public bool Update(IDataTransaction trans)
    {
      // Prepare the database records with parsed values
      // We need to create a copy of the database records to be able to update both record list
      var dbRecords = new List<Tuple<IRecBase, IRecBase>>();
      // GetChangedList returns a snapshot, so records that FindDbRecord appends during the loop
      // are not visited. A failing record is logged and left out of dbRecords, and the loop goes
      // on.
      foreach (var parsedObj in GetChangedList())
      {
        try
        {
          if (parsedObj is not IRecBase parsedRec)
            continue;

          ScriptData.CurrentRecord = parsedRec;
          // Use default values before copying, so a default value can be overwritten
          UseDefaultValues(parsedRec, "BEFORECOPY");

          // BEFORECOPY runs on the parsed record so that copied values can overwrite it; AFTERCOPY
          // then fills only fields the copy left unchanged, and BEFOREPOST overwrites
          // unconditionally.
          var dbRec = CopyValues(parsedRec); 

          // Use default values after copying, because they should not be overriden by parsed values
          UseDefaultValues(dbRec, "AFTERCOPY");
          UseDefaultValues(dbRec, "BEFOREPOST");

          // In the base class this drops records with key id -1 from the changed set.
          CheckRecord((T)dbRec);

          dbRecords.Add(new Tuple<IRecBase, IRecBase>(parsedRec, dbRec));
        }
        catch (Exception ex)
        {
          SingletonProvider<ErrorList>.Instance.Add(new Exception("Error while updating data", ex),
            DalnoNor.MessageStatus.Error);
        }
      }

      // Post the database records
      var post = DbList.Post(trans, false);
      // Post's result gates the rest: if Post fails, no AFTERPOST SQL runs, though values are
      // still copied back and records reset to Unchanged. The && also stops further SQL after the
      // first failed record.
      foreach (var dbRec in dbRecords)
        try
        {
          dbRec.Item1.CopyFrom(dbRec.Item2);
          dbRec.Item1.UpdateState = UpdateStates.Unchanged;
          post = post && PostMasterRecord(trans, dbRec.Item2);
        }
        catch (Exception ex)
        {
          SingletonProvider<ErrorList>.Instance.Add(new Exception("Error while copying new values After Post", ex),
            DalnoNor.MessageStatus.Error);
        }

      return post;
    }

    /// <summary>
    /// Every record whose state is not Unchanged, as a separate list.
    /// </summary>
    public IList GetChangedList()
    {
      return DbList.Where(p => p.UpdateState != UpdateStates.Unchanged).ToList();
    }

    /// <summary>
    /// Runs the AFTERPOST defaults whose template names start with "SQL", in string order, so
    /// "SQL10" runs before "SQL2". Returns true when there is nothing to run.
    /// </summary>
    private bool PostMasterRecord(IDataTransaction trans, IRec? record)
    {
      if (record == null)
        return true;
      ScriptData.CurrentRecord = record;
      if (ScriptData.RequestDefaults(record, "AFTERPOST") is not List<TemplateField> defaultValues)
        return true;
      if (!defaultValues.Any())
        return true;
      var afterPosts = defaultValues
        .Where(p => p.TemplateName.StartsWith("SQL"))
        .OrderBy(p => p.TemplateName);
      var post = true;
      foreach (var afterPost in afterPosts)
        if (afterPost.CalculatedValues.TryGetValue("VALUE", out var textValue))
          if (!string.IsNullOrEmpty(textValue?.ToString()))
          {
            // The command is built from the VALUE text and the full defaults list; a null command
            // is skipped.
            var pSqlCommand = SqlCommandMaker.GetSqlCommand(textValue.ToString()!, defaultValues);
            if (pSqlCommand == null)
              continue;
            post = post && trans.ExecuteCommand(pSqlCommand, false);
          }

      return post;
    }

    /// <summary>
    /// A record with key id -1 is set to Unchanged, so GetChangedList no longer reports it.
    /// </summary>
    protected virtual void CheckRecord(T? rec)
    {
      if (rec != null && rec.GetKeyId() == -1)
        rec.UpdateState = UpdateStates.Unchanged;
    }

    /// <summary>
    /// Hook; the base class never reports a deletion, so CopyValues always copies.
    /// </summary>
    protected virtual bool IsDeleted(T? parsedRec)
    {
      return false;
    }

    protected void InternalLoadList(RecordList<T> list)
    {
      isChanged = false;
      // Each call adds these two handlers to the list passed in.
      list.OnBeforeLoad += (_, args) => { PrepareLoad(args.RecList, args.Transaction); };
      list.OnRecordChanged += (_, _) => { isChanged = true; };
      try
      {
        // Load may throw a BefundException; one of Type "TABLENOTDEFINED" is ignored and the list
        // stays as Load left it, while any other is rethrown.
        list.Load();
      }
      catch (BefundException e)
      {
        if (!e.Type.Equals("TABLENOTDEFINED"))
          throw;
      }

      // Removing before adding keeps a single ItemAdded subscription if the same list passes
      // through here again.
      list.ItemAdded -= DoOnItemAdded;
      list.ItemAdded += DoOnItemAdded;
    }

    /// <summary>
    /// Only records added in Insert state get ONADD defaults, and those fill only fields not
    /// already changed.
    /// </summary>
    protected void DoOnItemAdded(object? sender, GenericItemEventArgs<T> e)
    {
      if (e.Item == null)
        return;
      if (e.Item.UpdateState == UpdateStates.Insert)
        UseDefaultValues(e.Item, "ONADD");
    }

    private void DoOnItemUpdated(object? sender, GenericItemEventArgs<T> e)
    {
      if (e.Item == null)
        return;
      if (e.Item.UpdateState == UpdateStates.Update)
        updatedItems.Add(e.Item);
    }

    /// <summary>
    /// Applies ONUPDATE to each queued record, then clears the queue.
    /// </summary>
    public void HandleEvents()
    {
      foreach (var rec in updatedItems)
        UseDefaultValues(rec, "ONUPDATE");
      updatedItems.Clear();
    }

    private void PrepareLoad(IRecordList recList, IDataTransaction trans)
    {
      onPrepareLoad?.Invoke(recList, trans);
    }

    /// <summary>
    /// Copies the values of the parsed record into a record of the database.
    /// If no database record is found the record is added to the database.
    /// </summary>
    /// <param name="parsedRec">The parsed record</param>
    /// <returns>The database record</returns>
    private IRecBase? CopyValues(IRecBase parsedRec)
    {
      // If IsDeleted holds, only ONREMOVE runs. Otherwise only the fields named in ChangedRecords
      // are copied, using GetValidValue. Each sub-record's changed fields go through
      // UpdateSubValue with the path [table name, sub-record key]. Any exception is logged and
      // null is returned.
      try
      {
        if (parsedRec is not T parsedTempl)
          return null;
        var dbRec = FindDbRecord(parsedTempl);
        if (IsDeleted(parsedTempl))
        {
          UseDefaultValues(dbRec, "ONREMOVE");
          return dbRec;
        }

        foreach (var item in parsedTempl.ChangedRecords.ToNameList().ToList())
        {
          if (dbRec != null)
            dbRec.SetValueIC(parsedTempl.GetValidValue(item), item);
        }

        if (parsedTempl.SubRecords == null || !parsedTempl.SubRecords.Any())
          return dbRec;
        foreach (var sub in parsedTempl.SubRecords.Values)
        {
          // The key is the first one whose value equals sub.
          var recName = parsedTempl.SubRecords.Where(pair => pair.Value == sub).Select(pair => pair.Key)
            .FirstOrDefault();
          foreach (var item in sub.ChangedRecords.ToNameList())
          {
            if (dbRec != null)
              dbRec.UpdateSubValue(item, new List<string> { dbRec.Table.Name, recName! }, ((IRec)sub).GetValueIC(item));
          }
        }

        return dbRec;
      }
      catch (Exception ex)
      {
        SingletonProvider<ErrorList>.Instance.Add(
          new Exception("Error while copying new values into the database records", ex),
          DalnoNor.MessageStatus.Error);
      }

      return null;
    }

    /// <summary>
    /// Searches for the matching record in the database.
    /// No record was found a new one is added to the list.
    /// </summary>
    /// <param name="parsedRec">The parsed record</param>
    /// <returns>The database record</returns>
    private IRecBase? FindDbRecord(IRecBase? parsedRec)
    {
      // An unmatched parsed record gets a new Insert record appended to DbList, so it will be
      // inserted.
      return DbList.FindItem(parsedRec) ?? AddDbRecord();
    }

    /// <summary>
    /// Uses the default values (a fixed value or a lookup in a table) as specified in the settings
    /// </summary>
    /// <param name="rec">The record that should be affected</param>
    /// <param name="when">The event defining that moment when the database is updated</param>
    private void UseDefaultValues(IRecBase? rec, string when)
    {
      if (rec == null)
        return;
      // Set first so that scripts computing the defaults see this record.
      ScriptData.CurrentRecord = rec;
      if (ScriptData.RequestDefaults(rec, when) is not List<TemplateField> defaultValues)
        return;
      foreach (var field in defaultValues)
        try
        {
          if (field.CalculatedValues.TryGetValue("VALUE", out var textVal))
          {
            // For AFTERCOPY and ONADD, a field already in ChangedRecords keeps its value; at every
            // other moment VALUE overwrites it.
            if (when == "AFTERCOPY" || when == "ONADD")
            {
              if (rec.ChangedRecords.Contains(field.TemplateName))
                continue;
              rec.SetValueIC(textVal, field.TemplateName);
            }
            else
            {
              rec.SetValueIC(textVal, field.TemplateName);
            }

            continue;
          }

          // Without VALUE, a LOOKUP list plus an INDEX picks that item's Text: with 3 items, INDEX
          // 2 sets the third item's Text, and INDEX 3 leaves the field as it is. A failing field
          // is logged and the rest go on.
          if (!field.CalculatedValues.TryGetValue("LOOKUP", out var lookupVal))
            continue;
          var list = (List<DataItem>)lookupVal;
          if (field.CalculatedValues.TryGetValue("INDEX", out var indexVal) && list.Count > 0 && indexVal != null &&
              (int)indexVal < list.Count)
            rec.SetValueIC(list[(int)indexVal].Text, field.TemplateName);
        }
        catch (Exception ex)
        {
          SingletonProvider<ErrorList>.Instance.Add(new Exception("Error trying using a default table value", ex),
            DalnoNor.MessageStatus.Error);
        }
    }


    /// <summary>
    /// Adds a new record into the list
    /// </summary>
    /// <returns>The new record</returns>
    private IRecBase? AddDbRecord()
    {
      // Same creation as in GetNewRecord, but without parameter values and without setting
      // isChanged.
      var newRec = RecordBase.NewInstance<T>(DbList.Table);
      if (newRec == null)
        return null;
      newRec.UpdateState = UpdateStates.Insert;
      DbList.Add(newRec);
      return newRec;
    }
  }
}
