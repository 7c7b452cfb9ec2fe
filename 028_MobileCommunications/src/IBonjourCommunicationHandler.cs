/*
 * Callbacks BonjourCommunicator raises as services appear, vanish, finish resolving or fail a
 * resolve.
 */
namespace MobileCommunications
{
    public interface IBonjourCommunicationHandler
    {
        void ServiceJoined(IBrowseData browseData);

        void ServiceLeft(IBrowseData browseData);

        void ServiceResolved(IBrowseData browseData, IResolveData resolveData);

        void OperationFailed(IBrowseData browseData);
    }
}
