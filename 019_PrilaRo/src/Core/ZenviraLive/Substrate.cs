namespace PrilaRo.Core.ZenviraLive
{
  /// <summary>
  /// Equality is by ID alone and requires the exact type Substrate.
  /// </summary>
  public class Substrate : ZenviraLiveNamedIdentifiedBaseObject, ISubstrate
  {
    public ObjectStatuses Status { get; internal set; }

    public override bool Equals(object obj)
    {
      Substrate other = obj as Substrate;
      return other != null && other.GetType() == typeof(Substrate) && other.ID.Equals(ID);
    }

    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
  }
}
