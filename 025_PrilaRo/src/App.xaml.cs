using System;
using System.Windows;
using PrilaRo.Core.Utility;
using WelroLio.Core.Utility;
using WelroLio.Core.Events;
using WelroLio.Properties;
using WelroLio.Core.Config;
using PrilaRo.Core.Config;
using WelroLio.UI.Core;
using PrilaRo.Core.Events;
using PrilaRo.Core.ImportExport;
using WelroLio.Core.ImportExport;
using System.Windows.Threading;
using System.Windows.Controls;

namespace PrilaRo
{
  /// <summary>
  /// Application class
  /// </summary>
  public class App : System.Windows.Application
  {
    /// <summary>
    /// Application logger
    /// </summary>
    private readonly Log4NetLogImplementation _logger;

    /// <summary>
    /// Entry point: creates the application and runs it
    /// </summary>
    [STAThread]
    public static void Main()
    {
      new App().Run();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public App()
    {
      // Configure log4net with default settings
      PrilaRo.Core.Utility.Log4NetLogImplementation.ConfigureWithDefaults();

      // Ensure logging is available as soon as possible
      _logger = new Core.Utility.Log4NetLogImplementation();

      // Closing the main window ends the app, even while hidden windows remain
      ShutdownMode = ShutdownMode.OnMainWindowClose;
    }

    /// <summary>
    /// Overridden to handle startup of the application
    /// </summary>
    /// <param name="e">Startup event args</param>
    protected override void OnStartup(StartupEventArgs e)
    {
      // Allow base class to handle anything it might need it to
      // before we do our thing
      base.OnStartup(e);

      // Subscribe to global UI thread exception handler
      DispatcherUnhandledException += 
        new DispatcherUnhandledExceptionEventHandler(OnDispatcherUnhandledException);

      // Subscribe to base thread exception handler
      AppDomain.CurrentDomain.UnhandledException += 
        new UnhandledExceptionEventHandler(OnDomainUnhandledException);

      // Start up our app
      StartApp(e);
    }

    /// <summary>
    /// Loads the bootstrapper and runs it
    /// </summary>
    /// <param name="args">The startup event args which may contain start up commands for the app</param>
    private void StartApp(StartupEventArgs args)
    {
      // Any exception that escapes the bootstrapper lands here rather than in the dispatcher
      // handler, because the app is still inside OnStartup and no message loop is pumping yet.
      try
      {
        // Bootstrapper is used to configure unity etc
        // get it configured and running
        if (_logger.IsInfoEnabled)
        {
          _logger.Info("Starting application");
        }

        // Run builds the container, checks for a single instance, loads the module catalog and
        // creates the shell, in that order, so any of those steps can throw out of this call.
        new Bootstrapper(args).Run();
      }
      catch (ApplicationShutdownException)
      {
        // This exception is basically used to shutdown
        // the app when needed, so shut down quietly
        Shutdown();
      }
      catch (Exception exc)
      {
        // This logs, tells the user and then ends the process with exit code 1, unless the error
        // is an ArgumentException from PresentationFramework.
        HandleApplicationException(exc);
      }
    }

    /// <summary>
    /// Overridden to handle exit of the application
    /// </summary>
    /// <param name="e">Exit event args</param>
    protected override void OnExit(ExitEventArgs e)
    {
      // ApplicationExitCode is only reached on a normal shutdown. Environment.Exit in the error
      // handler ends the process without going through here.
      base.OnExit(e);

      if (_logger.IsInfoEnabled)
      {
        _logger.InfoFormat("Exiting application with exit code {0}", e.ApplicationExitCode);
      }
    }

    /// <summary>
    /// Handles UI thread exceptions
    /// </summary>
    /// <param name="sender">Exception thrower</param>
    /// <param name="e">Exception event args</param>
    private void OnDispatcherUnhandledException(object sender, 
      DispatcherUnhandledExceptionEventArgs e)
    {
      // Allow our handler to handle this because it will decide
      // whether to shutdown or continue by the type of exception
      HandleApplicationException(e.Exception);

      // Ensure that apps default unhandlded exception logic
      // does not fire
      e.Handled = true;
    }

    /// <summary>
    /// Handles non-UI exceptions
    /// </summary>
    /// <param name="sender">Exception thrower</param>
    /// <param name="e">Exception event args</param>
    private void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      // Ignore exception objects that are not of type Exception
      Exception exc = e.ExceptionObject as Exception;

      // The domain can report non-Exception throwables. Those are dropped silently, so they are
      // neither logged nor shown to the user.
      if (exc == null)
      {
        return;
      }

      // Allow our application exception handler to deal with this
      HandleApplicationException(exc);
    }

    /// <summary>
    /// Logs and reports any application level exceptions that come its way
    /// and shuts down the app unless the exception is a resource load exception.
    /// </summary>
    /// <param name="exc">The exception</param>
    private void HandleApplicationException(Exception exc)
    {
      // Log the exception if we can
      if (_logger.IsErrorEnabled)
      {
        // This is written before the message box is shown, so the log still holds the error even
        // if the user never dismisses the box.
        _logger.ErrorFormat("Unhandled app exception:{0}{1}", Environment.NewLine, exc);
      }

      // Tell the user about the error
      MessageBox.Show(
              String.Format(WelroLio.Properties.Resources.Error_BasicAppErrorMessage, exc.Message),
              WelroLio.Properties.Resources.Error,
              MessageBoxButton.OK,
              MessageBoxImage.Hand);

      // If this is a resource load exception, do not shut down the app
      // just yet because it seems to be possible for us to recover from
      // it
      if (exc is ArgumentException && exc.Source == "PresentationFramework")
      {
        // Returning here keeps the app running after the error has been shown. The dispatcher
        // handler has already marked the exception handled.
        return;
      }

      // Log that the app is shutting down
      if (_logger.IsErrorEnabled)
      {
        _logger.Error("Shutting down application after exception");
      }

      // Shut down if the application has been created
      if (App.Current != null)
      {
        // Environment.Exit skips OnExit and any other normal shutdown steps. It is guarded so that
        // it only runs once the Application object exists.
        Environment.Exit(1);
      }
    }
  }

  /// <summary>
  /// Application exception raise when shutdown is intentional
  /// </summary>
  class ApplicationShutdownException : Exception
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public ApplicationShutdownException() : base()
    {
    }
  }
}
