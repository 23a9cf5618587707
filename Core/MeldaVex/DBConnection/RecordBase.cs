/*
 * Keeps a database record's change state and the list of changed fields, and reads and writes its
 * properties by name through reflection. New records start Added, while loading from a reader or
 * NewInstance sets them Unchanged. Typed SetPropValue calls route through Changed, which asks
 * OnRecordChanged, turns Unchanged into Modified, records a SqlParameterData entry and tells the
 * owning RecordList. The UpdateState setter pushes non-Unchanged states up to an unchanged
 * MasterRecord and pushes Unchanged down to every sub-record, clearing ChangedRecords. Sub-records
 * are built from reader columns split by table descriptions and are kept by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using BraneRa;
using LorleVel;
using LorleVel.Attributes;

namespace MeldaVex.DBConnection;

[Serializable]
public class RecordBase : IRecBase
{
    /// <summary>
    /// When set by DisableChanging, Changed still applies accepted values but neither marks the
    /// state nor records the field. It is not serialized, so it comes back false after
    /// deserialization.
    /// </summary>
    [NonSerialized]
    private bool disabled;
    private UpdateStates updateState;
    /// <summary>
    /// Null until RegisterSubRecord adds the first sub-record; keyed by the name passed there,
    /// which is the table name when loaded from a reader.
    /// </summary>
    private Dictionary<string, IRecBase> subRecords;

    /// <summary>
    /// Only a string is parsed; any other input, an unknown name, or a numeric string naming no
    /// defined value falls back to Unchanged. For example "99", if no member has that value, parses
    /// to an undefined value whose text has no comma, so the thrown exception is swallowed and
    /// Unchanged is returned; a flag combination whose text contains a comma is returned as parsed.
    /// </summary>
    public static UpdateStates ConvertObjectToUpdateStates(object value)
    {
        try
        {
            if (value is string)
            {
                var result = (UpdateStates)Enum.Parse(typeof(UpdateStates), (string)value);
                if (!Enum.IsDefined(typeof(UpdateStates), result) && !result.ToString().Contains(","))
                    throw new InvalidOperationException(
                        $"{value} is not an underlying value of the YourEnum enumeration.");
                return result;
            }
        }
        catch (Exception)
        {
        }

        return UpdateStates.Unchanged;
    }

    /// <summary>
    /// ChangedRecords is get-only and can only be created here; a new record starts Added, and its
    /// MasterRecord is still null so nothing is pushed up.
    /// </summary>
    public RecordBase()
    {
        ChangedRecords = new NamedItemCollection<SqlParameterData>();
        UpdateState = UpdateStates.Added;
        disabled = false;
    }

    //for selection when used in a ComboBox
    public bool IsSelected
    {
        // The base hooks report false and drop the assigned value, so IsSelected stays false
        // unless GetIsSelected and SetIsSelected are overridden.
        get => GetIsSelected();
        set => SetIsSelected(value);
    }

    /// <summary>
    /// Raised by GetExternalObject so that a handler can supply an object by name and optional id.
    /// </summary>
    public event GetObjectEventHandler OnGetExternalObject;

    /// <summary>
    /// Returns null here; derived records supply the typed data item.
    /// </summary>
    public virtual T GetData<T>() where T : DiBase
    {
        return default(T);
    }

    protected virtual DiBase CreateDataItem()
    {
        return new DiBase();
    }

    #region IRecBase Members

    [XmlIgnore]
    [Browsable(false)]
    public object AuxilaryData { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public IRecBase MasterRecord { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public IRecBase OwnerRecord { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public Dictionary<string, IRecBase> SubRecords => subRecords;

    [XmlIgnore]
    public UpdateStates UpdateState
    {
        get => updateState;
        // Propagation runs only when the state actually changes, and before the field is written.
        // A non-Unchanged state is copied to an unchanged MasterRecord, which may push further up
        // through its own setter, and Unchanged is copied to every sub-record. For example a child
        // going Modified turns an Unchanged master Modified, while an Added master stays Added.
        set
        {
            if (updateState != value)
            {
                if (value != UpdateStates.Unchanged && MasterRecord != null &&
                    MasterRecord.UpdateState == UpdateStates.Unchanged)
                    MasterRecord.UpdateState = value;
                if (value == UpdateStates.Unchanged && SubRecords != null)
                    foreach (var item in SubRecords)
                        item.Value.UpdateState = value;
            }

            updateState = value;

            // Clearing happens on every Unchanged assignment, even when the state was already
            // Unchanged, so assigning Unchanged drops all recorded fields.
            if (value == UpdateStates.Unchanged) ChangedRecords.Clear();
        }
    }

    [XmlIgnore]
    public IRecordList RecordList { get; set; }

    [XmlIgnore]
    [field: NonSerialized]
    public NamedItemCollection<SqlParameterData> ChangedRecords { get; }

    [XmlIgnore]
    [Browsable(false)]
    public TableDescription Table { get; set; }

    #endregion

    #region IRec Members

    public virtual int GetKeyId()
    {
        // -1 stands for a record with no Id.
        return -1;
    }

    /// <summary>
    /// The records of a detail table with its parameters set to the given values, each owned by this record.
    /// </summary>
    protected RecordList<T> LoadOwnedDetail<T>(TableDescription table, params (string Name, object Value)[] parameters) where T : IRecBase
    {
        // Values are written into the given TableDescription's parameters, so they stay set on
        // that object after the call.
        foreach (var (name, value) in parameters)
            table.GetParameterByName(name).Value = value;
        // RecordList must be assigned, as its DbConn serves the new list.
        var list = new RecordList<T>(RecordList.DbConn, table);
        list.Load();
        foreach (var item in list)
            item.OwnerRecord = this;
        return list;
    }

    /// <summary>
    /// Writes the field directly instead of using the UpdateState setter, so neither MasterRecord
    /// nor sub-records are touched; only this record's state and changed fields are reset.
    /// </summary>
    public void Cancel()
    {
        updateState = UpdateStates.Unchanged;
        ChangedRecords.Clear();
    }

    public virtual bool DoBeforePost(IWorkingDataTransaction trans)
    {
        return true;
    }

    public virtual bool DoAfterPost(IWorkingDataTransaction trans)
    {
        return true;
    }

    public void LoadFromReader(IDataReader reader, TableDescription[] array)
    {
        // The setter also clears ChangedRecords and resets already registered sub-records before
        // any column is loaded.
        UpdateState = UpdateStates.Unchanged; //disabling change handling
        // Without sub-tables each column is offered to this record's LoadProperty under its
        // upper-cased name; with sub-tables but no array, no column is loaded at all.
        if (Table?.SubTables == null)
            for (var i = 0; i < reader.FieldCount; i++)
                LoadProperty(reader, reader.GetName(i).ToUpper(), i);
        else if (array != null)
        {
            // Entry 0 of array is not read; array[1] is the first sub-table, so array needs at
            // least two entries. Columns before its FirstFieldIndex go to this record, and each
            // table's FirstFieldIndex starts a new sub-record. Example: FirstFieldIndex 4 and 7
            // for array[1] and array[2] send columns 0-3 here, 4-6 to the first sub-record and 7
            // onward to the second.
            var tp = 1;
            var nextTable = array[tp];
            IRecBase rec = this;

            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (nextTable != null && i == nextTable.FirstFieldIndex)
                {
                    // A DB null in a sub-table's first column leaves rec null, so that table's
                    // columns are skipped until the next table starts; after the last table
                    // nextTable stays on it, and no later index matches it again.
                    rec = reader.IsDBNull(i) ? null : CreateInstance(nextTable);
                    if (tp < array.Length - 1) nextTable = array[++tp];
                }

                rec?.LoadProperty(reader, reader.GetName(i).ToUpper(), i);
            }
        }

        // Runs the derived hook, then resets to Unchanged so any changes recorded by LoadProperty
        // or the hook are discarded and the record starts clean.
        AfterLoadedProperties(reader);
        UpdateState = UpdateStates.Unchanged; //disabling change handling
        ChangedRecords.Clear();
    }

    /// <summary>
    /// Needs a public parameterless constructor on RecordType; a type that is not IRecBase yields
    /// null and its columns are skipped. If the name is already registered, RegisterSubRecord
    /// swallows the duplicate-key error, so the record is still loaded but is not reachable through
    /// SubRecords and its MasterRecord is not set.
    /// </summary>
    private IRecBase CreateInstance(TableDescription nextTable)
    {
        if (!(Activator.CreateInstance(nextTable.RecordType) is IRecBase rec))
            return null;

        rec.Table = nextTable;
        RegisterSubRecord(nextTable.Name, rec);
        rec.UpdateState = UpdateStates.Unchanged; //disabling change handling
        return rec;
    }

    public virtual void LoadFromRecord(RecordBase chainedRec)
    {
        //To override, if necessary
    }

    /// <summary>
    /// Returns false without a transaction; otherwise the transaction does the refresh and decides
    /// the result.
    /// </summary>
    public virtual bool Refresh(IDataTransaction trans)
    {
        return trans != null && trans.Refresh(this);
    }

    /// <summary>
    /// Runs the after-load hook with no reader, so overrides of AfterLoadedProperties must accept a
    /// null reader.
    /// </summary>
    public void LoadProperties()
    {
        AfterLoadedProperties(null);
    }

    /// <summary>
    /// The base consumes no column; overrides return true when they took the value for propName.
    /// </summary>
    public virtual bool LoadProperty(IDataReader reader, string propName, int index)
    {
        return false;
    }

    protected virtual void AfterLoadedProperties(
        IDataReader
            reader) //this method has to initializes all child records in the record, and to set record references where child records contain the record
    {
    }

    /// <summary>
    /// Resolves the property on the runtime type and reads it through InternalGetValue; a name with
    /// no property gives null.
    /// </summary>
    public virtual object GetValue(string paramName)
    {
        var propertyInfo = GetPropertyInfo(paramName);
        return InternalGetValue(paramName, propertyInfo);
    }

    public virtual object GetValueIC(string paramName) // case insensitive

    {
        // Unlike GetValue, accepts dotted paths and never throws: any exception is added to the
        // shared ErrorList and null is returned.
        try
        {
            if (paramName.Contains("."))
            {
                // For example "Order.Customer.Name" becomes ["Order", "Customer", "Name"], walked
                // from this record by GetPropertyValue.
                var names = paramName.Split('.').ToList();
                return GetPropertyValue(this, names);
            }

            var info = GetPropertyInfo(paramName);
            return InternalGetValue(paramName, info);
        }
        catch (Exception e)
        {
            SingletonProvider<ErrorList>.Instance.Add(e);
        }

        return null;
    }

    public object GetValidValue(string paramName) // case insensitive

    {
        var value = GetValueIC(paramName);
        // Null means either no value or a value IsValidValue rejects; the base check accepts
        // everything.
        return IsValidValue(value, paramName) ? value : null;
    }

    public bool UpdateSubValue<T>(string paramName, List<string> subtables, T value)
    {
        // Works on a copy so the caller's list is left intact. The first entry names the current
        // level and is dropped; the next is looked up as a property holding a RecordBase, then as
        // a sub-record key (upper-cased and trimmed). Example: ["X", "ORDER"] with paramName "Qty"
        // drops "X", finds ORDER and calls its UpdateSubValue with ["ORDER"], where one entry is
        // left, so Qty is set there. With one entry or no match the value is set on this record.
        var subs = new List<string>(subtables);
        if (subs.Count > 1)
        {
            subs.RemoveAt(0);
            var info = GetPropertyInfo(subs[0]);
            var record = info?.GetValue(this, null) as RecordBase;
            if (record != null) return record.UpdateSubValue(paramName, subs, value);

            if (SubRecords != null && subs.Any() && SubRecords.TryGetValue(subs[0].ToUpper().Trim(), out var subRec))
                return subRec.UpdateSubValue(paramName, subs, value);
        }

        return this.SetValueIC(value, paramName);
    }

    /// <summary>
    /// The base ignores the constraint name and returns the exception text.
    /// </summary>
    public virtual string HandleEntityError(string constraint, Exception exception)
    {
        return exception.Message;
    }

    /// <summary>
    /// Returns true only when a property was found and its value changed; the raw value is compared
    /// first and the converted value again further down.
    /// </summary>
    public bool SetValueIC<T>(T value, string paramName)
    {
        var propInfo = GetPropertyInfo(paramName);
        var oldValue = InternalGetValue(paramName, propInfo);
        if (oldValue != null && oldValue.Equals(value)) return false;

        if (oldValue == null && value == null) return false;

        if (propInfo != null)
        {
            // to handle nullable properties
            // for example: the value is empty, the property is string type and with nullable declaration -> the value will be set to null
            // this is important to handle properties which was registered as non-nullable in previous version
            // but now they are nullable
            if (typeof(T) == typeof(string) && value is string && value.ToString().Equals("") && propInfo.PropertyType.FullName != null &&
                (propInfo.PropertyType.FullName.Equals(typeof(string).FullName) || Nullable.GetUnderlyingType(propInfo.PropertyType) != null))
            {
                // Example: an int? property holding 5 given "" becomes null and true is returned,
                // with nothing added to ChangedRecords. When the current value is already null,
                // the code goes on to the conversion below.
                var oldValueString = GetValueIC(paramName);
                if (oldValueString != null)
                {
                    InternalSetValue(paramName, propInfo, null);
                    return true;
                }
            }

            // Nullable types are unwrapped, so int? converts like int.
            var targetType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;

            var defaultCI = CultureInfo.CurrentCulture;
            // String stays the DbType for types with no branch below, UpdateStates included.
            var dbType = DbType.String;
            object newValue;
            try
            {
                if (value == null || value is DBNull)
                {
                    newValue = null;
                }
                else if (targetType == typeof(float))
                {
                    // An empty string means no value for numeric targets, e.g. "" for an int?
                    // property gives null; bool has no such case.
                    newValue = value.Equals("") ? default(float?) : value.ConvertObjectToFloat();
                    dbType = DbType.Single;
                }
                else if (targetType == typeof(double))
                {
                    newValue = value.Equals("") ? default(double?) : value.ConvertObjectToDouble();
                    dbType = DbType.Double;
                }
                else if (targetType == typeof(int))
                {
                    newValue = value.Equals("") ? default(int?) : value.ConvertObjectToInt();
                    dbType = DbType.Int32;
                }
                else if (targetType == typeof(short))
                {
                    newValue = value.Equals("") ? default(short?) : value.ConvertObjectToShort();
                    dbType = DbType.Int16;
                }
                else if (targetType == typeof(bool))
                {
                    newValue = value.ConvertObjectToBoolean();
                    dbType = DbType.Boolean;
                }
                else if (targetType == typeof(UpdateStates))
                {
                    newValue = ConvertObjectToUpdateStates(value);
                }
                else
                {
                    try
                    {
                        // Other types, such as string, DateTime or decimal, go through
                        // Convert.ChangeType under the current culture.
                        newValue = value == null || value is DBNull ? null : Convert.ChangeType(value, targetType);
                    }
                    catch
                    {
                        //retry in case of CurrentCulture error (when a numeric value is displayed in a grid with a different culture)
                        // Changes the thread culture for the retry; the finally block always
                        // restores the culture saved before conversion.
                        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                        // If this retry also fails, the exception propagates out of SetValueIC.
                        newValue = value == null || value is DBNull ? null : Convert.ChangeType(value, targetType);
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = defaultCI;
            }


            // Example: an int property holding 5 given "5" passes the raw check above, converts to
            // 5 here and returns false without writing.
            if (oldValue != null && oldValue.Equals(newValue))
                return false;
            if (oldValue == null && newValue == null) return false;
            InternalSetValue(paramName, propInfo, newValue);
            // A property setter that calls Changed has already listed the name, so the check
            // avoids a second entry; an entry already present keeps the value from its first
            // change. This path does not change UpdateState itself.
            if (!ChangedRecords.Contains(propInfo.Name))
                ChangedRecords.Add(new SqlParameterData(propInfo.Name, dbType, 0, newValue));
            return true;
        }

        //in case the paramName is a subrecord string
        if (paramName.Contains("."))
        {
            var names = paramName.Split('.').ToList();
            var record = GetValue(names[0]) as IRecBase;
            if (record != null)
            {
                names.RemoveAt(0);
                return record.UpdateSubValue(names.Last(), names.GetRange(1, names.Count - 1), value);
            }
        }

        // With no property and no sub-record, the virtual SetValue gets the raw value and false is
        // returned whatever it does.
        SetValue(paramName, value);
        return false;
    }

    #endregion

    public object GetValue(List<string> properties)
    {
        return GetPropertyValue(this, properties);
    }

    /// <summary>
    /// Assigns the value as given, with no conversion and no tracking beyond what the property
    /// setter does; an unknown name does nothing.
    /// </summary>
    public virtual void SetValue(string paramName, object value)
    {
        var propInfo = GetPropertyInfo(paramName);
        InternalSetValue(paramName, propInfo, value);
    }

    /// <summary>
    /// Example: with FieldPrefix "CU_", "CU_NAME" becomes "NAME" while "NAME" is returned as is;
    /// the match is case-sensitive.
    /// </summary>
    protected string CheckPrefix(string propName)
    {
        if (string.IsNullOrEmpty(Table?.FieldPrefix)) return propName;

        return !propName.StartsWith(Table.FieldPrefix) ? propName : propName.Substring(Table.FieldPrefix.Length);
    }

    public void CopyFrom(IRecBase rec)
    {
        // Covers every public writable property without DoNotCopyAttribute, so Table, RecordList,
        // AuxilaryData and IsSelected are copied too; values go through the setters, which may
        // record changes.
        var thisRecProperties = GetType().GetProperties().Where(p =>
            p.CanWrite && !p.IsDefined(typeof(DoNotCopyAttribute), false)); //must not include subrecords
        foreach (var prop in thisRecProperties)
            try
            {
                if (prop.Name == "UpdateState" || prop.Name == "MasterRecord" || prop.Name == "OwnerRecord")
                    continue;
                var propInfo = rec.GetType().GetProperty(prop.Name);
                if (propInfo != null && propInfo.CanRead)
                {
                    var value = propInfo.GetValue(rec, null);
                    // A property holding a record is copied into this record's existing object
                    // instead of being replaced, and is skipped when that object is null; any
                    // property that throws is skipped silently.
                    if (value is IRecBase recBase)
                        (prop.GetValue(this, null) as IRecBase)?.CopyFrom(recBase);
                    else if (prop.CanWrite)
                        prop.SetValue(this, value, null);
                }
            }
            catch
            {
                //ignore
            }
    }

    public void CopyValues(IRecBase rec)
    {
        // Unlike CopyFrom, this ignores DoNotCopyAttribute, copies MasterRecord, OwnerRecord and
        // RecordList, assigns nested records by reference and lets exceptions propagate; only
        // UpdateState and Table are left alone.
        var thisRecProperties = GetType().GetProperties().Where(p => p.CanWrite);
        foreach (var prop in thisRecProperties)
        {
            if (prop.Name == "UpdateState" || prop.Name == "Table")
                continue;
            var propInfo = rec.GetType().GetProperty(prop.Name);
            if (propInfo != null && propInfo.CanRead)
            {
                var value = propInfo.GetValue(rec, null);
                prop.SetValue(this, value, null);
            }
        }
    }

    public void CopyValues(IRecBase rec, IList<string> excludedProperties)
    {
        if (rec == null)
            return;
        if (excludedProperties == null)
        {
            CopyValues(rec);
            return;
        }

        // Properties come from rec's type but are set on this record, so this record must be of a
        // type that declares each of them or reflection throws. This overload keeps the master,
        // owner and list references, which the null-list path copies.
        var recProperties = rec.GetType().GetProperties().Where(p => p.CanWrite && p.CanRead);
        foreach (var p in recProperties)
            if (p.Name != "OwnerRecord" && p.Name != "MasterRecord" && p.Name != "RecordList" && p.Name != "OwnerRecord" &&
                p.Name != "UpdateState" && p.Name != "Table" && !excludedProperties.Contains(p.Name))
            {
                var value = p.GetValue(rec, null);
                p.SetValue(this, value, null);
            }
    }

    public void Merge(IRecBase source)
    {
        // Only fields listed as changed on source fill values that are null here, and existing
        // values win; writes use SetValue, so no conversion is done.
        foreach (SqlParameterData item in source.ChangedRecords)
            if (GetValue(item.Name) == null)
                SetValue(item.Name, source.GetValue(item.Name));
    }

    public static T NewInstance<T>(TableDescription tableDescription) where T : IRecBase
    {
        // Requires a public parameterless constructor. The record is set to Unchanged, overriding
        // the Added state from the constructor, so it is treated as an existing record.
        var inst = Activator.CreateInstance(typeof(T)) as IRecBase;
        if (inst == null) return default(T);

        inst.Table = tableDescription;
        inst.UpdateState = UpdateStates.Unchanged;
        return (T)inst;
    }

    /// <summary>
    /// Returns null with no subscriber; otherwise it returns whatever Value the handlers left in
    /// the event arguments, the last one winning when several set it. The delegate is copied first
    /// so an unsubscribe between the check and the call cannot cause a null invocation.
    /// </summary>
    protected object GetExternalObject(string name, int? id)
    {
        var evt = new GetObjectEventArgs(name, id);
        var handler = OnGetExternalObject;
        if (handler == null) return null;
        handler.Invoke(this, evt);
        return evt.Value;
    }

    protected object GetExternalObject(string name)
    {
        return GetExternalObject(name, null as int?);
    }

    public void EnableChanging()
    {
        disabled = false;
    }

    /// <summary>
    /// Affects only Changed: SetValueIC's own ChangedRecords entries and the UpdateState setter
    /// still work while disabled.
    /// </summary>
    public void DisableChanging()
    {
        disabled = true;
    }

    protected virtual void RegisterSubRecord(string name, IRecBase subRec)
    {
        // Creates the dictionary on first use. A duplicate or null name makes Add throw, and the
        // catch then skips setting MasterRecord and the state. Once registered, the sub-record's
        // non-Unchanged states push up to this record, and Unchanged on this record pushes down to
        // it.
        try
        {
            if (SubRecords == null) subRecords = new Dictionary<string, IRecBase>();
            SubRecords?.Add(name, subRec);
            subRec.MasterRecord = this;
            subRec.UpdateState = UpdateStates.Unchanged; //disabling change handling
        }
        catch
        {
            // ignored
        }
    }

    protected virtual bool SetIsSelected(bool value)
    {
        return value;
    }

    protected virtual bool GetIsSelected()
    {
        return false;
    }

    private PropertyInfo GetPropertyInfo(string paramName)
    {
        // Callers treat a null result as no such property.
        return GetType().GetPropertyInfo(paramName);
    }

    protected virtual bool InternalCheckValue(object value, string paramName)
    {
        return true;
    }

    public virtual bool IsValidValue(object value, string paramName)
    {
        return InternalCheckValue(value, paramName);
    }

    /// <summary>
    /// Does nothing when the property was not found.
    /// </summary>
    protected virtual void InternalSetValue(string paramName, PropertyInfo propInfo, object value)
    {
        propInfo?.SetValue(this, value, null);
    }

    protected virtual object InternalGetValue(string paramName, PropertyInfo propertyInfo)
    {
        // Null when the property is missing; the base IsBlob is false, so values pass through
        // unchanged.
        object value = null;
        if (propertyInfo != null)
        {
            value = propertyInfo.GetValue(this, null);
            // Blob values are read back as text and converted to a byte array; a null blob value
            // stays null.
            if (IsBlob(paramName)) return value?.ToString().StringToByteArray();
        }

        return value;
    }

    protected virtual bool IsBlob(string propName)
    {
        return false;
    }

    /// <summary>
    /// When the current object is a non-empty IRecordList, its first record is used, so a path
    /// through a list reads only the first item. The last name on a record goes through GetValueIC,
    /// which handles dotted names and logs errors; other steps use plain reflection, and a missing
    /// step yields null. Example: ["Lines", "Qty"] on an order whose Lines is a list returns Qty of
    /// the first line.
    /// </summary>
    private object GetPropertyValue(object record, List<string> properties)
    {
        if (properties == null)
            return null;
        var list = record as IRecordList;
        //ReSharper disable once UsePatternMatching
        if (list != null && list.Count > 0)
            record = list[0];
        if (record == null || properties.Count == 0)
            return null;
        if (properties.Count == 1)
        {
            if (record is IRecBase recBase)
                return recBase.GetValueIC(properties[0]);
            var p = record.GetType().GetPropertyInfo(properties[0]);
            return p?.GetValue(record, null);
        }

        var info = record.GetType().GetPropertyInfo(properties[0]);
        return GetPropertyValue(info?.GetValue(record, null), properties.GetRange(1, properties.Count - 1));
    }

    /// <summary>
    /// Each overload returns the value the caller should store: the old value when the values are
    /// equal or when OnRecordChanged rejects the new one, otherwise the new value. With changeState
    /// false the value is applied without marking the state or recording the field.
    /// </summary>
    protected virtual short? SetPropValue(string propName, short? oldValue, short? newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Int16, changeState)) return newValue;
        return oldValue;
    }

    protected virtual short SetPropValue(string propName, short oldValue, short newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Int16, changeState)) return newValue;
        return oldValue;
    }

    protected virtual int? SetPropValue(string propName, int? oldValue, int? newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Int32, changeState)) return newValue;
        return oldValue;
    }

    protected virtual int SetPropValue(string propName, int oldValue, int newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Int32, changeState)) return newValue;
        return oldValue;
    }

    protected virtual string SetPropValue(string propName, string oldValue, string newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.String, changeState)) return newValue;
        return oldValue;
    }

    protected virtual float? SetPropValue(string propName, float? oldValue, float? newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Single, changeState)) return newValue;
        return oldValue;
    }

    protected virtual float SetPropValue(string propName, float oldValue, float newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Single, changeState)) return newValue;
        return oldValue;
    }

    protected virtual double SetPropValue(string propName, double oldValue, double newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Double, changeState)) return newValue;
        return oldValue;
    }

    protected virtual double? SetPropValue(string propName, double? oldValue, double? newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Double, changeState)) return newValue;
        return oldValue;
    }

    protected virtual bool SetPropValue(string propName, bool oldValue, bool newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Boolean, changeState)) return newValue;
        return oldValue;
    }

    protected virtual DateTime? SetPropValue(string propName, DateTime? oldValue, DateTime? newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.DateTime, changeState)) return newValue;
        return oldValue;
    }

    protected virtual DateTime SetPropValue(string propName, DateTime oldValue, DateTime newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.DateTime, changeState)) return newValue;
        return oldValue;
    }

    /// <summary>
    /// Byte arrays are recorded with DbType.Byte, the same as a single byte.
    /// </summary>
    protected virtual byte[] SetPropValue(string propName, byte[] oldValue, byte[] newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Byte, changeState)) return newValue;
        return oldValue;
    }

    protected virtual byte SetPropValue(string propName, byte oldValue, byte newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        if (Changed(propName, newValue, DbType.Byte, changeState)) return newValue;
        return oldValue;
    }


    /// <summary>
    /// Maps the underlying type to a DbType: enums map by their underlying integer type, and types
    /// with no case, such as Guid or char, fall back to String. Example: long? gives Int64 and
    /// decimal gives Decimal.
    /// </summary>
    protected virtual T SetPropValue<T>(string propName, T oldValue, T newValue, bool changeState = true)
    {
        if (oldValue.IsEqual(newValue)) return oldValue;
        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        var dbType = type == typeof(byte[]) ? DbType.Byte : type == typeof(bool) ? DbType.Boolean : Type.GetTypeCode(type) switch
        {
            TypeCode.Int16 => DbType.Int16, TypeCode.Int32 => DbType.Int32, TypeCode.Int64 => DbType.Int64,
            TypeCode.Single => DbType.Single, TypeCode.Double => DbType.Double, TypeCode.Decimal => DbType.Decimal,
            TypeCode.DateTime => DbType.DateTime, TypeCode.Byte => DbType.Byte, _ => DbType.String
        };
        if (Changed(propName, newValue, dbType, changeState)) return newValue;
        return oldValue;
    }

    /// <summary>
    /// Returns whether OnRecordChanged accepted the value; the change is recorded only when
    /// changeState is set (the default) and changing is not disabled, and the same name may be added
    /// more than once.
    /// </summary>
    protected bool Changed(string propName, object propValue, DbType dbtype, bool changeState = true)
    {
        if (OnRecordChanged(propName, propValue))
        {
            if (changeState && !disabled)
            {
                // Only Unchanged becomes Modified, and an Added record stays Added; through the
                // setter this also marks an unchanged MasterRecord Modified.
                if (UpdateState == UpdateStates.Unchanged)
                    UpdateState = UpdateStates.Modified;
                ChangedRecords.Add(new SqlParameterData(propName, dbtype, 0, propValue));
                RecordList?.DoOnRecordChanged(this, propName, propValue);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Override to veto a change: returning false keeps the old value in SetPropValue and records
    /// nothing.
    /// </summary>
    protected virtual bool OnRecordChanged(string propName, object propValue)
    {
        return true;
    }

    /// <summary>
    /// Notifies the owning list without touching the state or ChangedRecords; nothing happens when
    /// there is no list.
    /// </summary>
    protected void TriggerPropertyChanged(string propName, object value)
    {
        RecordList?.DoOnTriggeredPropertyChanged(this, propName, value);
    }
}
