/*
 * Saves a fan deck from the command line: the first argument is the path to a binary-serialized
 * save configuration, and the second is the path used to set up file logging. A dependency
 * injection container is built first, with a paused console logger as its startup log. The
 * converter's assembly is then registered and Prism initialized before the fan deck converter is
 * resolved and given the configured palette. Results become ExternalSaveReturnCodes values cast to
 * the process exit code, and any exception ends the process with the Exception code.
 */
using System;
using System.IO;
using PrilaRo.Core.Utility;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;
using Unity;
using PrilaRo.Core.Config;
using FileFanDeckPlugin.Core.Utility;
using FileFanDeckPlugin.Core.ImportExport;
using WelroLio.Core.Interop;
using ColorObjects = WelroLio.Core.ColorObjects;

namespace FileFanDeckSaver
{
    class Program
    {

        /// <summary>
        /// Assigned in Main before the unhandled-exception handler is attached, so both exception
        /// paths can write through it.
        /// </summary>
        static LogWrapper _logger;
        
        static int Main(string[] args)
        {
            var tmpLogger = new LogWrapper(null);
            tmpLogger.SetLogImplementation(new ConsoleLogImplementation());
            tmpLogger.IsLoggingPaused = true;

            var container = GetContainer(tmpLogger);
            

            var fileUtility = container.GetInstance<IFileUtility>();

            _logger = new LogWrapper(container);

            AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;

            try
            {
                // Without both paths there is no log file to write to yet, so the error goes to
                // the console and the NoArgs code is returned.
                if (args.Length < 2)
                {
                    // report a logging error

                    Console.Write("ERROR: FileFanDeckSaver: Only specified {0} out of 2 arguments", args.Length);
                    return (int)ExternalSaveReturnCodes.NoArgs;
                }

                var logPath = args[1];
                // Log4Net is configured from the second argument before the wrapper is switched to
                // it, so later messages, including the missing-config error, use that setup.
                Log4NetLogImplementation.ConfigureWithFilePath(logPath);
                var logger = new Log4NetLogImplementation("FileFanDeckSaver");
                _logger.SetLogImplementation(logger);
                


                var filePath = args[0];
                if (!File.Exists(filePath))
                {
                    
                    _logger.ErrorFormat("FileFanDeckSaver: No such config file! {0}", filePath);
                    return (int)ExternalSaveReturnCodes.NoConfig;
                }

                // This registration comes before the IFanDeckPaletteConverter lookup below.
                container.RegisterAssembly(typeof(IFanDeckPaletteConverter).Assembly);

                container.GetInstance<IPrismBootstapper>().InitializePrism();

                var serializer = new BinarySerializerWrapper<SaveProcessConfig>(_logger, fileUtility);
                var config = serializer.ReadFromFile(filePath);

                var palette = config.Palette;

                // The palette comes from the deserialized config rather than a color file load, so
                // its statuses are marked as loaded and succeeded before conversion.
                palette.ColorsLoadedStatus = ColorObjects.ColorLoadOperationStatuses.FileLoaded;
                palette.ColorFileDataLoadStatus = ColorObjects.OperationStatuses.Succeeded;

                // let's run the fan deck converter
                var converter = container.GetInstance<IFanDeckPaletteConverter>();
                converter.SetLogger(_logger);
                var result = converter.ConvertToFile(palette, config.FilePathToSave, config.ExportSettings, config.ShouldEncryptFanDeck, true);
                
                _logger.InfoFormat("Save result: {0}", result ? "success" : "failure");

                // For example, a converter result of false yields the SaveError code.
                return (int)(result ? ExternalSaveReturnCodes.Success : ExternalSaveReturnCodes.SaveError);
            }
            catch (Exception exc)
            {
                HandleApplicationException(exc);
                // Environment.Exit inside the handler ends the process, so this return only
                // satisfies the int return type.
                return Environment.ExitCode;
            }
        }

        static void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Console.Write("Unhandled Exception");
            // ExceptionObject need not be an Exception; in that case only the console note is
            // written and this handler does not exit the process.
            var exc = e.ExceptionObject as Exception;
            if (exc == null)
            {
                return;
            }

            HandleApplicationException(exc);
        }

        static void HandleApplicationException(Exception exc)
        {
            _logger.ErrorFormat("Error saving:{0}{1}", Environment.NewLine, exc);

            Console.Write("Error saving:{0}{1}", Environment.NewLine, exc);
            Environment.Exit((int)ExternalSaveReturnCodes.Exception);
        }

        private static IInjectionContainer GetContainer(ILogWrapper log)
        {
            var container = new InjectionContainer(new InjectionContainerImplementationUnity(new UnityContainer()));

            
            container.StartupLog = log;
            container.UseTypeAutoInstantiation = false;
            // The aggregator wrapper is registered as a singleton instance before the containing
            // assembly is registered, so every resolution of IEventAggregatorWrapper gets this one
            // object.
            var eventAggregatorSync = new EventAggregatorIgnoreImplementation();
            var eventAggregator = new EventAggregatorWrapper(eventAggregatorSync);

            container.RegisterSingletonInstance<IEventAggregatorWrapper>(eventAggregator);
            container.RegisterContainingAssembly();
            return container;
          
        }
    }
}
