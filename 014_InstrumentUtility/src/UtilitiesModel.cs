using System.Drawing.Printing;
using System.Windows.Forms;
using AlraLio.Utility;

namespace InstrumentUtility
{
    /// <summary>
    /// We really don't have a model to the whole utilities thing.  It's basically
    /// one big model for most things.  This is mainly being used to disable/enable
    /// the utilities tab in the GUI.
    /// </summary>
    public class UtilitiesModel : IUtilitiesModel, IConnectionConfiguration
    {
        public event GenericEventWithBoolHandler ConnectionState;

        public void Configure()
        {
            //No configuration for this model.
        }

        public void OnConnected()
        {
            // Subscribers get true on connect and false on disconnect. ConnectionController calls
            // these on every state change and once from Configure.
            GenericEventWithBoolHandlerHelper.FireEvent(ConnectionState, true);
        }

        public void OnDisconnected()
        {
            GenericEventWithBoolHandlerHelper.FireEvent(ConnectionState, false);
        }
    }
}
