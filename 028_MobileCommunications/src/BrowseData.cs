/*
 * Carries one browsed service's interface index, name, type and domain. Equality and hashing use
 * Name alone, so the BonjourCommunicator dictionaries treat same-named services as one key.
 */
using System;

namespace MobileCommunications
{
    internal class BrowseData : IBrowseData
    {
        public uint InterfaceIndex { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Domain { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Only another BrowseData with an equal Name matches, so other IBrowseData implementations
        /// never compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                var other = obj as BrowseData;
                if (other != null)
                {
                    return (string.Equals(other.Name, Name));
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }
}
