using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.UI.Models;
using WelroLio.UI.Views;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// The application's container for code that is built by XAML rather than by the container (code-behinds).
    /// </summary>
    public interface IInjectionContainerHolder
    {
    }

    /// <summary>
    /// Created when the container registers this library, which makes the container reachable statically.
    /// </summary>
    [InjectedSingleton(AutoInstantiate = true)]
    public class InjectionContainerHolder : IInjectionContainerHolder
    {
        private static IInjectionContainer _container;

        public InjectionContainerHolder(IInjectionContainer container)
        {
            _container = container;
        }

        public static T GetInstance<T>()
        {
            return _container.GetInstance<T>();
        }

        public static T GetInstance<T, TParam>(TParam param1)
        {
            return _container.GetInstance<T, TParam>(param1);
        }
    }
}

namespace WelroLio.UI.Core
{
    /// <summary>
    /// Registers views by their view interface (class XControl implementing IXView), besides the usual IX convention.
    /// </summary>
    public class InjectionViewConvention : InjectionConvention
    {
        public override Type GetConventionInterface(Type classType)
        {
            Type byName = base.GetConventionInterface(classType);
            if (byName != null || !typeof(IModelReferencingView).IsAssignableFrom(classType))
            {
                return byName;
            }
            foreach (Type interfaceType in classType.GetInterfaces())
            {
                if (interfaceType.Assembly == classType.Assembly && interfaceType.Name.EndsWith("View", StringComparison.Ordinal))
                {
                    return interfaceType;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Makes the app's commands (implemented by the app over its command framework).
    /// </summary>
    public interface ICommandHandlerImplementation
    {
        ICommand CreateCommand<T>(Action<T> executeMethod);
        ICommand CreateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod);
        bool RaiseCanExecuteChanged<T>(ICommand command);
    }

    public interface IDelegateCommandHandlerImplementation : ICommandHandlerImplementation
    {
    }

    /// <summary>
    /// Makes commands and binds routed commands on the main window.
    /// </summary>
    public interface ICommandHandler
    {
        ICommand CreateCommand(Action<object> executeMethod);
        ICommand CreateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod);
        ICommand CreateCommand<T>(Action<T> executeMethod);
        ICommand CreateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod);
        bool RaiseCanExecuteChanged(ICommand command);
        bool RaiseCanExecuteChanged<T>(ICommand command);
        void RegisterGlobalCommandHandler(RoutedCommand routedCommand, ICommand command);
        void RegisterGlobalCommandHandler(RoutedCommand routedCommand, ExecutedRoutedEventHandler executed);
        void RegisterGlobalCommandHandler(RoutedCommand routedCommand, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute);
    }

    [InjectedSingleton]
    public class CommandHandler : ICommandHandler
    {
        private readonly ICommandHandlerImplementation _implementation;

        public CommandHandler(ICommandHandlerImplementation implementation)
        {
            _implementation = implementation;
        }

        public ICommand CreateCommand(Action<object> executeMethod)
        {
            return _implementation.CreateCommand(executeMethod);
        }

        public ICommand CreateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod)
        {
            return _implementation.CreateCommand(executeMethod, canExecuteMethod);
        }

        public ICommand CreateCommand<T>(Action<T> executeMethod)
        {
            return _implementation.CreateCommand(executeMethod);
        }

        public ICommand CreateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            return _implementation.CreateCommand(executeMethod, canExecuteMethod);
        }

        /// <summary>
        /// A routed command is re-queried through WPF's command manager; any other through the implementation.
        /// </summary>
        public bool RaiseCanExecuteChanged(ICommand command)
        {
            if (command is RoutedCommand)
            {
                CommandManager.InvalidateRequerySuggested();
                return true;
            }
            return _implementation.RaiseCanExecuteChanged<object>(command);
        }

        public bool RaiseCanExecuteChanged<T>(ICommand command)
        {
            return _implementation.RaiseCanExecuteChanged<T>(command);
        }

        public void RegisterGlobalCommandHandler(RoutedCommand routedCommand, ICommand command)
        {
            RegisterGlobalCommandHandler(routedCommand, (sender, e) => command.Execute(e.Parameter),
                (sender, e) =>
                {
                    e.CanExecute = command.CanExecute(e.Parameter);
                    e.Handled = true;
                });
        }

