using System;
using System.Collections;
namespace DbDiff.DbDiffWinClient.Helper
{
    /// <summary>
    /// Strongly typed collection of EventStatusInfo
    /// </summary>
    public class EventStatusInfoCollection : IDictionary, ICloneable
    {

        #region Standard Properties / Methods
        /// <summary>
        /// Keys in the order they were added, kept beside the hashtable because Hashtable enumerates
        /// in hash order, not insertion order.
        /// </summary>
        protected ArrayList innerKeys;
        protected Hashtable innerHash;
        /// <summary>
        /// Allocates and initializes a new instance of the EventStatusInfoCollection class.
        /// </summary>
        public EventStatusInfoCollection()
        {
            innerHash = new Hashtable();
            innerKeys = new ArrayList();
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class with an original Object.
        /// </summary>
        /// <param name="original">The EventStatusInfoCollection to mimic</param>
        public EventStatusInfoCollection(EventStatusInfoCollection original)
        {
            // The key list is built from original.KeysOriginalOrder, so the copy keeps the
            // original's insertion order.
            innerHash = new Hashtable(original.innerHash);
            innerKeys = new ArrayList(original.KeysOriginalOrder);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class.
        /// Adds the contents of an IDictionary object.
        /// </summary>
        /// <param name="dictionary">A dictionary of initial contents.</param>
        public EventStatusInfoCollection(IDictionary dictionary)
        {
            innerHash = new Hashtable(dictionary);
            // Key order follows however the given dictionary enumerates its keys. Keys and values
            // are not type-checked here; a non-string key or non-EventStatusInfo value only fails
            // later when an indexer or the enumerator casts it.
            innerKeys = new ArrayList(dictionary.Keys);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class using default HashCodeProvider and IComparer
        /// Initializes hash table with the specified capacity
        /// according to the default load factor.
        /// </summary>
        /// <param name="capacity">The expected number of entries that will be made.</param>
        public EventStatusInfoCollection(int capacity)
        {
            innerHash = new Hashtable(capacity);
            innerKeys = new ArrayList(capacity);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class using default HashCodeProvider and IComparer
        /// Initializes hash table info its initial contents and loadFactor
        /// </summary>
        /// <param name="dictionary">A dictionary of initial contents.</param>
        /// <param name="loadFactor">The expected number of entries that will be made.</param>
        public EventStatusInfoCollection(IDictionary dictionary, float loadFactor)
        {
            innerHash = new Hashtable(dictionary, loadFactor);
            innerKeys = new ArrayList(dictionary.Keys);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class using default LoadFactor
        /// Initializes inner hashtable with the specified HashCodeProvider and IComparer
        /// </summary>
        /// <param name="codeProvider">The IHashCodeProvider that will be used to allocate hash codes.">
        /// <param name="comparer">The IComparer that will be used to compare keys.">
        public EventStatusInfoCollection(IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(codeProvider, comparer);
            // The hashtable is empty at this point, so the key list always starts empty.
            innerKeys = new ArrayList(innerHash.Keys);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class.
        /// Initizlizes inner hashtable with the specified capacity and load factor
        /// </summary>
        /// <param name="capacity">The expected number of entries that will be made.</param>
        /// <param name="loadFactor">The expected number of entries that will be made.</param>
        public EventStatusInfoCollection(int capacity, float loadFactor)
        {
            innerHash = new Hashtable(capacity, loadFactor);
            innerKeys = new ArrayList(capacity);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class.
        /// Initializes inner hashtable with the specified contents, HashCodeProvider, and IComparer.
        /// </summary>
        /// <param name="dictionary">A dictionary of initial contents.</param>
        /// <param name="codeProvider">The IHashCodeProvider that will be used to allocate hash codes.">
        /// <param name="comparer">The IComparer that will be used to compare keys.">
        public EventStatusInfoCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(dictionary, codeProvider, comparer);
            innerKeys = new ArrayList(dictionary.Keys);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class.
        /// Initizlizes inner hashtable with the specified capacity, HCP, and IComparer.
        /// </summary>
        /// <param name="capacity">The expected number of entries that will be made.</param>
        /// <param name="codeProvider">The IHashCodeProvider that will be used to allocate hash codes.">
        /// <param name="comparer">The IComparer that will be used to compare keys.">
        public EventStatusInfoCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(capacity, codeProvider, comparer);
            innerKeys = new ArrayList(capacity);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class.
        /// Initializes inner hashtable with the specified contents, loadFactor, HCP, and IComparer
        /// </summary>
        /// <param name="dictionary">A dictionary of initial contents.</param>
        /// <param name="loadFactor">The expected number of entries that will be made.</param>
        /// <param name="codeProvider">The IHashCodeProvider that will be used to allocate hash codes.">
        /// <param name="comparer">The IComparer that will be used to compare keys.">
        public EventStatusInfoCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
            innerKeys = new ArrayList(dictionary.Keys);
        }
        /// <summary>
        /// Allocates and initializes a new instance of the class.
        /// Initializes inner hashtable with the specified capacity, loadFactor, HCP, and IComparer.
        /// </summary>
        /// <param name="capacity">The expected number of entries that will be made.</param>
        /// <param name="loadFactor">The expected number of entries that will be made.</param>
        /// <param name="codeProvider">The IHashCodeProvider that will be used to allocate hash codes.">
        /// <param name="comparer">The IComparer that will be used to compare keys.">
        public EventStatusInfoCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
            innerKeys = new ArrayList(capacity);
        }
        /// <summary>
        /// Returns the an enumerator for the collection
        /// </summary>
        /// <returns></returns>
        public EventStatusInfoCollectionEnumerator GetEnumerator()
        {
            return new EventStatusInfoCollectionEnumerator(this);
        }

        /// <summary>
        /// Both enumerator forms walk the hashtable, so entries come back in hash order; use
        /// KeysOriginalOrder for insertion order.
        /// </summary>
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return new EventStatusInfoCollectionEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        /// <summary>
        /// Removes the element with the specified key
        /// </summary>
        /// <param name="key"></param>
        public void Remove(string key)
        {
            innerHash.Remove(key);
            innerKeys.Remove(key);
        }

        void IDictionary.Remove(object key)
        {
            Remove((string)key);
        }
        /// <summary>
        /// Returns true if this collection conatains the key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Contains(string key)
        {
            return innerHash.Contains(key);
        }
        bool IDictionary.Contains(object key)
        {
            return Contains((string)key);
        }
        /// <summary>
        /// Removes all items
        /// </summary>
        public void Clear()
        {
            innerHash.Clear();
            innerKeys.Clear();
        }
        /// <summary>
        /// Adds an EventStatusInfo to the list
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Add(string key, EventStatusInfo value)
        {
            // Hashtable.Add throws on a null or duplicate key before the key list is touched, so a
            // failed add leaves both stores unchanged.
            innerHash.Add(key, value);
            innerKeys.Add(key);
        }
        /// <summary>
        /// Adds an EventStatusInfo to the list
        /// </summary>
        /// <param name="value"></param>
        public void Add(EventStatusInfo value)
        {
            // The key is value.Id; a null value throws before either store changes.
            innerHash.Add(value.Id, value);
            innerKeys.Add(value.Id);
        }
        void IDictionary.Add(object key, object value)
        {
            // A key that is not a string, or a value that is not an EventStatusInfo, throws
            // InvalidCastException; a null value casts without error.
            Add((string)key, (EventStatusInfo)value);
        }
        public bool IsReadOnly{
        
            get { return innerHash.IsReadOnly; }
    }
        /// <summary>
        /// Gets or sets the EventStatusInfo with the specifed key
        /// </summary>
        public EventStatusInfo this[string key] {
           
            // Hashtable returns null for a missing key instead of throwing, and casting null
            // succeeds, so a missing key yields null.
            get { return (EventStatusInfo)innerHash[key]; }
            set
            {
                if (!innerHash.ContainsKey(key))
                {
                    innerKeys.Add(key);
                }
                innerHash[key] = value;
            }
    }

        object IDictionary.this[object key] {
            get { return this[(string)key]; }
            set { this[(string)key] = (EventStatusInfo)value; }
    }

        public ICollection Values {
        
            get { return innerHash.Values; }
    }

        public ICollection Keys {
        
            // Hash order; differs from the order entries were added.
            get { return innerHash.Keys; }
    }
        /// <summary>
        /// Returns the keys sorted by the order that they were added
        /// </summary>
        public ICollection KeysOriginalOrder {
        
            // Returns the inner list itself, not a copy, so it reflects later Add calls.
            get { return innerKeys; }
    }

        public bool IsFixedSize {
        
            get { return innerHash.IsFixedSize; }
    }

        public void CopyTo(Array array, int index)
        {
            innerHash.CopyTo(array, index);
        }

        public bool IsSynchronized {
        
            get { return innerHash.IsSynchronized; }
    }

        public int Count {
        
            get { return innerHash.Count; }
    }

        public object SyncRoot {
        
            get { return innerHash.SyncRoot; }
    }

        /// <summary>
        /// Creates a shallow copy of the EventStatusInfoCollection.
        /// </summary>
        /// <returns></returns>
        public EventStatusInfoCollection Clone()
        {
            // The empty stores made by this constructor are replaced on the next two lines.
            EventStatusInfoCollection newCollection = new EventStatusInfoCollection();
            // Hashtable.Clone is shallow: both collections share the same EventStatusInfo objects,
            // but each has its own table and key list afterwards.
            newCollection.innerHash = (Hashtable)this.innerHash.Clone();
            newCollection.innerKeys = (ArrayList)this.innerKeys.Clone();
            return newCollection;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool ContainsKey(string key)
        {
            return innerHash.ContainsKey(key);
        }

        public bool ContainsValue(EventStatusInfo value)
        {
            return innerHash.ContainsValue(value);
        }
        /// <summary>
        /// Creates a thread-safe wrapper around a EventStatusInfoCollection
        /// </summary>
        /// <param name="nonSync"></param>
        /// <returns></returns>
        public static EventStatusInfoCollection Synchronized(EventStatusInfoCollection nonSync)
        {
            EventStatusInfoCollection newCollection = new EventStatusInfoCollection();
            // Hashtable.Synchronized and ArrayList.Synchronized wrap the same table and key list, so
            // changes through either collection are seen by the other.
            newCollection.innerHash = Hashtable.Synchronized(nonSync.innerHash);
            newCollection.innerKeys = ArrayList.Synchronized(nonSync.innerKeys);
            return newCollection;
        }

        internal Hashtable InnerHash {
        
            get { return innerHash; }
    }
        #endregion
    }

    #region EventStatusInfoCollectionEnumerator class
    /// <summary>
    /// Custom Enumerator
    /// </summary>
    public class EventStatusInfoCollectionEnumerator : IDictionaryEnumerator
    {
        private IDictionaryEnumerator innerEnumerator;

        internal EventStatusInfoCollectionEnumerator(EventStatusInfoCollection enumerable)
        {
            // The Hashtable enumerator is versioned: adding or removing entries while enumerating
            // makes MoveNext throw InvalidOperationException.
            innerEnumerator = enumerable.InnerHash.GetEnumerator();
        }

        public string Key {

            // Throws InvalidCastException if a non-string key entered through one of the
            // IDictionary constructors.
            get { return (string)innerEnumerator.Key; }
    }

        object IDictionaryEnumerator.Key {
        
            get { return this.Key; }
    }

        public EventStatusInfo Value {
        
            // Throws InvalidCastException if a non-EventStatusInfo value entered through one of
            // the IDictionary constructors.
            get { return (EventStatusInfo)innerEnumerator.Value; }
    }

        object IDictionaryEnumerator.Value {
        
            get { return this.Value; }
    }

        public DictionaryEntry Entry {
        
            get { return innerEnumerator.Entry; }
    }

        public void Reset()
        {
            innerEnumerator.Reset();
        }

        public bool MoveNext()
        {
            return innerEnumerator.MoveNext();
        }

        #region IEnumerator Members

        public object Current {
            // A boxed DictionaryEntry, as the Hashtable enumerator returns, not an
            // EventStatusInfo.
            get { return innerEnumerator.Current; }
        }

        #endregion
    }
    #endregion
}
