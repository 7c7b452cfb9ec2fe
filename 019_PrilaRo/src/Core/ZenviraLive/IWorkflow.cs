/*
 * Declares a named, identified workflow that carries only a status.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public interface IWorkflow : IZenviraLiveNamedIdentifiedBaseObject
    {
        ObjectStatuses Status { get; }
    }
}
