/*
 * Enumerates the communication channels a Connection could be built on.
 */
using System.Collections.Generic;

namespace CxFLoader
{
    public interface ICommunicationPort
    {
        List<ICommunicationChannel> GetAvailableConnections();
    }
}
