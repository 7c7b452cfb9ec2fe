/*
 * Holds a resolved service's interface index, full name, host, port and TXT entries. Equality and
 * hashing use the first four only, so two results differing just in TxtRecord compare equal.
 */
using System.Collections.Generic;

namespace MobileCommunications
{
    internal class ResolveData : IResolveData
    {
        public uint InterfaceIndex { get; set; }
        public string FullName { get; set; }
        public string HostName { get; set; }
        public ushort Port { get; set; }
        public IDictionary<string, string> TxtRecord { get; set; }

        public override string ToString()
        {
            return FullName;
        }

        public bool Equals(ResolveData other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.InterfaceIndex == InterfaceIndex && 
                   Equals(other.FullName, FullName) && 
                   Equals(other.HostName, HostName) && 
                   other.Port == Port;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This is an exact type check, so a subclass instance never equals a ResolveData here.
            if (obj.GetType() != typeof (ResolveData)) return false;
            return Equals((ResolveData) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the four fields by multiplying by 397 and XORing the next hash, and
                // unchecked lets the multiply wrap instead of throwing. A null name or host adds
                // 0, so hashing never throws on null.
                int result = InterfaceIndex.GetHashCode();
                result = (result*397) ^ (FullName != null ? FullName.GetHashCode() : 0);
                result = (result*397) ^ (HostName != null ? HostName.GetHashCode() : 0);
                result = (result*397) ^ Port.GetHashCode();
                return result;
            }
        }
    }
}
