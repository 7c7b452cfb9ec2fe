/*
 * Tracks local string ids for one session: it generates numbered ids for each prefix, stores
 * objects under ids in a separate map per type argument, and maps ids to unsigned indexes. The
 * three maps are created on first access and Reset empties all of them together. Lookups by id go
 * through dictionary indexers. Lookups by object scan the type's map and compare with Equals.
 */
using System;
using System.Collections.Generic;
using WelroLio.Core.Config;

namespace FileCxfPlugin.Core.ImportExport
{
    [InjectedSingleton]
    public class Cxf3LocalIdTracker : ICxf3LocalIdTracker
    {
        /// <summary>
        /// Holds the last number issued for each prefix.
        /// </summary>
        private Dictionary<String, Int32> _idGenerationDictionary;
        /// <summary>
        /// The outer key is the compile-time type argument T, not the object's runtime type. An
        /// object stored through AssociateObjectWithId&lt;Base&gt; is therefore not found by
        /// GetObject&lt;Derived&gt;.
        /// </summary>
        private Dictionary<Type, Dictionary<String, Object>> _associationDictionary;
        private Dictionary<String, UInt32> _indexIndexAssociationDictionary;

        /// <summary>
        /// Each map is created lazily, so Reset or any lookup works before anything has been
        /// stored.
        /// </summary>
        private Dictionary<String, Int32> IdGenerationDictionary
        {
            get { return _idGenerationDictionary ?? (_idGenerationDictionary = new Dictionary<String, Int32>()); }
        }

        private Dictionary<Type, Dictionary<String, object>> AssociationDictionary
        {
            get { return _associationDictionary ?? (_associationDictionary = new Dictionary<Type, Dictionary<String, object>>()); }
        }

        private Dictionary<String, UInt32> IndexAssociationDictionary
        {
            get { return _indexIndexAssociationDictionary ?? (_indexIndexAssociationDictionary = new Dictionary<string, UInt32>()); }
        }

        private const String LocalIdFormat = "{0}{1}";

        #region ICxf3LocalIdTracker Members

        public void Reset()
        {
            IdGenerationDictionary.Clear();
            AssociationDictionary.Clear();
            IndexAssociationDictionary.Clear();
        }

        /// <summary>
        /// Drops every association for T in one step. Returns false when nothing was ever
        /// registered for T.
        /// </summary>
        public bool RemoveObjectsOfType<T>()
        {
            return AssociationDictionary.Remove(typeof(T));
        }

        /// <summary>
        /// Counters are independent per prefix and start at 1. For example, calls with "n", "n" and
        /// "m" return "n1", "n2" and "m1".
        /// </summary>
        public String GenerateNextId(String prefix)
        {
            int idValue;
            // TryGetValue leaves idValue at 0 for an unseen prefix, so the increment below yields
            // 1.
            if (!IdGenerationDictionary.TryGetValue(prefix, out idValue))
            {
                IdGenerationDictionary.Add(prefix, idValue);
            }
            ++idValue;
            IdGenerationDictionary[prefix] = idValue;
            return String.Format(LocalIdFormat, prefix, idValue);
        }

        /// <summary>
        /// Returns false both when T has no map and when the id is absent from it.
        /// </summary>
        public bool HasAssociatedObjectWithId<T>(String localId)
        {
            Dictionary<String, object> dictionary;
            if (!AssociationDictionary.TryGetValue(typeof(T), out dictionary))
            {
                return false;
            }
            return dictionary.ContainsKey(localId);
        }

        public void AssociateObjectWithId<T>(String localId, T value)
        {
            Dictionary<String, object> dictionary;
            if (!AssociationDictionary.TryGetValue(typeof(T), out dictionary))
            {
                dictionary = new Dictionary<string, object>();
                AssociationDictionary.Add(typeof(T), dictionary);
            }
            // Dictionary.Add throws ArgumentException for an id already used under the same T. The
            // same id under a different T is accepted.
            dictionary.Add(localId, value);
        }

        /// <summary>
        /// If a duplicate id throws partway through, the pairs before it stay associated.
        /// </summary>
        public void AssociateObjectsWithIds<T>(Dictionary<String, T> values)
        {
            foreach (var keyValuePair in values)
            {
                AssociateObjectWithId(keyValuePair.Key, keyValuePair.Value);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when either T or the id is unknown, so
        /// HasAssociatedObjectWithId can guard the call.
        /// </summary>
        public T GetObject<T>(String localId)
        {
            return (T)AssociationDictionary[typeof(T)][localId];
        }

        public bool DeassociateObjectWithId<T>(String localId)
        {
            Dictionary<String, object> dictionary;
            if (!AssociationDictionary.TryGetValue(typeof(T), out dictionary))
            {
                return false;
            }
            return dictionary.Remove(localId);
        }

        /// <summary>
        /// This is an iterator, so the map is read only while the caller enumerates. Changing T's
        /// map during enumeration makes the next step throw InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerable<KeyValuePair<String, T>> EnumerateObjectsOfType<T>()
        {
            Dictionary<String, object> dictionary;
            if (!AssociationDictionary.TryGetValue(typeof(T), out dictionary))
            {
                yield break;
            }
            foreach (var key in dictionary.Keys)
            {
                var kvp = new KeyValuePair<String, T>(key, (T)dictionary[key]);
                yield return kvp;
            }
        }

        /// <summary>
        /// Performs a linear scan and returns the first key whose value equals the argument, in
        /// dictionary enumeration order. Returns null when nothing matches.
        /// </summary>
        public String GetLocalId<T>(T value)
        {
            Dictionary<String, object> dictionary;
            if (AssociationDictionary.TryGetValue(typeof(T), out dictionary))
            {
                foreach (var keyValuePair in dictionary)
                {
                    if (!keyValuePair.Value.Equals(value))
                    {
                        continue;
                    }
                    return keyValuePair.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same search as GetLocalId but reports success through the return value. The key
        /// is set to null on failure.
        /// </summary>
        public bool TryGetLocalId<T>(T value, out String key)
        {
            Dictionary<String, object> dictionary;
            if (AssociationDictionary.TryGetValue(typeof(T), out dictionary))
            {
                foreach (var keyValuePair in dictionary)
                {
                    if (!keyValuePair.Value.Equals(value))
                    {
                        continue;
                    }
                    key = keyValuePair.Key;
                    return true;
                }
            }
            key = null;
            return false;
        }

        public void AssociateIdWithIndex(string localId, UInt32 indexValue)
        {
            // Throws ArgumentException if the id already has an index.
            IndexAssociationDictionary.Add(localId, indexValue);
        }

        public UInt32 GetIndex(string localId)
        {
            // Throws KeyNotFoundException for an id that AssociateIdWithIndex never mapped.
            return IndexAssociationDictionary[localId];
        }

        #endregion
    }
}
