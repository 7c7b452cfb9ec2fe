/*
 * Pairs a connect call that returns no result with a disconnect call.
 */
namespace InstrumentUtility
{
    public interface IThrowableConnectionModel
    {
        void ConnectAndThrowIfFail();
        void Disconnect();
    }
}
