using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.UnityExtensions;
using Unity;
using PrilaRo.Core.Events;
using PrilaRo.Core.Utility;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System;
using PrilaRo.Core.Config;
using PrilaRo.Core.ImportExport;
using WelroLio.Core.ImportExport;
using System.Windows.Threading;

namespace PrilaRo
{
  /// <summary>
  /// App bootstrap class - configures composite and unity frameworks.
  /// </summary>
  class Bootstrapper : UnityBootstrapper
  {
    /// <summary>
    /// Startup event args
    /// </summary>
    private readonly StartupEventArgs _startupArgs;

    /// <summary>
    /// Dispatcher wrapper
    /// </summary>
    private IDispatcherWrapper _dispatcherWrapper;

    /// <summary>
    /// The desired shell width in pixels
    /// </summary>
    private const int DesiredShellWidth = 559;

    /// <summary>
    /// The desired shell height in pixels
    /// </summary>
    private const int DesiredShellHeight = 760;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="args">Start up event args which may contain startup commands</param>
    public Bootstrapper(StartupEventArgs args) : base()
    {
      // The arguments are kept so that the single-instance check can pass them on when another
      // copy is already running.
      _startupArgs = args;
    }

    /// <summary>
    /// Overridden to add our own initial bindings to the container
    /// </summary>
    protected override void ConfigureContainer()
    {
      // Configure logger as soon as possible because we need it for all
      // container configuration needs
      Log4NetLogImplementation startupLog = new Log4NetLogImplementation();

      // base.ConfigureContainer must run first, because it registers the composite
      // IEventAggregator that is resolved a few lines below.
      startupLog.Debug("Configuring container");
      base.ConfigureContainer();

      // Configure our own application/service container
      startupLog.Debug("Configuring injection");
      // This wraps the Unity container created by the base bootstrapper, so registrations made
      // through either of them share the same container.
      InjectionContainer injectionContainer =
        new InjectionContainer(new InjectionContainerImplementationUnity(this.Container));

      // The startup logger is given to the container before any registrations, so that
      // registration work can log before ILogImplementation itself is registered.
      injectionContainer.StartupLog = startupLog;

      // Configure composite event aggregation as soon as possible
      startupLog.Debug("Configuring event aggregation");
      // This resolves the event aggregator already registered by the base class and wraps it, so
      // all event traffic goes through that one aggregator instance.
      EventAggregatorWrapper eventAggregationWrapper =
        new EventAggregatorWrapper(new EventAggregatorImplementationUnity(
          injectionContainer.GetInstance<Microsoft.Practices.Composite.Events.IEventAggregator>(), startupLog));

      // The wrapper is registered as a singleton so that every consumer publishes and subscribes
      // on the same event bus.
      injectionContainer.RegisterSingletonInstance<IEventAggregatorWrapper>(
        eventAggregationWrapper);

      // Configure log4net logging
      startupLog.Debug("Configuring logging");
      // The boolean sets the registration mode: false here for the logger, true for the extension
      // provider below. Keep these as they are unless the InjectionContainer semantics are known.
      injectionContainer.RegisterType<ILogImplementation, Log4NetLogImplementation>(false);

      // Configure any interfaces/types we have from the standard dll and that we need to inject
      startupLog.Debug("Configuring injection of standard library types");
      // This must be registered before RegisterContainingAssembly and before the single-instance
      // check, which resolves services through this container.
      injectionContainer.RegisterType<IDefaultFileExtensionProvider, PcmDefaultFileExtensionProvider>(true);

      // Inject all other services from our containing assembly
      injectionContainer.RegisterContainingAssembly();

      // The application level (title, pictures, permissions, supported devices) comes from the
      // app-level plug-in; loading it registers its assembly, so IAppLevelModel and
      // IDeviceAppLevelModel resolve from here on.
      injectionContainer.GetInstance<IAppPluginLoader>().LoadSinglePluginInstance<IAppLevelModel>();

      // Ensure this is the only instance of the app
      EnsureSingleAppInstance(startupLog, injectionContainer);

      // Cache the dispatcher wrapper for UI thread use in this class
      _dispatcherWrapper = injectionContainer.GetInstance<IDispatcherWrapper>();
    }

    /// <summary>
    /// Checks to see if this is the only instance of this app and throws an exception
    /// to prevent any more instance from running
    /// </summary>
    private void EnsureSingleAppInstance(Log4NetLogImplementation log, InjectionContainer injectionContainer)
    {
      // If PCM is already running then just allow the other instance to process our command line args
      if (!injectionContainer.GetInstance<ISingleInstanceChecker>().AllowThisInstanceToStart(_startupArgs))
      {
        // The exception thrown next is caught and ignored in App.StartApp, so this second copy
        // exits without showing an error dialog.
        log.Info("Another instance is already running, so exiting");

        // Shut down this instance
        throw new ApplicationShutdownException();
      }
    }

