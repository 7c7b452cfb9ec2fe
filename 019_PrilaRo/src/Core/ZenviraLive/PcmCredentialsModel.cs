using PrilaRo.Core.Config;
using WelroLio.Core.Config;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// The stored credentials are the ZenviraLive user name, password and activation key of the
    /// options, read afresh on each call so that a sign-in dialog that changed them is seen at once;
    /// null while no user name or password is stored. The built-in credentials would be the
    /// vendor's own account, which is not part of this product: there are none (null).
    /// </summary>
    [InjectedSingleton]
    public class PcmCredentialsModel : IPcmCredentialsModel
    {
        private readonly IPcmOptionsModel _pcmOptionsModel;

        public PcmCredentialsModel(IPcmOptionsModel pcmOptionsModel)
        {
            _pcmOptionsModel = pcmOptionsModel;
        }

        public Credentials BuiltInCredentials
        {
            get { return null; }
        }

        public Credentials StoredCredentials
        {
            get
            {
                if (string.IsNullOrEmpty(_pcmOptionsModel.ZenviraLiveUserName) || !_pcmOptionsModel.HasStoredZenviraLivePassword)
                {
                    return null;
                }
                return new Credentials
                {
                    Username = _pcmOptionsModel.ZenviraLiveUserName,
                    Password = _pcmOptionsModel.ZenviraLivePassword,
                    ActivationKey = _pcmOptionsModel.ZenviraLiveActivationKey
                };
            }
        }
    }
}
