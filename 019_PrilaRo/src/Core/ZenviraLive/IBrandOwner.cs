/*
 * Declares a read-only brand owner with contact details, alias format, status, user id and
 * timestamps, plus inherited ID and Name.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IBrandOwner : IZenviraLiveNamedIdentifiedBaseObject
    {
        string MainContactName { get; }
        string MainContactEmail { get; }
        string AliasFormat { get; }
        ObjectStatuses Status { get; }
        string UserID { get; }
        DateTime Created { get; }
        DateTime Modified { get; }
    }
}