        public void RegisterGlobalCommandHandler(RoutedCommand routedCommand, ExecutedRoutedEventHandler executed)
        {
            RegisterGlobalCommandHandler(routedCommand, executed, null);
        }

        public void RegisterGlobalCommandHandler(RoutedCommand routedCommand, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
        {
            CommandBinding binding = canExecute == null
                ? new CommandBinding(routedCommand, executed)
                : new CommandBinding(routedCommand, executed, canExecute);
            Application.Current.MainWindow.CommandBindings.Add(binding);
        }
    }

    /// <summary>
    /// The standard dialogs.
    /// </summary>
    public interface IDialogShower
    {
        void ShowErrorDialog(string message);
        /// <summary>The owner is a WPF window, or null for the main window (typed object, so callers outside WPF can run).</summary>
        void ShowErrorDialog(string message, object owner);
        /// <summary>True once the user has confirmed the message.</summary>
        bool? ShowMessageDialog(string title, string text, MessageBoxImage image);
        /// <summary>The owner must be a WPF window (or null for the main window).</summary>
        bool? ShowMessageDialog(IWindow owner, string title, string text, MessageBoxImage image);
        /// <summary>True for yes, false for no.</summary>
        bool? ShowYesNoDialog(IWindow owner, string title, string text, MessageBoxImage image);
        string[] ShowFileOpenDialog(string title, string filter);
        string[] ShowFileOpenDialog(string title, string filter, int filterIndex, bool multiselect, string initialDirectory);
        /// <summary>The path and filter chosen, or null when cancelled.</summary>
        FileSaveDialogResult ShowFileSaveDialog(string title, string filter, string fileName, int filterIndex);
    }

    /// <summary>
    /// The message boxes are shown on the main thread, whatever thread asks for them (sign-in and
    /// download errors come from worker threads).
    /// </summary>
    [InjectedSingleton]
    public class DialogShower : IDialogShower
    {
        private readonly IDispatcherWrapper _dispatcherWrapper;

        public DialogShower(IDispatcherWrapper dispatcherWrapper)
        {
            _dispatcherWrapper = dispatcherWrapper;
        }

        public void ShowErrorDialog(string message)
        {
            ShowErrorDialog(message, null);
        }

        public void ShowErrorDialog(string message, object owner)
        {
            ShowMessageDialog(owner as Window, WelroLio.Properties.Resources.Error, message, MessageBoxImage.Error);
        }

        public bool? ShowMessageDialog(IWindow owner, string title, string text, MessageBoxImage image)
        {
            return ShowMessageDialog(owner as Window, title, text, image);
        }

        public bool? ShowMessageDialog(string title, string text, MessageBoxImage image)
        {
            return ShowMessageDialog((Window)null, title, text, image);
        }

        private bool? ShowMessageDialog(Window owner, string title, string text, MessageBoxImage image)
        {
            MessageBoxResult result = MessageBoxResult.None;
            _dispatcherWrapper.SafeDispatch(() =>
            {
                Window shownOwner = owner ?? Application.Current.MainWindow;
                result = shownOwner != null && shownOwner.IsVisible
                    ? MessageBox.Show(shownOwner, text, title, MessageBoxButton.OK, image)
                    : MessageBox.Show(text, title, MessageBoxButton.OK, image);
            });
            return result == MessageBoxResult.OK;
        }

        public bool? ShowYesNoDialog(IWindow owner, string title, string text, MessageBoxImage image)
        {
            MessageBoxResult result = MessageBoxResult.None;
            _dispatcherWrapper.SafeDispatch(() =>
            {
                result = owner != null
                    ? MessageBox.Show((Window)owner, text, title, MessageBoxButton.YesNo, image)
                    : MessageBox.Show(text, title, MessageBoxButton.YesNo, image);
            });
            return result == MessageBoxResult.Yes;
        }

        public string[] ShowFileOpenDialog(string title, string filter)
        {
            return ShowFileOpenDialog(title, filter, -1, true, null);
        }

