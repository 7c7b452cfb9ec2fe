/*
 * Downloads a palette from a remote service to a temporary file, decompresses it and writes the
 * result beside it, optionally fetching a cover image as well. Blocking callers wait on a single
 * AutoResetEvent, which is signaled by the service's URL callback, by the downloader's completion
 * handler and by the cancel setter. The public download method asks for the URL and waits for it,
 * polls the server's generation status until it reports full progress, and then downloads and
 * decompresses. Downloader events are subscribed once in the constructor, and their user state is
 * a private holder carrying the temp path plus the caller's user data.
 */
using System;
using System.Threading;
using WelroLio.Core;
using WelroLio.Core.Compression;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;

namespace PrilaRo.Core.ZenviraLive {
  [InjectedSingleton]
  public class ZenviraLiveUtility : IZenviraLiveUtility {
    private readonly IZenviraLiveWebService _zenviraLiveWebService;
    private readonly IFileUtility _fileUtility;
    private readonly IWebFileDownloader _webFileDownloader;
    /// <summary>
    /// Shared by every wait in the class. Because it is auto-reset, each Set releases one WaitOne
    /// and then clears.
    /// </summary>
    private readonly AutoResetEvent _downloadWait = new AutoResetEvent(false);
    private readonly IDelegateHelper _delegateHelper;
    private readonly ILogger _logger;
    private readonly IFileDataCompressor _fileDataCompressor;
    private readonly IUrlLogic _urlLogic;
    /// <summary>
    /// True while the completion handler writes bytes to disk. The cancel setter checks it so that
    /// it does not release the wait in the middle of a write.
    /// </summary>
    private bool _isReceivingDataForWrite;
    private bool _isCancelDownloadRequested;
    public event Action<FileGenerationServerStatusReceivedEventPayload> FileGenerationServerStatusReceived;
    public event Action<WebFileDownloadProgressEventArgs> WebFileDownloadProgress;

    public ZenviraLiveUtility(IZenviraLiveWebService zenviraLiveWebService, IFileUtility fileUtility, IWebFileDownloader webFileDownloader, IDelegateHelper delegateHelper, ILogger logger, IFileDataCompressor fileDataCompressor, IUrlLogic urlLogic) {
      _zenviraLiveWebService = zenviraLiveWebService;
      _fileUtility = fileUtility;
      _webFileDownloader = webFileDownloader;
      _delegateHelper = delegateHelper;
      _logger = logger;
      _fileDataCompressor = fileDataCompressor;
      _urlLogic = urlLogic;
      RegisterListeners();
    }

    private void RegisterListeners() {
      _webFileDownloader.WebFileDownloadProgress += OnWebFileDownloadProgress;
      _webFileDownloader.WebFileDownloadCompleted += OnWebFileDownloadCompleted;
    }

    /// <summary>
    /// Unwraps the private holder so that subscribers receive only the caller's user data and never
    /// the temp path.
    /// </summary>
    private void OnWebFileDownloadProgress(WebFileDownloadProgressEventArgs e) {
      var userData = (UserDataForDownload) e.UserState;
      var newArgs = new WebFileDownloadProgressEventArgs(e.TotalBytesLength, e.BytesReceivedLength, userData.UserData);
      _delegateHelper.Invoke(WebFileDownloadProgress, newArgs);
    }

    /// <summary>
    /// Setting the flag to either value also signals the wait, unless a completed download is being
    /// written. A blocked download call then wakes up and reads the flag.
    /// </summary>
    public bool IsCancelDownloadRequested {
      get { return _isCancelDownloadRequested; }
      set {
        _isCancelDownloadRequested = value;
        if (!_isReceivingDataForWrite) _downloadWait.Set();
      }
    }

    /// <summary>
    /// Returns null when no download info arrives, when cancel is requested, or when generation,
    /// download or decompression fails. The update is passed along as user data, so status and
    /// progress events carry it. A failed cover download leaves CoverImageTempFilePath null but
    /// still returns the palette result.
    /// </summary>
    public CompressedFileDownloadResult DownloadPaletteToTempFile(string objectId, bool includeTints = true, int? objectRevision = null, AvailableUpdate update = null) {
      _isCancelDownloadRequested = false;
      ZenviraLiveDownloadInfo downloadInfo = null;
      // The callback signals only when cancel has not been requested. A cancel signals through the
      // property setter instead, so WaitOne returns in either case.
      _zenviraLiveWebService.BeginGetDownloadUrlForPalette(objectId, delegate(ZenviraLiveDownloadInfo downloadInfoParam) {
        downloadInfo = downloadInfoParam;
        if (IsCancelDownloadRequested) return;
        _downloadWait.Set();
      }, includeTints, objectRevision);
      _downloadWait.WaitOne();
      if (downloadInfo == null || IsCancelDownloadRequested) return null;
      var fileResult = DownloadUrlToTempFileAndDecompress(downloadInfo, update);
      // Also attempt to download the cover image file, if a cover image URL was specified and we haven't aborted the download
      if (fileResult != null && update != null && !update.CoverPageUrl.IsNullOrEmpty()) {
        // The cover page URL is appended to whatever base _urlLogic derives from the palette
        // download URL.
        var url = _urlLogic.GetBaseUrl(downloadInfo.DownloadUrl) + update.CoverPageUrl;
        fileResult.CoverImageTempFilePath = DownloadUrlToTempFile(url, true, update);
      }
      return fileResult;
    }

