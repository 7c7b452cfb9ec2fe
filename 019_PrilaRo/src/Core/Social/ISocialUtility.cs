/*
 * Declares the callbacks and service contract for a file-sharing session: signing in and out,
 * checking for and downloading shared files, and uploading a file to a list of user emails.
 * Sign-in state is exposed through a status, a signed-in flag, the current user and a change
 * event. The file path identifies an upload, since the progress callback, the end callback and
 * CancelUpload all take it.
 */
using System.Collections.Generic;
using System.Net;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.Social
{
	public delegate void EndCheckForDownloadsDelegate(IList<ISocialFileReference> files);
	/// <summary>
	/// Progress reports reuse System.Net's UploadProgressChangedEventArgs, the type WebClient
	/// raises during uploads.
	/// </summary>
	public delegate void UploadFileProgressDelegate(string path, UploadProgressChangedEventArgs args);
	public delegate void EndDownloadFileDelegate(ISocialFileReference file, bool downloadFailed);
	public delegate void EndUploadFileDelegate(string path, bool failed);

	public interface ISocialUtility
	{
		event System.Action SignInStatusChanged;
		OperationStatuses SignInStatus { get; }
		bool IsSignedIn { get; }
		string CurrentUser { get; }
		bool WasAutoSignInProcessed { get; set; }

		void BeginAutoSignIn(string userName, string password, EndCheckForDownloadsDelegate callback);
		void BeginSignIn(string userName, string password);
		void SignOut();
		void LaunchCreateAccountPage();
		void LaunchForgotPasswordPage();
		void BeginCheckForDownloads(EndCheckForDownloadsDelegate callback);
		void BeginDownloadFile(ISocialFileReference file, EndDownloadFileDelegate endCallback = null);
		void UploadFile(string path, string uploadName, IEnumerable<string> userEmails, UploadFileProgressDelegate progressCallback = null, EndUploadFileDelegate endCallback = null);
		void CancelUpload(string path);
	}
}
