using System;

namespace PrilaRo.Core.ZenviraLive
{
  /// <summary>
  /// The signed-in user as the service describes it. Equality is by ID alone and requires the exact
  /// type ZenviraLiveUser.
  /// </summary>
  public class ZenviraLiveUser : ZenviraLiveNamedIdentifiedBaseObject, IZenviraLiveUser
  {
    public string FirstName { get; internal set; }
    public string LastName { get; internal set; }
    public string Email { get; internal set; }
    public string LanguageCode { get; internal set; }
    public DateTime LastLoginDate { get; internal set; }

    public override bool Equals(object obj)
    {
      ZenviraLiveUser other = obj as ZenviraLiveUser;
      return other != null && other.GetType() == typeof(ZenviraLiveUser) && other.ID.Equals(ID);
    }

    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
  }
}
