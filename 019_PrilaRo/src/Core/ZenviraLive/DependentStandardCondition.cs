using System;

namespace PrilaRo.Core.ZenviraLive
{
  /// <summary>
  /// Equality is by ID alone and requires the exact type DependentStandardCondition.
  /// </summary>
  public class DependentStandardCondition : ZenviraLiveNamedIdentifiedBaseObject, IDependentStandardCondition
  {
    public string Code { get; internal set; }
    public Guid SubstrateOID { get; internal set; }
    public Guid PrintingConditionOID { get; internal set; }
    public Guid FinishOID { get; internal set; }
    public Guid WorkflowOID { get; internal set; }
    public int Status { get; internal set; }

    public override bool Equals(object obj)
    {
      DependentStandardCondition other = obj as DependentStandardCondition;
      return other != null && other.GetType() == typeof(DependentStandardCondition) && other.ID.Equals(ID);
    }

    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
  }
}
