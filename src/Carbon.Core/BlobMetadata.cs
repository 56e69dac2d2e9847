/*
 * Stores a blob's metadata as a string-to-string map that can be written through the indexer or
 * the named header properties, and read through IReadOnlyDictionary. Every member delegates to one
 * private dictionary, so a missing name reads as null instead of throwing.
 */
using System.Collections.Generic;

namespace Carbon.Storage
{
    public class BlobMetadata : IReadOnlyDictionary<string, string>
    {
        /// <summary>
        /// Keys use the default ordinal comparer, so "Content-Type" and "content-type" are separate
        /// entries.
        /// </summary>
        private readonly Dictionary<string, string> items = new Dictionary<string, string>();
        /// <summary>
        /// This is a single shared instance with no entries, and it cannot be written because
        /// EmptyMetadata has no setters.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, string> Empty = new EmptyMetadata();

        public string this[string name]
        {
            // Returns null for an absent name, whereas the plain Dictionary indexer would throw.
            get { return items.GetValueOrDefault(name); }
            // Adds or overwrites the entry; assigning null keeps the key, so Count and ContainsKey
            // still count it.
            set { items[name] = value;  }
        }

        public string ContentType
        {
            // Reads the same entry as this["Content-Type"], so the property and the indexer stay
            // in step.
            get { return items.GetValueOrDefault("Content-Type"); }
            set { items["Content-Type"] = value;  }
        }

        public string ContentMD5
        {
            get { return items.GetValueOrDefault("Content-MD5"); }
            set { items["Content-MD5"] = value; }
        }

        public string CacheControl
        {
            get { return items.GetValueOrDefault("Cache-Control"); }
            set { items["Cache-Control"] = value; }
        }

        public string ContentDisposition
        {
            get { return items.GetValueOrDefault("Content-Disposition"); }
            set { items["Content-Disposition"] = value; }
        }
        
        public IEnumerable<string> Keys => items.Keys;

        public IEnumerable<string> Values => items.Values;

        public int Count => items.Count;

        public bool ContainsKey(string key)
        {
            return items.ContainsKey(key);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public bool TryGetValue(string key, out string value)
        {
            return items.TryGetValue(key, out value);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
