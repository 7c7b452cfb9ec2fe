using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ItemObjects
{
    /// <summary>
    /// The display profiling applications installed here, found by their executables' App Paths
    /// registry entries (the path is the entry's default value): i1Profiler.
    /// </summary>
    [InjectedSingleton]
    public class ProfileAppDiscoveryUtility : IProfileAppDiscoveryUtility
    {
        private const string AppPathsKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";

        private static readonly KeyValuePair<string, string>[] KnownProfileApps =
        {
            new KeyValuePair<string, string>("i1Profiler", "i1Profiler.exe")
        };

        private readonly IRegistryUtility _registryUtility;
        private readonly IFileUtility _fileUtility;
        private IList<IProfileApp> _profileApps;

        public ProfileAppDiscoveryUtility(IRegistryUtility registryUtility, IFileUtility fileUtility)
        {
            _registryUtility = registryUtility;
            _fileUtility = fileUtility;
        }

        public IList<IProfileApp> ProfileApps
        {
            get { return _profileApps ?? (_profileApps = FindProfileApps()); }
        }

        private IList<IProfileApp> FindProfileApps()
        {
            List<IProfileApp> profileApps = new List<IProfileApp>();
            foreach (KeyValuePair<string, string> knownProfileApp in KnownProfileApps)
            {
                string path = _registryUtility.GetLocalMachineStringValue(AppPathsKey + knownProfileApp.Value, string.Empty);
                if (!string.IsNullOrEmpty(path) && _fileUtility.FileExists(path))
                {
                    profileApps.Add(new ProfileApp(knownProfileApp.Key, path));
                }
            }
            return profileApps;
        }

        /// <summary>
        /// An application; its picture is its executable's icon.
        /// </summary>
        private class ProfileApp : IProfileApp
        {
            private ImageSource _image;

            public ProfileApp(string name, string pathToExecutable)
            {
                Name = name;
                PathToExecutable = pathToExecutable;
            }

            public string Name { get; private set; }
            public string PathToExecutable { get; private set; }

            public ImageSource Image
            {
                get
                {
                    if (_image == null)
                    {
                        using (Icon icon = Icon.ExtractAssociatedIcon(PathToExecutable))
                        {
                            _image = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                        }
                    }
                    return _image;
                }
            }
        }
    }
}
