using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bonjour;

namespace MobileCommunications
{
    /// <summary>
    /// System to handle looking for services through bonjour system
    /// </summary>
    public partial class BonjourCommunicator : IBonjourCommunicator
    {
        /// <summary>
        /// Bonjour components
        /// </summary>
        private readonly DNSSDEventManager _eventManager;
        /// <summary>
        /// The root Bonjour service object that browse operations start from.
        /// </summary>
        private readonly DNSSDService _service;
        /// <summary>
        /// Handle for the active browse operation, replaced on each start.
        /// </summary>
        private DNSSDService _browser;

        /// <summary>
        /// The communication componenet this belongs to
        /// </summary>
        private readonly IBonjourCommunicationHandler _handler;

        /// <summary>
        /// The list of browse operations we are currently performing
        /// </summary>
        private readonly IDictionary<IBrowseData, DNSSDService> _browseList;

        /// <summary>
        /// The list of resolve operations we are currently performing
        /// </summary>
        private readonly IDictionary<IBrowseData, DNSSDService> _resolveList;

        /// <summary>
        /// Initializes a new instance of the BonjourCommunicator class.
        /// </summary>
        /// <param name="serviceName">The type for browsing purposes. This must be in format _(service)._(protocol).local. </param>
        public BonjourCommunicator(string serviceName, IBonjourCommunicationHandler handler)
        {
            _service = new DNSSDServiceClass();
            _eventManager = new DNSSDEventManagerClass();

            ServiceName = serviceName;
            _handler = handler;
            _browseList = new Dictionary<IBrowseData, DNSSDService>();
            _resolveList = new Dictionary<IBrowseData, DNSSDService>();
        }

        /// <summary>
        /// Gets the ServiceName.
        /// This is the service we look for on the network
        /// </summary>
        public string ServiceName { get; private set; }

        /// <summary>
        /// Start resolving an item
        /// </summary>
        /// <param name="data"></param>
        public void StartResolve(IBrowseData data)
        {
            // Only services seen through browsing can be resolved. Unknown data is ignored
            // silently.
            DNSSDService browseService;
            if (_browseList.TryGetValue(data, out browseService) && !_resolveList.ContainsKey(data))
            {
                var resolveService = browseService.Resolve(DNSSDFlags.kDNSSDFlagsDefault, data.InterfaceIndex,
                    data.Name, data.Type, data.Domain, _eventManager);
                // A resolve already pending for the same name is left to report on its own.
                // Dictionary keys match by Name only.
                _resolveList.Add(data, resolveService);
            }
        }

        /// <summary>
        /// Message for when a service has been found
        /// </summary>
        /// <param name="service"></param>
        /// <param name="flags"></param>
        /// <param name="index"></param>
        /// <param name="serviceName"></param>
        /// <param name="regType"></param>
        /// <param name="domain"></param>
        private void ServiceFound(DNSSDService service, DNSSDFlags flags, uint index, string serviceName, string regType, string domain)
        {
            var browseData = new BrowseData()
                {
                    Domain = domain,
                    InterfaceIndex = index,
                    Name = serviceName,
                    Type = regType
                };
            DNSSDService oldService;
            // A second announcement for a known name is treated as a loss followed by a new join.
            // Without this, the Add below would throw on the duplicate key. The handler then sees
            // ServiceLeft before ServiceJoined.
            if (_browseList.TryGetValue(browseData, out oldService))
            {
                ServiceLost(service, flags, index, serviceName, regType, domain);
            }
            _browseList.Add(browseData, service);
            _handler.ServiceJoined(browseData);
        }

        /// <summary>
        /// Message for when a service has vanished
        /// </summary>
        /// <param name="service"></param>
        /// <param name="flags"></param>
        /// <param name="index"></param>
        /// <param name="serviceName"></param>
        /// <param name="regType"></param>
        /// <param name="domain"></param>
        private void ServiceLost(DNSSDService service, DNSSDFlags flags, uint index, string serviceName, string regType, string domain)
        {
            var browseData = new BrowseData()
                {
                    Domain = domain,
                    InterfaceIndex = index,
                    Name = serviceName,
                    Type = regType
                };
            DNSSDService oldService;
            // Removal is keyed by Name only, so a loss reported on any interface drops the entry.
            if (_browseList.TryGetValue(browseData, out oldService))
            {
                _browseList.Remove(browseData);
            }
            DNSSDService resolveService;
            // Any pending resolve for the lost service is stopped so that it cannot report after
            // ServiceLeft.
            if (_resolveList.TryGetValue(browseData, out resolveService))
            {
                resolveService.Stop();
                _resolveList.Remove(browseData);
            }
            _handler.ServiceLeft(browseData);
        }

        /// <summary>
        /// Message for when a service has finished Resolving
        /// </summary>
        /// <param name="service"></param>
        /// <param name="flags"></param>
        /// <param name="index"></param>
        /// <param name="fullName"></param>
        /// <param name="hostName"></param>
        /// <param name="port"></param>
        /// <param name="txtRecord"></param>
        private void ServiceResolved(DNSSDService service, DNSSDFlags flags, uint index, string fullName, string hostName, ushort port, TXTRecord txtRecord)
        {
            var resolveData = new ResolveData()
                {
                    FullName = fullName,
                    HostName = hostName,
                    InterfaceIndex = index,
                    Port = port,
                    TxtRecord = new Dictionary<string, string>()
                };
            for (uint i = 0; i < txtRecord.GetCount(); i++)
            {
                var key = txtRecord.GetKeyAtIndex(i);
                // Entries with an empty key are skipped. A key present with no value is stored as
                // an empty string.
                if (key.Length > 0)
                {
                    var value = (byte[])txtRecord.GetValueAtIndex(i);
                    var result = "";
                    if (value.Length > 0)
                    {
                        result = Encoding.UTF8.GetString(value);
                    }
                    // Add throws if the record holds the same key twice.
                    resolveData.TxtRecord.Add(key, result);
                }
            }
            // The callback gives back the resolve handle, so the matching browse entry is found by
            // that handle. If no entry matches, the default pair has a null Key and the result is
            // dropped.
            var resolveEntry = _resolveList.Where(item => item.Value == service).FirstOrDefault();
            if (resolveEntry.Key != null)
            {
                var browseData = resolveEntry.Key;
                _handler.ServiceResolved(browseData, resolveData);
                var deadService = resolveEntry.Value;
                // Each resolve reports once and is then stopped and removed, so a later
                // StartResolve for the same name can Add it again.
                deadService.Stop();
                _resolveList.Remove(browseData);
            }
        }


        /// <summary>
        /// Message for failure in Resolving or finding service
        /// </summary>
        /// <param name="service"></param>
        /// <param name="error"></param>
        private void OperationFailed(DNSSDService service, DNSSDError error)
        {
            var failed = _resolveList.Where(item => item.Value == service).FirstOrDefault();
            if (failed.Key != null)
            {
                failed.Value.Stop();
                _resolveList.Remove(failed.Key);
                _handler.OperationFailed(failed.Key);
            }
        }
    }
}
