using System;

namespace PrilaRo.Core.ZenviraLive
{
  /// <summary>
  /// Equality is by ID alone and requires the exact type PrintingCondition.
  /// </summary>
  public class PrintingCondition : ZenviraLiveNamedIdentifiedBaseObject, IPrintingCondition
  {
    public string Process { get; internal set; }
    public string Engraving { get; internal set; }
    public string FilmWeight { get; internal set; }
    public Guid InkSystemID { get; internal set; }
    public ObjectStatuses Status { get; internal set; }

    public override bool Equals(object obj)
    {
      PrintingCondition other = obj as PrintingCondition;
      return other != null && other.GetType() == typeof(PrintingCondition) && other.ID.Equals(ID);
    }

    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
  }
}
