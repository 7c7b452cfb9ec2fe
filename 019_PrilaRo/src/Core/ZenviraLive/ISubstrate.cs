/*
 * Declares a named, identified substrate that carries only a status.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public interface ISubstrate : IZenviraLiveNamedIdentifiedBaseObject
    {
        ObjectStatuses Status { get; }
    }
}
