/*
 * Keeps a typed list of database records that loads itself through a connection module or a
 * transaction and writes pending changes back. Deleted records move to a separate list, so
 * PendingUpdates can combine changed live records with deletions. Post sends each pending record
 * either to a subscribed PostChanges handler or to the transaction, and raises AfterPost with a
 * running count after each one. The Items getter loads once, on first access, when the table
 * allows it. Records added to the list get a link back to it and inherit its Table if they have
 * none.
 */
using System.Collections;
using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection;

[Serializable]
public class RecordList<T> : EventList<T>, IRecordList where T : IRecBase
{
    /// <summary>
    /// Removed records stay here until a fully successful Post or until the list is cleared, so
    /// deletions that failed are sent again on the next Post.
    /// </summary>
    private readonly List<T> pDeletedList = [];
    private string recordListName;
    /// <summary>
    /// Set after any load attempt, even a failed one, so Items will not retry the load by itself.
    /// </summary>
    private bool listLoaded;

    public string RecordListName
    {
        get { return recordListName; }
    }

    public IList DeletedRecords
    {
        get { return pDeletedList; }
    }

    public RecordList()
    {
    }

    public RecordList(string recListName)
    {
        recordListName = recListName;
    }

    public RecordList(string recListName, IDbConnectionModul dbcon, TableDescription table)
    {
        recordListName = recListName;
        DbConn = dbcon;
        Table = table;
    }

    public RecordList(IDbConnectionModul dbcon, TableDescription table)
    {
        DbConn = dbcon;
        Table = table;
    }

    /// <summary>
    /// Loads at once through the given transaction; DbConn stays unset, so the parameterless Post
    /// returns false unless DbConn is assigned later.
    /// </summary>
    public RecordList(IDataTransaction trans, TableDescription table)
    {
        Table = table;
        LoadItems(trans);
    }

    public RecordList<T> Items
    {
        get
        {
            // No load happens when Table is null, when AutoLoad is off, or after an earlier load.
            if (!listLoaded && (Table != null && Table.AutoLoad))
            {
                LoadItems(null);
            }
            return this;
        }
    }

    public IEnumerable<T> PendingUpdates
    {
        get
        {
            var newReq = this.Where(record => record.UpdateState != UpdateStates.Original);
            // Only records in the Deleted state are taken; a record that was inserted and then
            // deleted before posting was reset to Original and is skipped.
            var deletedList = pDeletedList.Where(record => record.UpdateState == UpdateStates.Deleted).ToList();
            if (!deletedList.Any())
            {
                return newReq;
            }
            var result = newReq.ToList();
            result.AddRange(deletedList);
            return result;
        }
    }

    public TableDescription Table { get; set; }

    public IDbConnectionModul DbConn { get; set; }

    public IRecBase GetNewItem()
    {
        IRecBase result = Activator.CreateInstance(typeof(T)) as IRecBase;
        if (result != null)
        {
            result.Table = Table;
        }
        return result;
    }

    public bool Post(IDataTransaction transaction, bool ignoreErrors = false)
    {
        if (EventsEnabled)
        {
            bool result = true;
            T[] postList = PendingUpdates.Where((record) => record.UpdateState != UpdateStates.Original).ToArray();
            int count = postList.Length;
            int counter = 0;
            foreach (T record in postList)
            {
                if (PostChanges != null)
                {
                    // The handler is called before result is checked, so every record reaches it
                    // even after an earlier failure.
                    result = PostChanges.Invoke(this, new PostEventArgs<IRecBase>(transaction, record)) && result;
                }
                else
                {
                    if (ignoreErrors)
                    {
                        // With ignoreErrors, PostUpdates runs first, so every record is sent. For
                        // example, if the second of three fails, the third is still posted and the
                        // result is false.
                        result = transaction.PostUpdates(record) && result;
                    }
                    else
                    {
                        // Short-circuit: after the first failure the remaining records are not
                        // sent, but AfterPost still fires for each of them.
                        result = result && transaction.PostUpdates(record);
                    }
                }
                // The counter is incremented first, so listeners see 1 through count.
                AfterPost?.Invoke(this, new AfterPostEventArgs<IRecBase>(transaction, record, count, ++counter));
            }
            if (result)
            {
                pDeletedList.Clear();
            }
            return result;
        }
        // When events are disabled, nothing is posted and the call reports failure.
        return false;
    }

    public IRecBase FindByKey(int keyid)
    {
        return this.FirstOrDefault(p => keyid.Equals(p.GetKeyId()));
    }

    public bool Post()
    {
        if (DbConn != null)
        {
            // The connection and transaction are disposed on both paths; only a failed Post
            // triggers an explicit Rollback here.
            using (IDataConnection conn = DbConn.OpenDataConnection())
            {
                using (IDataTransaction transaction = conn.GetDataTransaction())
                {
                    if (!Post(transaction))
                    {
                        transaction.Rollback();
                        return false;
                    }
                    return true;
                }
            }
        }
        return false;
    }

    public event EventHandler<ChangedEventArgs<IRecBase>> OnRecordChanged;

    public void DoOnRecordChanged(IRecBase record, string propName, object propValue)
    {
        OnRecordChanged?.Invoke(this, new ChangedEventArgs<IRecBase>(record, propName, propValue));
    }

    public event EventHandler<ChangedEventArgs<IRecBase>> OnTriggeredPropertyChanged;

