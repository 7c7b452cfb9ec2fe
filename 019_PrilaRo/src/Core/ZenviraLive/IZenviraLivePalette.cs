/*
 * Declares a read-only palette record with a brand owner link, dates, revision number, status and
 * naming flags. It also carries the master and parent palette relation, plus expiration, type and
 * cover page text.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IZenviraLivePalette : IZenviraLiveNamedIdentifiedBaseObject
    {
        Guid BrandOwnerID { get; }
        DateTime CreationDate { get; }
        DateTime ModificationDate { get; }

        int LibraryRevisionNumber { get; }

        ObjectStatuses Status { get; }

        string SimpleName { get; }

        bool ShouldObfuscateZenviraIdentify { get; }

        bool ShouldUseFQName { get; }

        bool IsMasterPalette { get; }

        Guid ParentPaletteID { get; }

        string Expiration { get; }

        string PaletteType { get; }

        string CoverPageUrl { get; }

    }
}
