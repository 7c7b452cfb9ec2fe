/*
 * Provides profile apps: a provider exposing only the default one, marked to default to
 * ProfileAppListModel, and a list model adding lookup by name and saving.
 */
using System.Collections.Generic;
using WelroLio.Core.Config;
using WelroLio.Core.ItemObjects;

namespace PrilaRo.Core.Utility
{
	[InjectByDefaultUsing(typeof(ProfileAppListModel))]
	public interface IProfileAppProvider
	{
		IProfileApp DefaultProfileApp { get; }
	}

	public interface IProfileAppListModel : IProfileAppProvider
	{
		IList<IProfileApp> ProfileApps { get; }
		IProfileApp ProfileAppByName(string profileAppName);
		void SaveProfileApps();
	}
}
