/*
 * Declares a named, identified working standard that carries only a status.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public interface IWorkingStandard : IZenviraLiveNamedIdentifiedBaseObject
    {
        ObjectStatuses Status { get; }
    }
}