    public void DoOnTriggeredPropertyChanged(IRecBase recordBase, string propName, object propValue)
    {
        OnTriggeredPropertyChanged?.Invoke(this, new ChangedEventArgs<IRecBase>(recordBase, propName, propValue));
    }

    public bool Load()
    {
        return LoadItems(null);
    }


    public void RemoveItem(IRecBase item)
    {
        Remove((T)item);
    }

    public void DeleteItem(IRecBase item)
    {
        Delete((T)item);
    }

    public IRecBase FindItem(IRecBase item)
    {
        return this.FirstOrDefault((p) => p.Equals(item));
    }

    public IRecBase Locate(string propName, object propValue)
    {
        // Returns the first match only; the property is read by name through GetValueIC.
        return this.FirstOrDefault(p => propValue.IsEqual(p.GetValueIC(propName)));
    }

    public IRecBase Locate(List<string> props, object propValue)
    {
        return this.FirstOrDefault(p => propValue.IsEqual(p.GetValue(props)));
    }

    public IRecBase LocateStr(string propName, string propValue)
    {
        // Compares against the text form of the property value, so a record whose property is null
        // compares against null.
        return this.FirstOrDefault(p => propValue.IsEqual(p.GetValueIC(propName)?.ToString()));
    }

    public IRecordList Filter(string propName, object propValue)
    {
        // Records in the Deleted state are left out; the new list receives this list's Table but
        // no DbConn or name.
        IEnumerable<T> filterList = this.Where(p => propValue.IsEqual(p.GetValueIC(propName)) && p.UpdateState != UpdateStates.Deleted);

        RecordList<T> filteredList = new() { Table = Table };
        foreach (T item in filterList)
        {
            filteredList.Add(item);
        }

        return filteredList;
    }

    public IRecordList Filter(string propName, string compOp, object propValue)
    {
        IEnumerable<T> filterList = this.Where((p) => MhFunctions.Compare(p.GetValueIC(propName), compOp, propValue) && p.UpdateState != UpdateStates.Deleted);

        RecordList<T> filteredList = new() { Table = Table };
        foreach (T item in filterList)
        {
            filteredList.Add(item);
        }

        return filteredList;
    }

    public IRecordList Filter(List<string> props, object propValue)
    {
        RecordList<T> filteredList = new() { Table = Table };
        foreach (T item in this.Where(p => propValue.IsEqual(p.GetValue(props)) && p.UpdateState != UpdateStates.Deleted))
        {
            filteredList.Add(item);

        }
        return filteredList;
    }

    /// <summary>
    /// Reading Items can trigger the lazy load on the source first. The copy carries DbConn and
    /// Table but neither the list name nor the deleted records.
    /// </summary>
    public IRecordList Clone()
    {
        RecordList<T> copy = [];
        foreach (T item in Items)
        {
            copy.Add(item);
        }

        copy.DbConn = DbConn;
        copy.Table = Table;
        return copy;
    }

    public event PostChangesEventHandler PostChanges;
    public event EventHandler<AfterPostEventArgs<IRecBase>> AfterPost;

    /// <summary>
    /// Liste lesen und in ItemsList ablegen
    /// </summary>
    /// <returns></returns>
    private bool LoadItems(IDataTransaction trans)
    {

        // Clearing first makes a reload replace the current rows instead of appending to them.
        Clear();
        DoBeforeLoad(this, trans);
        bool result;
        if (trans == null)
        {
            // Without a transaction the connection module fills the list; with no DbConn the load
            // fails and returns false.
            result = DbConn?.QuickFill(this) ?? false;
        }
        else
        {
            result = trans.Fill(Table, this);
        }
        listLoaded = true;
        return result;
    }

    protected override void AfterItemInsert(T item)
    {
        item.LoadProperties();
    }

    /// <summary>
    /// The record is detached from the list. A never-posted insert becomes Original so it is not
    /// sent as a delete; any other record becomes Deleted and is removed from the database on the
    /// next Post.
    /// </summary>
    protected override void DoBeforeDelete(T item)
    {
        item.RecordList = null;
        if (item.UpdateState == UpdateStates.Inserted)
        {
            item.UpdateState = UpdateStates.Original;
            pDeletedList.Add(item);
        }
        else
        {
            item.UpdateState = UpdateStates.Deleted;
            pDeletedList.Add(item);
        }
        base.DoBeforeDelete(item);
    }

    protected override void OnItemAdded(object sender, GenericItemEventArgs<T> e)
    {
        e.Item.RecordList = this;
        e.Item.OnGetExternalObject += DoOnGetExternalObject;
        // An existing Table on the record is kept, so records from another table description are
        // not overwritten.
        if (e.Item.Table == null)
        {
            e.Item.Table = Table;
        }
        base.OnItemAdded(sender, e);
    }

    protected override void OnItemsCleared(EventArgs e)
    {
        // Pending deletions are dropped together with the items, which includes every reload
        // through LoadItems.
        pDeletedList.Clear();
        base.OnItemsCleared(e);
    }

    public event BeforeLoadEventHandler OnBeforeLoad;

    public bool Load(IDataTransaction trans)
    {
        return LoadItems(trans);
    }

    /// <summary>
    /// The transaction is null when the load goes through DbConn.
    /// </summary>
    public void DoBeforeLoad(IRecordList recList, IDataTransaction trans)
    {
        OnBeforeLoad?.Invoke(this, new BeforeLoadMessageEventArgs(recList, trans));
    }
}
