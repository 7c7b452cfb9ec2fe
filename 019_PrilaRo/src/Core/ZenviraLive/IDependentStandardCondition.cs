/*
 * Declares a named condition that links substrate, printing condition, finish and workflow Guids,
 * with an integer status.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IDependentStandardCondition : IZenviraLiveNamedIdentifiedBaseObject
    {
        string Code { get; }
        Guid SubstrateOID { get; }
        Guid PrintingConditionOID { get; }
        Guid FinishOID { get; }
        Guid WorkflowOID { get; }
        int Status { get; }
    }
}
