/*
 * Exposes the selected profile app, its name and whether one is selected, with an event for
 * selection changes.
 */
using WelroLio.Core.ItemObjects;

namespace PrilaRo.Core.Utility
{
	public interface IProfileAppSelectionModel
	{
		event System.Action SelectedProfileAppChanged;
		bool HasSelectedProfileApp { get; }
		string SelectedProfileAppName { get; }
		IProfileApp SelectedProfileApp { get; set; }
	}
}