        /// <summary>
        /// The chosen files, or null when cancelled. A negative index keeps the first filter.
        /// </summary>
        public string[] ShowFileOpenDialog(string title, string filter, int filterIndex, bool multiselect, string initialDirectory)
        {
            OpenFileDialog dialog = new OpenFileDialog { Title = title, Multiselect = multiselect };
            if (!string.IsNullOrEmpty(filter))
            {
                dialog.Filter = filter;
            }
            if (filterIndex >= 0)
            {
                dialog.FilterIndex = filterIndex + 1;
            }
            if (initialDirectory != null)
            {
                dialog.InitialDirectory = initialDirectory;
            }
            return dialog.ShowDialog(Application.Current.MainWindow) == true ? dialog.FileNames : null;
        }

        public FileSaveDialogResult ShowFileSaveDialog(string title, string filter, string fileName, int filterIndex)
        {
            SaveFileDialog dialog = new SaveFileDialog { Title = title, Filter = filter, FileName = fileName, FilterIndex = filterIndex + 1 };
            return dialog.ShowDialog(Application.Current.MainWindow) == true ? new FileSaveDialogResult(dialog.FileName, dialog.FilterIndex - 1) : null;
        }
    }

    /// <summary>
    /// The file a save dialog chose and the index of its filter.
    /// </summary>
    public class FileSaveDialogResult
    {
        public FileSaveDialogResult(string filePath, int filterIndex)
        {
            FilePath = filePath;
            FilterIndex = filterIndex;
        }

        public string FilePath { get; private set; }
        public int FilterIndex { get; private set; }
    }

    /// <summary>
    /// Switches view models' UI off while the app is busy with the palette they show.
    /// </summary>
    public interface IViewModelBehaviorHelper
    {
        void DisableOnColorLoad(IUIStateControllingViewModel viewModel, bool disable = true);
        void DisableOnPaletteBridging(IUIStateControllingViewModel viewModel, bool disable = true);
        void DisableOnBridgeSaving(IUIStateControllingViewModel viewModel, bool disable = true);
        void DisableOnFilterApplied(IUIStateControllingViewModel viewModel, bool disable = true);
        void HideOnFilterApplied(IUIStateControllingViewModel viewModel);
        void CloseOnModalDialogShown(IViewReferencingModel viewModel, Action closeAction);
        bool IsCloseOnModalDialogShownPaused { get; set; }
    }

    [InjectedSingleton]
    public class ViewModelBehaviorHelper : IViewModelBehaviorHelper
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IModelContextListModel _modelContextListModel;

        public ViewModelBehaviorHelper(IEventAggregatorWrapper eventAggregator, IModelContextListModel modelContextListModel)
        {
            _eventAggregator = eventAggregator;
            _modelContextListModel = modelContextListModel;
        }

        public bool IsCloseOnModalDialogShownPaused { get; set; }

        private IPalette SelectedPalette(IUIStateControllingViewModel viewModel)
        {
            return ModelContextOf(viewModel).SelectedPalette;
        }

        private IModelContext ModelContextOf(IUIStateControllingViewModel viewModel)
        {
            IModelContextBasedViewModel contextBased = viewModel as IModelContextBasedViewModel;
            return contextBased != null && contextBased.ModelContext != null ? contextBased.ModelContext : _modelContextListModel.PrimaryContext;
        }

        /// <summary>
        /// While the selected palette's colours load, the UI is disabled (with disable false it stays as it is).
        /// </summary>
        public void DisableOnColorLoad(IUIStateControllingViewModel viewModel, bool disable = true)
        {
            if (!disable)
            {
                return;
            }
            _eventAggregator.Subscribe<PaletteColorsLoadStatusChangedEventPayload>(e =>
            {
                if (e.Palette != null && e.Palette == SelectedPalette(viewModel))
                {
                    viewModel.IsUIEnabled = e.Palette.ColorsLoadedStatus != ColorLoadOperationStatuses.NotLoaded;
                }
            });
        }

