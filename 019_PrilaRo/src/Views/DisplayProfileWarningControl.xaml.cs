/*
 * Code-behind for the profile warning view; its constructor only builds the controls defined in
 * XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
	/// <summary>
	/// Interaction logic for DisplayProfileWarningControl.xaml
	/// </summary>
	public partial class DisplayProfileWarningControl : ModelReferencingControlBase, IDisplayProfileWarningView
	{
		public DisplayProfileWarningControl()
		{
			InitializeComponent();
		}
	}
}
