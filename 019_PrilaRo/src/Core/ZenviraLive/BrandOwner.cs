using System;

namespace PrilaRo.Core.ZenviraLive
{
  /// <summary>
  /// Equality is by ID alone and requires the exact type BrandOwner.
  /// </summary>
  public class BrandOwner : ZenviraLiveNamedIdentifiedBaseObject, IBrandOwner
  {
    public string MainContactName { get; internal set; }
    public string MainContactEmail { get; internal set; }
    public string AliasFormat { get; internal set; }
    public ObjectStatuses Status { get; internal set; }
    public string UserID { get; internal set; }
    public DateTime Created { get; internal set; }
    public DateTime Modified { get; internal set; }

    public override bool Equals(object obj)
    {
      BrandOwner other = obj as BrandOwner;
      return other != null && other.GetType() == typeof(BrandOwner) && other.ID.Equals(ID);
    }

    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
  }
}
