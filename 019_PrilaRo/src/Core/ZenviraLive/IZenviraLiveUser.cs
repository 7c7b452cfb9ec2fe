/*
 * Declares a named user record with first and last name, email, language code and last login date.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IZenviraLiveUser : IZenviraLiveNamedIdentifiedBaseObject
    {
        string FirstName { get; }
        string LastName { get; }
        string Email { get; }
        string LanguageCode { get; }
        DateTime LastLoginDate { get; }
    }
}
