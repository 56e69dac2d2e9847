/*
 * Stands for metadata with no entries: every lookup misses, reads return null rather than
 * throwing, and both enumerators end at once.
 */
using System.Collections.Generic;

namespace Carbon.Storage
{
    sealed class EmptyMetadata : IReadOnlyDictionary<string, string>
    {
        /// <summary>
        /// Any key gives null, which matches how BlobMetadata's indexer treats a missing name.
        /// </summary>
        public string this[string key] => null;

        public IEnumerable<string> Keys => EmptyStringArray;

        public IEnumerable<string> Values => EmptyStringArray;

        public int Count => 0;
                
        public bool ContainsKey(string key) => false;

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            yield break;
        }

        public bool TryGetValue(string key, out string value)
        {
            value = null;
            return false;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            yield break;
        }

        /// <summary>
        /// One static array backs both Keys and Values for every instance, so reading them
        /// allocates nothing.
        /// </summary>
        private static readonly string[] EmptyStringArray = new string[0];
    }
}
