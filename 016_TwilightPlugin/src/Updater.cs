using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;

namespace TwilightPlugin
{
    /// <summary>
    /// Supplies everything the native updater needs; methods other than the getters may be invoked
    /// from the native library's own threads.
    /// </summary>
    public interface IUpdateSettingsProvider
    {
        /// <summary>
        ///    Called by the update manager before any UI will be shown to check
        ///    if it's okay to begin the update process.
        /// </summary>
        bool IsApplicationBusy(object userState);

        /// <summary>
        ///    Called upon a detection of an update. Since the underlying framework
        ///    is COM, messages may be sent from another thread.
        /// </summary>
        void UpdateCheckFinished(object userState);

        /// <summary>
        ///    Called by the core framework when it needs to know the URL of your application's
        ///    update manifest (such as an appcast).
        /// </summary>
        string GetAppcastUrl();

        /// <summary>
        ///    Called to determine the main window of your application. Although this step
        ///    is not required, it is a nice touch to have.
        /// </summary>
        Window GetMainWindow();

        /// <summary>
        ///    Called to determine the icon of your application. Although this step
        ///    is not required, it is a nice touch to have.
        /// </summary>
        Icon GetApplicationIcon();

        /// <summary>
        ///    Called to determine the preferred language ID of the updater used
        ///    to prevent resource loading problems with foreign languages.
        /// </summary>
        int GetLanguageId();

        /// <summary>
        /// Receives diagnostic text from the native library, possibly off the UI thread.
        /// </summary>
        void DebuggingMessageReceived(string message);
    }

    public class Updater
    {
        /// <summary>
        ///    Keeps a reference to the settings provider for as long as the
        ///    updater lives, since the native side calls back into it.
        /// </summary>
        private IUpdateSettingsProvider _updateSettingsProvider;

        /// <summary>
        /// Pins the UTF-8 URL bytes so the address stored in AppcastUrl stays valid while the
        /// native library may read it; the garbage collector cannot move or reclaim the array until
        /// this handle is freed in the finalizer.
        /// </summary>
        private GCHandle _pinnedData;

        /// <summary>
        /// Stored in a field rather than a local so the delegates marshalled as function pointers
        /// stay referenced for the updater's lifetime; the native side can call them later, even
        /// from another thread.
        /// </summary>
        private readonly TwilightInitParams _initParams;

