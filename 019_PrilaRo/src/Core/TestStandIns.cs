using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NUnit.Framework;
using PrilaRo.Core.Config;
using Unity;
using WelroLio.Core.Config;
using WelroLio.Core.Events;

namespace PrilaRo.Core
{
    /// <summary>
    /// For the tests of the web-service clients: a stand-in service (stubs/) started from the output
    /// folder on a free port, and the application's injection container (its Unity adapter, this
    /// library and PrilaRo.Core registered as the shell and module do it) without the start-up
    /// singletons, which need the running application, events going nowhere and a plain
    /// application level (the product's own, 004, loads pictures Mono can't show).
    /// </summary>
    public class StandInProcess : IDisposable
    {
        private readonly Process _process;

        public StandInProcess(string exeName)
        {
            string exe = Path.Combine(TestContext.CurrentContext.TestDirectory, exeName);
            ProcessStartInfo info = Type.GetType("Mono.Runtime") != null
                ? new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\" 0")
                : new ProcessStartInfo(exe, "0");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            _process = Process.Start(info);
            // "... listening on http://127.0.0.1:<port>/<path>"
            string listening = _process.StandardOutput.ReadLine();
            Url = listening.Substring(listening.IndexOf("http://", StringComparison.Ordinal));
            // The service logs each request; reading it keeps the pipe from filling up.
            new Thread(() => _process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        }

        /// <summary>The address the service announced.</summary>
        public string Url { get; private set; }

        public void Dispose()
        {
            _process.StandardInput.WriteLine("quit");
            if (!_process.WaitForExit(5000))
            {
                _process.Kill();
            }
        }

        public static InjectionContainer CreateAppContainer()
        {
            InjectionContainer container = new InjectionContainer(new InjectionContainerImplementationUnity(new UnityContainer()));
            container.UseTypeAutoInstantiation = false;
            container.RegisterSingletonInstance<IEventAggregatorImplementation>(new EventAggregatorIgnoreImplementation());
            container.RegisterSingletonInstance<IAppLevelModel>(new PluginTestContainer.AppLevel());
            container.RegisterContainingAssembly();
            container.RegisterAssembly(typeof(IPcmOptionsModel).Assembly);
            return container;
        }
    }
}
