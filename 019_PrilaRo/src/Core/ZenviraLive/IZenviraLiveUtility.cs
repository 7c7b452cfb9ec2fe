using System;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Web;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Created by dependency injection for a component to download content from Zenvira Live.
    /// </summary>
    public interface IZenviraLiveUtility
    {
        /// <summary>
        /// Raised with the status from the file generation server while a download is being
        /// prepared.
        /// </summary>
        event Action<FileGenerationServerStatusReceivedEventPayload>
            FileGenerationServerStatusReceived;
        /// <summary>
        /// Has a setter, so a caller can ask for a running download to be cancelled.
        /// </summary>
        bool IsCancelDownloadRequested { get; set; }

#pragma warning disable 108,114
        event Action<WebFileDownloadProgressEventArgs> WebFileDownloadProgress;
#pragma warning restore 108,114

        /// <summary>
        /// Downloads a palette to a temp file. Result holds the path to the temp file.
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="includeTints"></param>
        /// <returns></returns>
        CompressedFileDownloadResult  DownloadPaletteToTempFile(string objectId,
            bool includeTints = true,
            Int32? objectRevision = null,
            AvailableUpdate update = null);

        /// <summary>
        /// Turns one available update into a PaletteStatus.
        /// </summary>
        PaletteStatus                 ConvertToPaletteStatus( AvailableUpdate update );
    }
}
