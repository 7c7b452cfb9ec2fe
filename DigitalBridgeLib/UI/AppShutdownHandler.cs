using System.Windows;
using WelroLio.UI.Core;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// Ends the WPF application: its Shutdown runs on the main thread (every window closes, and
    /// a window that cancels its Closing can't hold the application open).
    /// </summary>
    [InjectedSingleton]
    public class AppShutdownHandler : IAppShutdownHandler
    {
        private readonly IDispatcherWrapper _dispatcherWrapper;

        public AppShutdownHandler(IDispatcherWrapper dispatcherWrapper)
        {
            _dispatcherWrapper = dispatcherWrapper;
        }

        public void Shutdown()
        {
            _dispatcherWrapper.BeginRunOnMainThread(() => Application.Current.Shutdown());
        }
    }
}
