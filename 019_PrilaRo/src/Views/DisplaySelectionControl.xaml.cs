/*
 * Code-behind for the display selection view: it builds the XAML controls and exposes its
 * DataContext, cast to the selection view model, as TypedModel.
 */
using System.Windows;
using System.Windows.Controls;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
	/// <summary>
	/// Interaction logic for DisplaySelectionControl.xaml
	/// </summary>
	public partial class DisplaySelectionControl : ModelReferencingControlBase, IDisplaySelectionView
	{
		public DisplaySelectionControl()
		{
			InitializeComponent();
		}

		public IDisplaySelectionViewModel TypedModel {	get { return (IDisplaySelectionViewModel) DataContext; } }
	}
}
