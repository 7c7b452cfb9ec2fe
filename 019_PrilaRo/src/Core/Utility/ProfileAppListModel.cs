/*
 * Holds the list of profiling applications, filled once in the constructor from the discovery
 * utility, and answers lookups by name and for a default application.
 */
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.Config;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.Utility {
    [InjectedSingleton]
    public class ProfileAppListModel : IProfileAppListModel, IProfileAppProvider {
        private readonly IProfileAppDiscoveryUtility _profileAppDiscoveryUtility;

        #region Constructors

        public ProfileAppListModel(IProfileAppDiscoveryUtility profileAppDiscoveryUtility) {
            _profileAppDiscoveryUtility = profileAppDiscoveryUtility;
            InitDefaultApps();
        }

        #endregion

        #region IProfileAppListModel Members

        public IList<IProfileApp> ProfileApps { get; private set; }

        #endregion

        #region IProfileAppProvider Members

        /// <summary>
        /// Exact, case-sensitive name match; returns null when nothing matches.
        /// </summary>
        public IProfileApp ProfileAppByName(string profileAppName) {
            return ProfileApps.FirstOrDefault(profileApp => profileApp.Name == profileAppName);
        }

        public void SaveProfileApps() { }

        /// <summary>
        /// Prefers the app with the fixed name below, falls back to the first app in the list, and
        /// returns null for an empty list.
        /// </summary>
        public IProfileApp DefaultProfileApp {
            get {
                var defaultSettings = ProfileApps.FirstOrDefault(x => x.Name == "i1Profiler");

                if (defaultSettings == null) {
                    if (ProfileApps.Count > 0) {
                        defaultSettings = ProfileApps[0];
                    } else {
                        return null;
                    }
                }

                return defaultSettings;
            }
        }

        #endregion

        /// <summary>
        /// The list is created even when discovery returns null, so ProfileApps is never null after
        /// construction. Distinct drops entries the apps' equality treats as repeats before they
        /// are added.
        /// </summary>
        private void InitDefaultApps() {
            if (ProfileApps != null) {
                return;
            }

            ProfileApps = new List<IProfileApp>();

            //Add discovered profile apps
            var allItems = new List<IProfileApp>();
            var discoveredApps = _profileAppDiscoveryUtility.ProfileApps;

            if (discoveredApps != null) {
                allItems.AddRange(discoveredApps);
            }

            ProfileApps.AddRange(allItems.Distinct());
        }
    }
}