    /// <summary>
    /// Gets  and returns the container's module catalog
    /// </summary>
    /// <returns>THe module catatlog</returns>
    protected override IModuleCatalog GetModuleCatalog()
    {
      // The catalog is built in code and holds only the DalveRix. The empty array means it
      // has no module dependencies.
      ModuleCatalog catalog = new ModuleCatalog();
      catalog.AddModule(typeof(DalveRix), new string[0]);
      return catalog;
    }

    /// <summary>
    /// Creates and returns the app shell to appliation main view models
    /// </summary>
    /// <returns></returns>
    protected override System.Windows.DependencyObject CreateShell()
    {
      // Setup global method to capture and handle mouse 
      // clicks in text boxes
      EventManager.RegisterClassHandler(
        typeof(TextBox),
        TextBox.GotFocusEvent,
        new RoutedEventHandler(SelectAllText));

      // The handlers are registered on the TextBox class before the shell is created, so they
      // apply to every TextBox the app creates, including ones in dialogs.
      EventManager.RegisterClassHandler(
        typeof(TextBox), 
        TextBox.PreviewMouseLeftButtonDownEvent, 
        new MouseButtonEventHandler(SelectivelyIgnoreMouseButton));

      // Keyboard focus, such as a Tab into the box, also selects all of the text, in the same way
      // the plain focus event does.
      EventManager.RegisterClassHandler(
        typeof(TextBox),
        TextBox.GotKeyboardFocusEvent,
        new RoutedEventHandler(SelectAllText));

      // A double-click selects all of the text instead of the single word WPF would normally
      // select.
      EventManager.RegisterClassHandler(
        typeof(TextBox),
        TextBox.MouseDoubleClickEvent,
        new RoutedEventHandler(SelectAllText));

      // Create app shell and size it appropriately
      Shell shell = new Shell();

      // Setup window with standard configuration
      IWindowWatcher windowWatcher = 
        this.Container.Resolve<IWindowWatcher>();

      // The six arguments are the desired pixel size and the window watcher's flags. Their meaning
      // is defined by IWindowWatcher.
      windowWatcher.Configure(
        Bootstrapper.DesiredShellWidth, 
        Bootstrapper.DesiredShellHeight, 
        true, 
        true, 
        false,
        false);

      // Watch and restore window size When the shell closes and
      // the size otherwise
      windowWatcher.WatchWindow(shell, true, true);

      // Return the app shell
      return shell;
    }

    /// <summary>
    /// Selectively swallows the mouse down/click event such that the control will not
    /// receive the event in the normal course of events, allowing us to selectively
    /// highlight text in the control rather than losing the selection when the control
    /// gets focus as a result from clicking it with the mouse.
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event args</param>
    private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
    {
      // Swallow mouse events that occur in a text box when the control gets focus
      DependencyObject parent = e.OriginalSource as UIElement;

      // Locate the parent control that received the mouse event and bail if we don't
      // locate it
      while (parent != null && !(parent is TextBox))
      {
        // The original source may be an inner element of the TextBox template, so the walk goes up
        // the visual tree until it reaches the owning TextBox, or null if there is none.
        parent = VisualTreeHelper.GetParent(parent);
      }

      if (parent != null)
      {
        TextBox textBox = (TextBox)parent;

        // Only if the control does not already have 
        // focus will we swallow the event
        if (!textBox.IsKeyboardFocusWithin)
        {
          // Set focus, otherwise it won't happen
          textBox.Focus();

          // Marking the click handled stops the TextBox from placing the caret at the click point,
          // which would otherwise undo the select-all done on focus.
          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Selects all text in text box sender. For use as a Got Focus event handler only.
    /// </summary>
    /// <param name="sender">The sender of the got focus event.</param>
    /// <param name="e">The event args of the got focus event.</param>
    private void SelectAllText(object sender, RoutedEventArgs e)
    {
      // OriginalSource is used so that only the TextBox that actually gained focus is affected.
      // Focus events bubbling up from other elements give null and are ignored.
      TextBox textBox = e.OriginalSource as TextBox;

      if (textBox != null)
      {
        // Selection is queued to run later on the UI thread. Selecting immediately would be
        // replaced by the caret placement that follows the focus change.
        _dispatcherWrapper.BeginRunOnMainThread(new System.Action(textBox.SelectAll));
      }
    }
  }
}