        public void DisableOnPaletteBridging(IUIStateControllingViewModel viewModel, bool disable = true)
        {
            if (!disable)
            {
                return;
            }
            _eventAggregator.Subscribe<PaletteBridgeStatusChangedEventPayload>(e =>
            {
                if (e.Palette != null && e.Palette == SelectedPalette(viewModel))
                {
                    viewModel.IsUIEnabled = e.Palette.AreColorsAtLeastPartiallyLoaded;
                }
            });
        }

        public void DisableOnBridgeSaving(IUIStateControllingViewModel viewModel, bool disable = true)
        {
            if (!disable)
            {
                return;
            }
            _eventAggregator.Subscribe<PaletteSaveStatusChangedEventPayload>(e => viewModel.IsUIEnabled = !e.IsSaving);
        }

        public void DisableOnFilterApplied(IUIStateControllingViewModel viewModel, bool disable = true)
        {
            if (!disable)
            {
                return;
            }
            OnFilterInContext(viewModel, isFilterApplied => viewModel.IsUIEnabled = !isFilterApplied);
        }

        public void HideOnFilterApplied(IUIStateControllingViewModel viewModel)
        {
            OnFilterInContext(viewModel, isFilterApplied => viewModel.IsUIVisible = !isFilterApplied);
        }

        /// <summary>
        /// Tells when a filter is applied (true) or reset (false) in the view model's own context.
        /// </summary>
        private void OnFilterInContext(IUIStateControllingViewModel viewModel, Action<bool> filterChanged)
        {
            _eventAggregator.Subscribe<FilterAppliedInContextEventPayload>(e =>
            {
                if (e.ModelContext == ModelContextOf(viewModel))
                {
                    filterChanged(true);
                }
            });
            _eventAggregator.Subscribe<FilterResetInContextEventPayload>(e =>
            {
                if (e.ModelContext == ModelContextOf(viewModel))
                {
                    filterChanged(false);
                }
            });
        }

