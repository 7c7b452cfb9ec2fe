/*
 * Creates the social service client on first access and returns that same instance afterwards. The
 * SOAP client comes from a named endpoint in the application configuration when one exists.
 * Otherwise it is built with a basic HTTP binding for the URL in the options. The injection
 * container then produces the ISocialWebServiceClient around it.
 */
using System;
using System.ServiceModel;
using PrilaRo.Core.Config;
using PrilaRo.ZenviraWebServices;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;

namespace PrilaRo.Core.Social {
    [InjectedSingleton]
    public class SocialWebServiceFactory : ISocialWebServiceFactory {
        private readonly IPcmOptionsModel _optionsModel;
        private readonly IUrlLogic _urlLogic;
        private readonly ILogger _logger;
        private readonly IInjectionContainer _injectionContainer;
        private readonly IAppConfigUtility _appConfigUtility;
        private ISocialWebServiceClient _socialWebServiceClient;

        public SocialWebServiceFactory(IPcmOptionsModel optionsModel, IUrlLogic urlLogic, ILogger logger, IInjectionContainer injectionContainer, IAppConfigUtility appConfigUtility) {
            _optionsModel = optionsModel;
            _urlLogic = urlLogic;
            _logger = logger;
            _injectionContainer = injectionContainer;
            _appConfigUtility = appConfigUtility;
        }

        /// <summary>
        /// If construction throws InvalidOperationException, the error is logged and null is
        /// returned. The field stays null, so the next access tries again. Other exceptions are not
        /// caught.
        /// </summary>
        public ISocialWebServiceClient SocialWebServiceClient {
            get {
                if (_socialWebServiceClient == null) {
                    string endpointConfigurationName = _optionsModel.SocialServiceEndpointConfigurationName;
                    string endpointUrl = _optionsModel.SocialServiceUrl;

                    try {
                        webtoolsSoapClient soapClient;

                        if (_appConfigUtility.HasConfiguredEndpoint(endpointConfigurationName)) {
                            _logger.DebugFormat("Creating social service SOAP client from app configuration [{0}]", endpointConfigurationName);
                            soapClient = new webtoolsSoapClient(endpointConfigurationName);
                        } else {
                            _logger.DebugFormat("Creating social service SOAP client for endpoint [{0}]", endpointUrl);
                            // The binding's security mode comes from the URL logic for this
                            // particular URL rather than being fixed.
                            var binding = new BasicHttpBinding(_urlLogic.GetDefaultSecurityModeForUrl(endpointUrl));
                            var endpointAddress = new EndpointAddress(endpointUrl);
                            soapClient = new webtoolsSoapClient(binding, endpointAddress);
                        }

                        // The cast reaches the GetInstance overload that takes a constructor
                        // argument, so the created client wraps this SOAP client.
                        _socialWebServiceClient = ((IInjectionContainerImplementation)_injectionContainer).GetInstance<ISocialWebServiceClient, webtoolsSoapClient>(soapClient);
                    } catch (InvalidOperationException ex) {
                        _logger.ErrorFormat("Got an error initializing social service SOAP client:{0}{1}", Environment.NewLine, ex);
                    }
                }

                return _socialWebServiceClient;
            }
        }
    }
}
