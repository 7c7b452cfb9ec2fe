/*
 * Declares a named printing condition with process, engraving, film weight, ink system Guid and
 * status.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IPrintingCondition : IZenviraLiveNamedIdentifiedBaseObject
    {
        string Process { get; }
        string Engraving { get; }
        string FilmWeight { get; }
        Guid InkSystemID { get; }
        ObjectStatuses Status { get; }
    }
}