        /// <summary>
        ///    Initializes (or reinitializes, if already initialized) the updater
        ///    service and prepares for an update check.
        /// </summary>
        /// <param name="initParams">
        ///    A TWILIGHT_INIT_PARAMS structure that contains information about
        ///    the update process.
        ///
        ///    Suggested settings:
        ///    Config_CheckAtStartup     - true
        ///    Config_AppcastUrl         - The URL to your appcast    
        /// </param>
        /// <returns>
        ///    On success, S_OK.
        /// </returns>
        [DllImport("Twilight.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int TwilightInitialize(ref TwilightInitParams initParams);

        /// <summary>
        ///    Once the service has been initialized and setup, this method starts
        ///    the actual update check.
        /// </summary>
        /// <param name="flags">
        ///    Special flags to manage the update process. Possible values
        ///    include TWILIGHT_CF_FORCE_CHECK.
        /// </param>
        [DllImport("Twilight.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void TwilightCheckForUpdates(
            [MarshalAs(UnmanagedType.I4)] TwilightCheckFlags flags);

        public Updater(IUpdateSettingsProvider updateSettingsProvider, object userState = null)
        {
            // The init structure holds delegates bound to this provider, so keeping the provider
            // here ties its lifetime to the updater's.
            _updateSettingsProvider = updateSettingsProvider;

            // Initialize the parameter structure.
            _initParams = new TwilightInitParams
                              {
                                  Size = (uint)Marshal.SizeOf(typeof(TwilightInitParams)),
                                  CallbackCookie = userState,
                                  ApplicationBusyCallback = updateSettingsProvider.IsApplicationBusy,
                                  UpdateCheckFinishedCallback = updateSettingsProvider.UpdateCheckFinished,
                                  PreferredLanguage = (ushort) updateSettingsProvider.GetLanguageId(),
                                  DebuggingCallback = updateSettingsProvider.DebuggingMessageReceived
                              };

            // Convert the URL to a null-terminated UTF-8 string
            string appcastUrl = updateSettingsProvider.GetAppcastUrl();
            // The native side reads the URL as a C string, so an explicit terminating zero byte is
            // appended; without it the reader would run past the end of the array. A null URL
            // becomes just the terminator, an empty string.
            byte[] appcastData = Encoding.UTF8.GetBytes(appcastUrl + '\0');

            // Allocate a pinned block of memory.
            _pinnedData = GCHandle.Alloc(appcastData, GCHandleType.Pinned);

            // Set the url.
            _initParams.AppcastUrl = _pinnedData.AddrOfPinnedObject();

            // Set the owning window.
            Window mainWindow = updateSettingsProvider.GetMainWindow();
            // Without a window the handle stays zero, and updater windows have no owner. A window
            // not yet shown yields a zero handle here as well.
            if (mainWindow != null)
            {
                _initParams.MainWindow = new WindowInteropHelper(mainWindow).Handle;
            }

            // Set the icon.

            Icon icon = updateSettingsProvider.GetApplicationIcon();
            // A missing icon leaves the handle zero, letting the native side fall back to its
            // default. Only the raw handle is passed, so the Icon must stay undisposed while the
            // updater runs.
            if (icon != null)
            {
                _initParams.ApplicationIcon = icon.Handle;
            }
            
            // Finally, invoke the actual initialization.
            int returnCode = TwilightInitialize(ref _initParams);

            // Check if the initialization did not succeed.
            if (returnCode != 0)
            {
                // Any non-zero code counts as failure; the code is passed through unchanged so it
                // can be matched against the native library's codes.
                throw new ApplicationException(String.Format("Failed to initialize the auto updater. Reason code {0}.", returnCode));
            }
        }

        /// <summary>
        /// Frees the pinned URL buffer only if the constructor got far enough to allocate it; a
        /// throw before the allocation leaves the handle unallocated.
        /// </summary>
        ~Updater()
        {
            if (_pinnedData.IsAllocated)
            {
                _pinnedData.Free();
            }
        }

        /// <summary>
        /// Runs a check using the settings given at construction; forceCheck adds the ForceCheck
        /// flag.
        /// </summary>
        public void CheckForUpdates(bool forceCheck)
        {
            TwilightCheckFlags flags = TwilightCheckFlags.Default;
            if (forceCheck)
            {
                flags |= TwilightCheckFlags.ForceCheck;
            }

            TwilightCheckForUpdates(flags);
        }

        /// <summary>
        /// Values are passed to the native call as a four-byte integer, so they must match the
        /// native flag bits exactly.
        /// </summary>
        [Flags]
        private enum TwilightCheckFlags
        {
            Default = 0,
            ForceCheck = 0x00000001
        }

        /// <summary>
        /// Sequential layout is required because the field order and sizes must match the native
        /// init structure field for field; Size tells the library which layout it was given.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct TwilightInitParams
        {
            /// <summary>
            ///    The required size of this structure.
            /// </summary>
            public uint Size;
                        
            /// <summary>
            ///    The URL of the appcast or other manifest.
            /// </summary>
            public IntPtr AppcastUrl;

            /// <summary>
            ///    A cookie passed to whatever callbacks need it.
            /// </summary>
            [MarshalAs(UnmanagedType.IUnknown)]
            public object CallbackCookie;

            /// <summary>
            ///    The required callback to obtain the current "busy" state of
            ///    the application. If the application returns a busy value,
            ///    the update utility will wait until the callback returns false
            ///    before attempting to start/continue an update.
            ///    
            ///    To continue the update process, return false otherwise return
            ///    true to interrupt the process.
            /// </summary>
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public ApplicationBusyDelegate ApplicationBusyCallback;

            /// <summary>
            ///    An optional callback to inform the user that a new update is
            ///    available.
            /// </summary>
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public UpdateCheckFinishedDelegate UpdateCheckFinishedCallback;

            /// <summary>
            ///    The owning window of any modal updater interfaces. Failure to
            ///    supply this will result in "orphaned" windows which may
            ///    provide a difficult UI experience for the end user.
            /// </summary>
            public IntPtr MainWindow;

            /// <summary>
            ///    The icon used by the various update windows. If not specified,
            ///    windows will select the application default.
            /// </summary>
            public IntPtr ApplicationIcon;

            /// <summary>
            ///    The preferred languageId the scheduler should use when loading
            ///    user interface resources. Failure to supply this member will
            ///    result in incorrectly translated strings (likely default value
            ///    of english).
            /// </summary>
            public ushort PreferredLanguage;

            /// <summary>
            /// Explicit filler after the 16-bit language field so the following function pointer
            /// lands where the native structure expects it; removing it would shift
            /// DebuggingCallback.
            /// </summary>
            public ushort Padding1;

            /* debugging values */

            /// <summary>
            ///    A callback used to return diagnostic and debugging messages.
            /// </summary>
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public DebuggingDelegate DebuggingCallback;
        }

        /// <summary>
        /// The native busy callback returns a one-byte boolean, so the default four-byte
        /// marshalling of bool would not match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        private delegate bool ApplicationBusyDelegate([MarshalAs(UnmanagedType.IUnknown)] object userState);

        private delegate void UpdateCheckFinishedDelegate([MarshalAs(UnmanagedType.IUnknown)] object userState);

        private delegate void DebuggingDelegate(string message);
    }
}
