/*
 * Wraps the generated SOAP client behind ISocialWebServiceClient, so callers get the Begin/End
 * asynchronous pairs for customer lookup, file listing and file download without depending on the
 * generated type. Each method forwards its arguments unchanged. EndpointAddress exposes the
 * client's configured address, so raw requests such as the hand-built upload reach the same
 * service.
 */
using System;
using PrilaRo.ZenviraWebServices;
using WelroLio.Core.Config;

namespace PrilaRo.Core.Social {
    [InjectedSingleton]
    public class SocialWebServiceClient : ISocialWebServiceClient {
        #region Private Members

        private readonly webtoolsSoapClient _soapClient;

        #endregion

        #region Constructor

        public SocialWebServiceClient(webtoolsSoapClient soapClient) {
            _soapClient = soapClient;
        }

        #endregion

        #region ISocialWebServiceClient Members

        /// <summary>
        /// Returned as a string; callers that build their own HTTP requests parse it back into a
        /// Uri.
        /// </summary>
        public string EndpointAddress {
            get { return _soapClient.Endpoint.Address.ToString(); }
        }

        public IAsyncResult BeginGetCustomerID(string Username, string Password, AsyncCallback callback, object asyncState) {
            return _soapClient.BeginGetCustomerID(Username, Password, callback, asyncState);
        }

        public int EndGetCustomerID(IAsyncResult result) {
            return _soapClient.EndGetCustomerID(result);
        }

        public IAsyncResult BeginGetBinaryFileList(string Customer_ID, AsyncCallback callback, object asyncState) {
            return _soapClient.BeginGetBinaryFileList(Customer_ID, callback, asyncState);
        }

        public string[] EndGetBinaryFileList(IAsyncResult result) {
            return _soapClient.EndGetBinaryFileList(result);
        }

        public IAsyncResult BeginGetBinaryFileFromDB(int ownerID, int fileID, AsyncCallback callback, object asyncState) {
            return _soapClient.BeginGetBinaryFileFromDB(ownerID, fileID, callback, asyncState);
        }

        public byte[] EndGetBinaryFileFromDB(IAsyncResult result) {
            return _soapClient.EndGetBinaryFileFromDB(result);
        }

        #endregion
    }
}
