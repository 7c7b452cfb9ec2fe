/*
 * Watches for one Bonjour service type through a BonjourCommunicator that calls back into this
 * class. It keeps a list of resolved services and re-raises each callback as a public event
 * through the delegate helper. A join starts resolution. A resolution adds a BonjourServiceInfo
 * unless an entry with equal resolve data exists. A leave removes the first entry with equal
 * browse data. StartWatchingForService must succeed before any callbacks arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MobileCommunications;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.Mobile
{
    [InjectedSingleton]
    public class BonjourServiceListener : IBonjourServiceListener, IBonjourCommunicationHandler
    {
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;
        private readonly IEventAggregatorWrapper _eventAggregator;
        /// <summary>
        /// Stays null until a communicator is created successfully. Once set it is never cleared,
        /// so it doubles as the IsWatchingForService flag and blocks a second start.
        /// </summary>
        private IBonjourCommunicator _bonjourCommunicator;
        private IList<IBonjourServiceInfo> _resolvedActiveServices;

        // Events
        public event Action<IBrowseData> ServiceJoined;
        public event Action<IBrowseData> ServiceLeft;
        public event Action<IBonjourServiceInfo> ServiceResolved;
        public event Action<IBrowseData> OperationFailed;

        public BonjourServiceListener(IDelegateHelper delegateHelper, ILogger logger, IEventAggregatorWrapper eventAggregator)
        {
            _delegateHelper = delegateHelper;
            _logger = logger;
            _eventAggregator = eventAggregator;
        }

        public bool StartWatchingForService(string serviceName)
        {
            // Calling this while already watching throws. A failed creation leaves the field null,
            // so the call can be retried.
            if (_bonjourCommunicator != null) throw new ApplicationException("Can only watch for one service at a time, and is already watching.");

            try
            {
                _bonjourCommunicator = new BonjourCommunicator(serviceName, this);
            }
            catch (Exception e)
            {
                // A creation failure is logged and reported as false instead of being rethrown.
                _logger.ErrorFormat("Got an error initializing Bonjour communicator for service [{0}], make sure Bonjour is installed properly:{1}{2}",
                    serviceName, Environment.NewLine, e);
                return false;
            }
            _logger.InfoFormat("Starting to watch for service [{0}]", serviceName);
            _bonjourCommunicator.StartWatchingForService();
            return true;
        }

        public bool IsWatchingForService
        {
            get { return _bonjourCommunicator != null; }
        }

        void IBonjourCommunicationHandler.ServiceJoined(IBrowseData browseData)
        {
            _logger.DebugFormat("Bonjour service [{0}] joined at [{1}:{2}], starting resolution", browseData.Type, browseData.Name, browseData.InterfaceIndex);
            // Resolution starts before subscribers hear of the join. Its result comes back through
            // the ServiceResolved callback.
            _bonjourCommunicator.StartResolve(browseData);
            // Handlers run through the delegate helper, not on the callback's own thread.
            _delegateHelper.BeginInvoke(ServiceJoined, browseData);
        }

        void IBonjourCommunicationHandler.ServiceLeft(IBrowseData browseData)
        {
            _logger.DebugFormat("Bonjour service [{0}] left.", browseData.Type);
            // Matching uses browse data equality and removes only the first match. The ServiceLeft
            // event is raised whether or not an entry was found.
            var serviceToRemove = ResolvedActiveServices.FirstOrDefault(x => x.BrowseData.Equals(browseData));
            if (serviceToRemove != null)
            {
                ResolvedActiveServices.Remove(serviceToRemove);
            }

            _delegateHelper.BeginInvoke(ServiceLeft, browseData);
        }

        void IBonjourCommunicationHandler.ServiceResolved(IBrowseData browseData, IResolveData resolveData)
        {
            // Resolve data equality decides duplicates. A duplicate is logged and dropped, and no
            // ServiceResolved event is raised for it.
            var duplicateService = ResolvedActiveServices.Where(service => service.ResolveData.Equals(resolveData)).FirstOrDefault();
            if (duplicateService != null)
            {
                _logger.ErrorFormat("Duplicate resolution of Bonjour service [{0}] to [{1}:{2}] ignored.", browseData.Type, resolveData.HostName, resolveData.Port);
                return;
            }

            _logger.DebugFormat("Bonjour service [{0}] resolved to [{1}:{2}].", browseData.Type, resolveData.HostName, resolveData.Port);
            var bonjourServiceInfo = new BonjourServiceInfo(browseData, resolveData);
            ResolvedActiveServices.Add(bonjourServiceInfo);
            // The service is added to the list before the event is queued, so handlers find it in
            // ResolvedActiveServices.
            _delegateHelper.BeginInvoke(ServiceResolved, bonjourServiceInfo);
        }

        void IBonjourCommunicationHandler.OperationFailed(IBrowseData browseData)
        {
            _logger.DebugFormat("Bonjour service [{0}] operation failed.", browseData.Type);
            _delegateHelper.BeginInvoke(OperationFailed, browseData);
        }

        public IList<IBonjourServiceInfo> ResolvedActiveServices
        {
            // Created lazily on first access, so callers never see null.
            get { return _resolvedActiveServices ?? (_resolvedActiveServices = new List<IBonjourServiceInfo>()); }
        }
    }
}
