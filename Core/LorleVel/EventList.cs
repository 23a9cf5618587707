/*
 * Wraps a private List<T> behind IList<T> and the non-generic IList so that adding, inserting,
 * removing and clearing go through methods that raise ItemAdded, BeforeRemoveItem, ItemsCleared or
 * ItemDeleting, each suppressed while EventsEnabled is false. The non-generic members check the
 * value type and forward to the generic ones. Indexer assignment, Reverse and Sort change the list
 * without any event. Subclasses hook in through AfterItemInsert, DoBeforeDelete and the virtual
 * raiser methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LorleVel
{
    [Serializable]
    public class EventList<T> : IList<T>, IList
    {
        #region Properties

        #region EventsEnabled

        private bool eventsEnabled = true;

        /// <summary>
        /// Gates ItemAdded, BeforeRemoveItem, ItemsCleared and ItemDeleting; GetExternalObject is
        /// raised regardless of this flag.
        /// </summary>
        public bool EventsEnabled
        {
            get { return eventsEnabled; }
            set { eventsEnabled = value; }
        }

        #endregion

        #region Item

        // Internal: Disallow direct access to the item list,
        // so that we ensure that that the events are always raised 
        // when we modify the list
        private readonly List<T> pItemList = new List<T>();

        #endregion

        #endregion

        #region Events

        #region GetExternalObject

        /// <summary>
        /// Raised only through DoOnGetExternalObject; a handler can set Value on the
        /// GetObjectEventArgs it receives.
        /// </summary>
        public event GetObjectEventHandler GetExternalObject;

        /// <summary>
        /// Copies the delegate to a local first so an unsubscribe between the null check and the
        /// call cannot leave it null.
        /// </summary>
        protected void DoOnGetExternalObject(object sender, GetObjectEventArgs e)
        {
            GetObjectEventHandler del = GetExternalObject;
            del?.Invoke(sender, e);
        }

        #endregion

        #region GenericListChanged

        public event EventHandler<GenericItemEventArgs<T>> ItemAdded;

        #endregion

        #region BeforeRemoveItem 

        public event EventHandler<GenericItemEventArgs<T>> BeforeRemoveItem;

        #endregion

        #region ItemDeleting

        public event EventHandler<GenericItemEventArgs<T>> ItemDeleting;
        
        #endregion

        #region ItemsCleared

        public event EventHandler<EventArgs> ItemsCleared;

        #endregion

        #endregion

        #region IList-Members: Some are just bouncing a call to an inner object

        #region Methods

        /// <summary>
        /// Returns Count - 1 as the new index, which holds because Add(T) always appends.
        /// </summary>
        public int Add(object value)
        {
            if (!IsCompatibleObject(value))
                throw new ArgumentException("Wrong value type: \"" + value.GetType() + "\"!");

            Add((T)value);
            return Count - 1;
        }

        /// <summary>
        /// Returns false instead of throwing for an incompatible type.
        /// </summary>
        public bool Contains(object value)
        {
            if (!IsCompatibleObject(value))
                return false;

            return pItemList.Contains((T)value);
        }

        void IList.Clear()
        {
            Clear();
        }

        public int IndexOf(object value)
        {
            return pItemList.IndexOf((T)value);
        }

        public void Insert(int index, object value)
        {
            if (!IsCompatibleObject(value))
                throw new ArgumentException("Wrong value type: \"" + value.GetType() + "\"!");

            Insert(index, (T)value);
        }

        public void Remove(object value)
        {
            if (!IsCompatibleObject(value))
                throw new ArgumentException("Wrong value type: \"" + value.GetType() + "\"!");

            Remove((T)value);
        }

        /// <summary>
        /// The event fires with the item still in place, before the list shrinks.
        /// </summary>
        public void RemoveAt(int index)
        {
            OnBeforeRemoveItem(this, new GenericItemEventArgs<T>(this[index]));
            pItemList.RemoveAt(index);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes through the generic indexer, so a write here raises no event either.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                if (!IsCompatibleObject(value))
                    throw new ArgumentException("Wrong value type: \"" + value.GetType() + "\"!");

                this[index] = (T)value;
            }
        }

        bool IList.IsReadOnly => IsReadOnly;
        public bool IsFixedSize => false;

        #endregion

        #endregion

        #region ICollection-Members

        #region Methods

        public void CopyTo(Array array, int index)
        {
            // Only one-dimensional arrays are accepted; element type mismatches surface as
            // ArgumentException rather than ArrayTypeMismatchException.
            if (array.Rank != 1)
            {
                throw new ArgumentException("Multi dimensional arrays are not supported.");
            }
            try
            {
                Array.Copy(pItemList.ToArray(), 0, array, index, Count);
            }
            catch (ArrayTypeMismatchException)
            {
                throw new ArgumentException("Incompatible array types");
            }
        }

        #endregion

        #region Properties

        int ICollection.Count => Count;
        /// <summary>
        /// Returns null, so there is no shared lock object to synchronize on.
        /// </summary>
        public object SyncRoot => null;
        public bool IsSynchronized => false;

        #endregion

        #endregion

        #region IEnumerable-Members

        #region Methods

        public IEnumerator<T> GetEnumerator()
        {
            return pItemList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #endregion

        #region IList<>-Members

        #region Methods

        public void Add(T item)
        {
            pItemList.Add(item);
            OnItemAdded(this, new GenericItemEventArgs<T>(item));
        }

        /// <summary>
        /// Appends at the end rather than at a position; unlike Add it then calls AfterItemInsert
        /// once ItemAdded has been raised.
        /// </summary>
        public void Insert(T item)
        {
            pItemList.Add(item);
            OnItemAdded(this, new GenericItemEventArgs<T>(item));
            AfterItemInsert(item);
        }

        /// <summary>
        /// Empty hook, called only from Insert(T), not from Add or Insert(int, T).
        /// </summary>
        protected virtual void AfterItemInsert(T item)
        {
        }

        void ICollection<T>.Clear()
        {
            Clear();
        }

        public bool Contains(T item)
        {
            return pItemList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            pItemList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// BeforeRemoveItem is raised before the removal is attempted, so it also fires when the
        /// item is not in the list and false is returned.
        /// </summary>
        public bool Remove(T item)
        {
            OnBeforeRemoveItem(this, new GenericItemEventArgs<T>(item));
            return pItemList.Remove(item);
        }   

        #endregion

        #region Properties

        int ICollection<T>.Count => Count;

        bool ICollection<T>.IsReadOnly => IsReadOnly;

        #endregion

        #endregion

        #region IList<>-Members

        #region Methods

        public int IndexOf(T item)
        {
            return pItemList.IndexOf(item);
        }

        /// <summary>
        /// Raises ItemAdded but not AfterItemInsert.
        /// </summary>
        public void Insert(int index, T item)
        {
            pItemList.Insert(index, item);
            OnItemAdded(this, new GenericItemEventArgs<T>(item));
        }

        #endregion

        #region Properties

        public T this[int index]
        {
            get
            {
                return pItemList[index];
            }
            // Replaces the element without raising any event.
            set
            {
                pItemList[index] = value;
            }
        }

        public int Count => pItemList.Count;
        public bool IsReadOnly => false;

        #endregion

        #endregion

        #region Other Methods

        /// <summary>
        /// For EventList&lt;int&gt; a null is rejected; for EventList&lt;string&gt; it is accepted.
        /// </summary>
        private static bool IsCompatibleObject(object value)
        {
            // Ensure nulls are only added if T is a reference type
            return ((value is T) || ((value == null) && !typeof(T).IsValueType));
        }

        /// <summary>
        /// The list is emptied before ItemsCleared fires, and no per-item BeforeRemoveItem is
        /// raised.
        /// </summary>
        public void Clear()
        {
            pItemList.Clear();
            OnItemsCleared(new EventArgs());
        }

        public void Reverse()
        {
            pItemList.Reverse();
        }

        public void Sort()
        {
            // Uses the default comparer of T and raises no event.
            pItemList.Sort();
        }

        public T Find(Predicate<T> match)
        {
            return pItemList.Find(match);
        }
        
        /// <summary>
        /// Order: ItemDeleting, then the DoBeforeDelete hook, then Remove with its
        /// BeforeRemoveItem, then the actual removal; the hook runs even when events are disabled.
        /// </summary>
        public void Delete(T item)
        {
            // gleich Event zuerst auslösen, bevor sich was ändert
            if (EventsEnabled)
                ItemDeleting?.Invoke(this, new GenericItemEventArgs<T>(item));

            DoBeforeDelete(item);
            Remove(item);
        }

        protected virtual void DoBeforeDelete(T item)
        {            
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Overrides that skip the base call stop the event from being raised.
        /// </summary>
        protected virtual void OnItemAdded(object sender, GenericItemEventArgs<T> e)
        {
            if (EventsEnabled)
                ItemAdded?.Invoke(sender, e);
        }

        protected virtual void OnBeforeRemoveItem(object sender, GenericItemEventArgs<T> e)
        {
            if (EventsEnabled)
                BeforeRemoveItem?.Invoke(sender, e);
        }

        protected virtual void OnItemsCleared(EventArgs e)
        {
            if (EventsEnabled)
                ItemsCleared?.Invoke(this, e);
        }

        #endregion
    }
}
