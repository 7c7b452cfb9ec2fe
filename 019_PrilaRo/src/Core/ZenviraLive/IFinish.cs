/*
 * Declares a named finish with a status and typed equality to Finish.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public interface IFinish : IZenviraLiveNamedIdentifiedBaseObject
    {
        ObjectStatuses Status { get; }
        bool Equals( Finish other );
    }
}
