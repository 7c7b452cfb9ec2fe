/*
 * Base for named server objects: a Guid identifier plus a name.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IZenviraLiveNamedIdentifiedBaseObject
    {
        Guid ID { get; }
        string Name { get; }
    }
}
