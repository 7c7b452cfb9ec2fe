/*
 * Shell is the application's main WPF window, created by the Bootstrapper and handed to the window
 * watcher as an IWindow. Every explicit member here forwards straight to the Window member of the
 * same name, so code that holds only the interface drives the real window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelroLio.UI.Core;

namespace PrilaRo
{
  /// <summary>
  /// Interaction logic for Shell.xaml
  /// </summary>
  public partial class Shell : Window, IWindow
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public Shell()
    {
      // Loads the XAML-defined content of the window; it must run before any named element from
      // Shell.xaml is used.
      this.InitializeComponent();
    }

    /// <summary>
    /// Explicitly map window closing event and closed event
    /// </summary>
    event System.ComponentModel.CancelEventHandler IWindow.Closing
    {
      // The handler is attached to the window's own Closing event, so subscribing through IWindow
      // or through Window reaches the same delegate list, and either path can remove it.
      add
      {
        this.Closing += value;
      }
      remove
      {
        this.Closing -= value;
      }
    }

    event System.EventHandler IWindow.Closed
    {
      add
      {
        this.Closed += value;
      }
      remove
      {
        this.Closed -= value;
      }
    }

    /// <summary>
    /// Inside an explicit implementation, this.Show() binds to Window.Show, not back to
    /// IWindow.Show, so the call does not recurse.
    /// </summary>
    void IWindow.Show() { this.Show(); }

    bool? IWindow.ShowDialog() { return this.ShowDialog(); }

    void IWindow.Hide() { this.Hide(); }

    void IWindow.Close() { this.Close(); }

    bool IWindow.Activate() { return this.Activate(); }

    Window IWindow.Owner { get { return this.Owner; } set { this.Owner = value; } }

    bool IWindow.IsVisible { get { return this.IsVisible; } }

    System.Windows.Media.ImageSource IWindow.Icon { get { return this.Icon; } set { this.Icon = value; } }

    bool? IWindow.DialogResult { get { return this.DialogResult; } set { this.DialogResult = value; } }

    double IWindow.Top { get { return this.Top; } set { this.Top = value; } }

    double IWindow.Left { get { return this.Left; } set { this.Left = value;  } }

    /// <summary>
    /// Explicitly map frame work element class properties
    /// through IFrameworkElement
    /// </summary>
    event RoutedEventHandler IFrameworkElement.Loaded
    {
      // These IFrameworkElement members have to be implemented because IWindow requires that
      // interface.
      add { this.Loaded += value; }
      remove { this.Loaded -= value; }
    }

    event System.Windows.DragEventHandler IFrameworkElement.DragEnter
    {
      add { this.DragEnter += value; }
      remove { this.DragEnter -= value; }
    }

    event System.Windows.DragEventHandler IFrameworkElement.DragOver
    {
      add { this.DragOver += value; }
      remove { this.DragOver -= value; }
    }

    event System.Windows.DragEventHandler IFrameworkElement.DragLeave
    {
      add { this.DragLeave += value; }
      remove { this.DragLeave -= value; }
    }

    event System.Windows.DragEventHandler IFrameworkElement.Drop
    {
      add { this.Drop += value; }
      remove { this.Drop -= value; }
    }

    /// <summary>
    /// Setting DataContext here sets the window's own, so XAML bindings in the shell see the new
    /// value.
    /// </summary>
    object IFrameworkElement.DataContext { get { return this.DataContext; } set { this.DataContext = value; } }

    System.Windows.Threading.Dispatcher IFrameworkElement.Dispatcher { get { return this.Dispatcher; } }

    System.Windows.Input.CommandBindingCollection IFrameworkElement.CommandBindings { get { return this.CommandBindings; } }

    System.Windows.Input.Cursor IFrameworkElement.Cursor { get { return this.Cursor; } set { this.Cursor = value; } }
  }
}