        public void CloseOnModalDialogShown(IViewReferencingModel viewModel, Action closeAction)
        {
            _eventAggregator.Subscribe<ShowingModalDialogEventPayload>(e =>
            {
                if (!IsCloseOnModalDialogShownPaused)
                {
                    closeAction();
                }
            });
        }
    }

    /// <summary>
    /// Finds elements inside templates and trees.
    /// </summary>
    public interface IControlHelper
    {
        T FindControlInContentControl<T>(ContentControl contentControl, string presenterName, string controlName) where T : FrameworkElement;
        T FindFirstChildOfType<T>(DependencyObject parent, bool recursive) where T : DependencyObject;
    }

    [InjectedSingleton]
    public class ControlHelper : IControlHelper
    {
        public T FindControlInContentControl<T>(ContentControl contentControl, string presenterName, string controlName) where T : FrameworkElement
        {
            if (contentControl.Template == null)
            {
                return null;
            }
            contentControl.ApplyTemplate();
            FrameworkElement found = contentControl.Template.FindName(controlName, contentControl) as FrameworkElement;
            if (found == null)
            {
                ContentPresenter presenter = contentControl.Template.FindName(presenterName, contentControl) as ContentPresenter;
                found = presenter == null || presenter.ContentTemplate == null ? null : presenter.ContentTemplate.FindName(controlName, presenter) as FrameworkElement;
            }
            return found as T;
        }

        public T FindFirstChildOfType<T>(DependencyObject parent, bool recursive) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T typed = child as T;
                if (typed == null && recursive)
                {
                    typed = FindFirstChildOfType<T>(child, true);
                }
                if (typed != null)
                {
                    return typed;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Sizes windows and keeps them on screen.
    /// </summary>
    public interface IWindowWatcher
    {
        void Configure(int desiredWidth, int desiredHeight, bool canResize, bool canMinimize, bool isTopMost, bool showInTaskbarOnly);
        void WatchWindow(IWindow window, bool shouldSetSize, bool shouldCenter);
    }

    [InjectedSingleton]
    public class WindowWatcher : IWindowWatcher
    {
        private static readonly OptionItem<double> SavedWidth = new OptionItem<double>("MainWindowWidth", 0, true);
        private static readonly OptionItem<double> SavedHeight = new OptionItem<double>("MainWindowHeight", 0, true);

        private readonly IOptionsModel _optionsModel;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private int _desiredWidth;
        private int _desiredHeight;

        public WindowWatcher(IOptionsModel optionsModel, IEventAggregatorWrapper eventAggregator, IDispatcherWrapper dispatcherWrapper)
        {
            _optionsModel = optionsModel;
            _eventAggregator = eventAggregator;
            _dispatcherWrapper = dispatcherWrapper;
        }

        public void Configure(int desiredWidth, int desiredHeight, bool canResize, bool canMinimize, bool isTopMost, bool showInTaskbarOnly)
        {
            _desiredWidth = desiredWidth;
            _desiredHeight = desiredHeight;
        }

        /// <summary>
        /// Gives the window the size it had when it last closed (else the configured size), fitted to the
        /// screen's work area, and centres it. The watched window is the main window: once shown, it is
        /// brought up when asked for, on the main thread.
        /// </summary>
        public void WatchWindow(IWindow window, bool shouldSetSize, bool shouldCenter)
        {
            Rect workArea = SystemParameters.WorkArea;
            if (shouldSetSize && _desiredWidth > 0)
            {
                window.Width = Math.Min(_optionsModel.HasValueFor(SavedWidth) ? _optionsModel.GetValue(SavedWidth) : _desiredWidth, workArea.Width);
                window.Height = Math.Min(_optionsModel.HasValueFor(SavedHeight) ? _optionsModel.GetValue(SavedHeight) : _desiredHeight, workArea.Height);
                window.Closed += (sender, e) =>
                {
                    _optionsModel.SetValue(SavedWidth, window.Width);
                    _optionsModel.SetValue(SavedHeight, window.Height);
                    _optionsModel.Save();
                };
            }
            if (shouldCenter)
            {
                window.Left = workArea.Left + (workArea.Width - window.Width) / 2;
                window.Top = workArea.Top + (workArea.Height - window.Height) / 2;
            }
            _eventAggregator.Subscribe<ShowMainWindowRequestedEventPayload>(e => _dispatcherWrapper.SafeDispatch(() =>
            {
                // The start shows the main window once activation has passed; until then it stays hidden.
                if (window.IsVisible)
                {
                    window.Activate();
                }
            }));
        }
    }

    /// <summary>
    /// Lets one copy of the app run per user session.
    /// </summary>
    public interface ISingleInstanceChecker
    {
        bool AllowThisInstanceToStart(StartupEventArgs args);
    }

    [InjectedSingleton]
    public class SingleInstanceChecker : ISingleInstanceChecker
    {
        private readonly SingleInstanceArgsChecker _argsChecker;

        public SingleInstanceChecker(SingleInstanceArgsChecker argsChecker)
        {
            _argsChecker = argsChecker;
        }

        public bool AllowThisInstanceToStart(StartupEventArgs args)
        {
            return _argsChecker.AllowThisInstanceToStart(args.Args);
        }
    }

    /// <summary>
    /// The single-instance check on the start arguments (apart from SingleInstanceChecker, whose WPF start
    /// arguments Mono can't load). The first copy tells the app-level plug-in's protocol handler its launch action
    /// and listens on the handler's pipe; a later copy sends its launch action there and is refused, and the
    /// running copy hands each launch action it receives to the handler.
    /// </summary>
    public class SingleInstanceArgsChecker
    {
        private readonly IBasePcmAppProtocolHandler _protocolHandler;
        private Mutex _mutex;

        public SingleInstanceArgsChecker(WelroLio.Core.ImportExport.IAppPluginLoader appPluginLoader)
        {
            _protocolHandler = appPluginLoader.LoadSinglePluginInstance<IBasePcmAppProtocolHandler>();
        }

        public bool AllowThisInstanceToStart(string[] args)
        {
            LaunchActions launchAction = GetLaunchAction(args);
            bool createdNew;
            _mutex = new Mutex(true, "Local\\PrilaRo.SingleInstance", out createdNew);
            if (!createdNew)
            {
                using (System.IO.Pipes.NamedPipeClientStream client =
                    new System.IO.Pipes.NamedPipeClientStream(".", _protocolHandler.PipeName, System.IO.Pipes.PipeDirection.Out))
                {
                    client.Connect(5000);
                    client.WriteByte((byte)launchAction);
                }
                return false;
            }
            _protocolHandler.HandleNewInstanceStarted(launchAction);
            new Thread(ListenForLaunchActions) { IsBackground = true, Name = "Single instance" }.Start();
            return true;
        }

        /// <summary>
        /// An address of the handler's protocol naming CheckForDownloads (x-pcm:CheckForDownloads, or
        /// x-pcm://CheckForDownloads/ as a link gives it) checks for downloads; anything else shows the application.
        /// </summary>
        private LaunchActions GetLaunchAction(string[] args)
        {
            string checkForDownloads = _protocolHandler.ProtocolName + ":" + LaunchActions.CheckForDownloads;
            foreach (string arg in args)
            {
                if (string.Equals(arg.Replace("/", string.Empty), checkForDownloads, StringComparison.OrdinalIgnoreCase))
                {
                    return LaunchActions.CheckForDownloads;
                }
            }
            return LaunchActions.ShowApplication;
        }

        private void ListenForLaunchActions()
        {
            System.IO.Pipes.NamedPipeServerStream server =
                new System.IO.Pipes.NamedPipeServerStream(_protocolHandler.PipeName, System.IO.Pipes.PipeDirection.In);
            while (true)
            {
                server.WaitForConnection();
                LaunchActions launchAction = (LaunchActions)server.ReadByte();
                server.Disconnect();
                _protocolHandler.HandleExistingInstanceNotified(launchAction);
            }
        }
    }

    /// <summary>
    /// Desktop composition (glass); not available here, so callers keep their plain background.
    /// </summary>
    public interface IGlassUtility
    {
        bool ExtendWindowGlassTo(FrameworkElement element);
    }

    [InjectedSingleton]
    public class GlassUtility : IGlassUtility
    {
        public bool ExtendWindowGlassTo(FrameworkElement element)
        {
            return false;
        }
    }

    public interface IDisplayInfoModel
    {
        bool IsThemeActive { get; }
    }

    [InjectedSingleton]
    public class DisplayInfoModel : IDisplayInfoModel
    {
        public bool IsThemeActive
        {
            get { return false; }
        }
    }

    /// <summary>
    /// The user's rights; the shield marks commands that need an administrator.
    /// </summary>
    public interface IUserAccessUtility
    {
        bool IsUserAdmin { get; }
        ImageSource ShieldIcon { get; }
    }

    [InjectedSingleton]
    public class UserAccessUtility : IUserAccessUtility
    {
        public bool IsUserAdmin
        {
            get
            {
                System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                return new System.Security.Principal.WindowsPrincipal(identity).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
        }

        public ImageSource ShieldIcon
        {
            get { return null; }
        }
    }

    /// <summary>
    /// A row of a list: text, picture and state.
    /// </summary>
    public abstract class ListInfoItemBase : INotifyPropertyChanged
    {
        private bool _isChecked;
        private bool _isEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        public string Description { get; set; }
        public ImageSource Image { get; set; }
        public Brush DescriptionColor { get; set; }
        public object ToolTip { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class ListInfoItem<T> : ListInfoItemBase
    {
        public ListInfoItem(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    /// <summary>
    /// A label and its value.
    /// </summary>
    public class KeyValueListInfoItem : ListInfoItem<string>
    {
        public KeyValueListInfoItem(string key, string value) : base(value)
        {
            Name = key;
            Description = value;
        }

        public string Key
        {
            get { return Name; }
        }
    }

    public class ListInfoGroup<TItem>
    {
        public ListInfoGroup()
        {
            Items = new ObservableCollection<TItem>();
        }

        public string Name { get; set; }
        public ObservableCollection<TItem> Items { get; private set; }
    }

    public class ListInfoGroup<TItem, T> : ListInfoGroup<TItem> where TItem : ListInfoItem<T>
    {
    }

    public static class DispatcherExtensions
    {
        /// <summary>
        /// Runs the action on the dispatcher's thread, directly when already there.
        /// </summary>
        public static void SafeDispatch(this Dispatcher dispatcher, Action action)
        {
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }
    }
}
