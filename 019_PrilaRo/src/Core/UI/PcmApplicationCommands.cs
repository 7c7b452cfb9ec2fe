/*
 * Holds shared WPF routed commands for actions such as creating a palette from an image, Save As,
 * moving between fan decks, toggling warnings, showing the activity view and checking for or
 * applying updates. Being static readonly, each command is a single instance that menus, buttons
 * and bindings across the application refer to.
 */
using System.Windows.Input;

namespace PrilaRo.Core.UI
{
	public static class PcmApplicationCommands
	{
		/// <summary>
		/// A RoutedCommand has no handler of its own; CommandBindings on elements along the route
		/// decide whether it can run and what it does.
		/// </summary>
		public static readonly RoutedCommand CreatePaletteFromImageCommand = new RoutedCommand();
		public static readonly RoutedCommand SaveAsCommand = new RoutedCommand();
		public static readonly RoutedCommand GoToPreviousFanDeckCommand = new RoutedCommand();
		public static readonly RoutedCommand GoToNextFanDeckCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowOrHideActivityViewCommand = new RoutedCommand();
		public static readonly RoutedCommand ToggleBridgeSplitColorVisibleCommand = new RoutedCommand();
		public static readonly RoutedCommand ToggleDisplayProfileWarningsCommand = new RoutedCommand();
		public static readonly RoutedCommand ToggleDisplayGamutWarningsCommand = new RoutedCommand();
		public static readonly RoutedCommand ToggleBridgeGamutWarningsCommand = new RoutedCommand();
		public static readonly RoutedCommand CheckForUpdatesCommand = new RoutedCommand();
		public static readonly RoutedCommand ApplyUpdatesCommand = new RoutedCommand();
	}
}
