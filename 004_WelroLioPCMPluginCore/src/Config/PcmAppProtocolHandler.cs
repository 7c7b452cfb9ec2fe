/*
 * Provides the PCM protocol handler as an injected singleton that adds nothing of its own and
 * hands the dispatcher and event aggregator wrappers straight to its base class.
 */
using PrilaRo.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.UI.Core;

namespace WelroLio.PCM.Plugin.Core.Config
{
    [InjectedSingleton]
    public class PcmAppProtocolHandler : BasePcmAppProtocolHandler, IPcmAppProtocolHandler
    {
        public PcmAppProtocolHandler(IDispatcherWrapper dispatcherWrapper, IEventAggregatorWrapper eventAggregator)
            : base(dispatcherWrapper, eventAggregator)
        {
        }
    }
}