    /// <summary>
    /// The steps run in order: wait for generation, download the compressed bytes, then decompress.
    /// The decompressor is told to delete the compressed temp file once it is done.
    /// </summary>
    private CompressedFileDownloadResult DownloadUrlToTempFileAndDecompress(ZenviraLiveDownloadInfo downloadInfo, object userData) {
      if (!WaitToStartDownload(downloadInfo, userData)) {
        return null;
      }

      var tempFilePath = DownloadUrlToTempFile(downloadInfo.DownloadUrl, false, userData);
      if (tempFilePath == null) {
        return null;
      }

      var compressedFileSize = _fileUtility.GetFileSize(tempFilePath);
      // NOTE after receiving the file, we will write it to memory and decompress it
      byte[] unpackedData = null;
      if (!IsCancelDownloadRequested) {
        unpackedData = _fileDataCompressor.ReadAndDecompressBytesFromFile(tempFilePath, deleteOriginalFileWhenFinished: true);
      }

      if (IsCancelDownloadRequested) {
        _fileUtility.DeleteFile(tempFilePath, askForPermission: false);
        _logger.Info("Aborted write after download b/c cancel was requested");
        return null;
      }
      if (unpackedData == null) {
        _fileUtility.DeleteFile(tempFilePath, askForPermission: false);
        _logger.ErrorFormat("Downloaded {0} of requested data from the server, but was not able to decompress it",
                            compressedFileSize);
        return null;
      }

      // Appends the inner extension of the URL's file name to the temp path. If these helpers
      // follow Path semantics, a name like pal.xml.gz gives .xml.
      var writePath = tempFilePath + _fileUtility.GetExtension(_fileUtility.GetFileNameWithoutExtension(downloadInfo.DownloadUrl));
      _fileUtility.WriteBytesToFile(unpackedData, writePath);
      _logger.Info("Successfully downloaded, extracted, and wrote file");
      return new CompressedFileDownloadResult(tempFilePath, writePath);
    }

    /// <summary>
    /// Polls every 10 seconds and re-raises each status together with the user data. Returns false
    /// only when the service returns null. Returns true once progress is 100 or more, and otherwise
    /// keeps looping with no cap.
    /// </summary>
    private bool WaitToStartDownload(ZenviraLiveDownloadInfo downloadInfo, object userData) {
      const int statusRetryDelayMs = 10000;
      while (true) {
        var status = _zenviraLiveWebService.GetFileGenerationServerStatus(downloadInfo);
        if (status == null) return false;
        _delegateHelper.Invoke(FileGenerationServerStatusReceived, new FileGenerationServerStatusReceivedEventPayload(status, userData));
        if (status.Progress >= 100) return true;
        Thread.Sleep(statusRetryDelayMs);
      }
    }

    /// <summary>
    /// Passes a fresh temp path inside the holder so that the completion handler knows where to
    /// write, then blocks. File existence is the success test, because the handler writes on
    /// success and deletes on error. Required downloads pass true as the second argument.
    /// </summary>
    private string DownloadUrlToTempFile(string downloadUrl, bool isOptionalDownload, object userData) {
      var tempFilePath = _fileUtility.GetTempFilePath();
      _logger.InfoFormat("Downloading data to memory from {0}", downloadUrl);
      _webFileDownloader.BeginDownloadData(downloadUrl, !isOptionalDownload, new UserDataForDownload(tempFilePath, userData));
      _downloadWait.WaitOne();

      if (!_fileUtility.FileExists(tempFilePath)) {
        if (isOptionalDownload) {
          _logger.Info("Unable to download optional data from the server");
        }
        else {
          _logger.Error("Unable to download required data from the server");
        }
        return null;
      }
      return tempFilePath;
    }

    /// <summary>
    /// Always signals at the end, so the waiting call returns even after an error or a cancel. When
    /// a cancel has been requested, nothing is written or deleted.
    /// </summary>
    private void OnWebFileDownloadCompleted(WebFileDownloadCompletedEventArgs e) {
      _isReceivingDataForWrite = true;
      if (!IsCancelDownloadRequested) {
        var error = e.Error;
        var userData = (UserDataForDownload) e.UserState;
        if (error == null) {
          _fileUtility.WriteBytesToFile(e.BytesReceived, userData.TempFilePath);
        }
        else {
          _fileUtility.DeleteFile(userData.TempFilePath, askForPermission: false);
        }
      }
      _isReceivingDataForWrite = false;
      _downloadWait.Set();
    }

    /// <summary>
    /// Live, Deprecated and Deleted map to statuses. Any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public PaletteStatus ConvertToPaletteStatus(AvailableUpdate update) {
      switch (update.ObjectStatus) {
        case ObjectStatuses.Live:
          return PaletteStatus.Available;
        case ObjectStatuses.Deprecated:
          return PaletteStatus.Archived;
        case ObjectStatuses.Deleted:
          return PaletteStatus.DeletedFromGlobalLibrary;
      }
      throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Used as the downloader's user state so that both handlers can recover the temp path and the
    /// caller's data.
    /// </summary>
    [IsImmutable]
    private class UserDataForDownload {
      public UserDataForDownload(string tempFilePath, object userData) {
        TempFilePath = tempFilePath;
        UserData = userData;
      }

      public string TempFilePath { get; private set; }
      public object UserData { get; private set; }
    }

  }
}
