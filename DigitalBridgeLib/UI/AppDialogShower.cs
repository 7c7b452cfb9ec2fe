using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.UI.Models;
using Res = WelroLio.Properties.Resources;

namespace WelroLio.UI.Core
{
    /// <summary>
    /// Shows the application's dialogs: a view model's window (resolved from the container, owned
    /// by the main window) and the message dialogs. ShowingModalDialogEventPayload is published
    /// before each modal dialog.
    /// </summary>
    [InjectedSingleton]
    public class AppDialogShower : IAppDialogShower
    {
        private readonly IInjectionContainer _injectionContainer;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IAppLevelModel _appLevelModel;
        private readonly IDispatcherWrapper _dispatcherWrapper;

        public AppDialogShower(IInjectionContainer injectionContainer, IEventAggregatorWrapper eventAggregator, IAppLevelModel appLevelModel,
            IDispatcherWrapper dispatcherWrapper)
        {
            _injectionContainer = injectionContainer;
            _eventAggregator = eventAggregator;
            _appLevelModel = appLevelModel;
            _dispatcherWrapper = dispatcherWrapper;
        }

        /// <summary>
        /// The window is made and shown on the main thread, also when a worker thread asks (the
        /// ZenviraLive sign-in prompts from the update check's worker).
        /// </summary>
        public bool? CreateAndShowDialogFor<TViewModel>(Action<TViewModel> configure = null)
        {
            bool? result = null;
            _dispatcherWrapper.SafeDispatch(() =>
            {
                IWindow window = CreateWindowFor(configure);
                _eventAggregator.Publish<ShowingModalDialogEventPayload>();
                result = window.ShowDialog();
            });
            return result;
        }

        public void CreateAndShowViewFor<TViewModel>()
        {
            CreateWindowFor<TViewModel>(null).Show();
        }

        private IWindow CreateWindowFor<TViewModel>(Action<TViewModel> configure)
        {
            TViewModel viewModel = _injectionContainer.GetInstance<TViewModel>();
            if (configure != null)
            {
                configure(viewModel);
            }
            IWindow window = (IWindow)((IViewReferencingModel)viewModel).BaseView;
            Window mainWindow = Application.Current == null ? null : Application.Current.MainWindow;
            if (window.Owner == null && mainWindow != null && !ReferenceEquals(mainWindow, window) && mainWindow.IsVisible)
            {
                window.Owner = mainWindow;
            }
            return window;
        }

        public void ShowAboutDialog()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            ShowMessage(null, _appLevelModel.Title, string.Format(Res.AboutDialog_Text, _appLevelModel.Title, assembly.GetName().Version));
        }

        public bool? ShowPromptDialog(string title, string text, string button1Text, string button2Text, bool isButton1Default = false)
        {
            return ShowDialog(null, title, text, button1Text, button2Text, isButton1Default, null, false, out bool doNotRemind);
        }

        public bool? ShowDoNotRemindMeDialog(string title, string text, bool isQuestion, string doNotRemindText, bool initialDoNotRemind, out bool doNotRemind, object owner = null)
        {
            return ShowDialog(owner as Window, title, text, isQuestion ? Res.Button_Yes : Res.Button_OK, isQuestion ? Res.Button_No : null, true,
                doNotRemindText ?? Res.DoNotRemindMe, initialDoNotRemind, out doNotRemind);
        }

        private void ShowMessage(Window owner, string title, string text)
        {
            ShowDialog(owner, title, text, Res.Button_OK, null, true, null, false, out bool doNotRemind);
        }

        /// <summary>
        /// A small window with the text, an optional check box and one or two buttons: true for the
        /// first button, false for the second, null when closed otherwise; Enter presses the first
        /// button when isButton1Default, else the second, and Escape closes.
        /// </summary>
        private bool? ShowDialog(Window owner, string title, string text, string button1Text, string button2Text, bool isButton1Default,
            string checkBoxText, bool isChecked, out bool checkBoxResult)
        {
            Window window = new Window
            {
                Title = title,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = owner ?? (Application.Current == null ? null : Application.Current.MainWindow)
            };
            if (window.Owner != null && !window.Owner.IsVisible)
            {
                window.Owner = null;
            }
            bool? result = null;
            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, MaxWidth = 420, Margin = new Thickness(0, 0, 0, 12) });
            CheckBox checkBox = new CheckBox { Content = checkBoxText, IsChecked = isChecked, Margin = new Thickness(0, 0, 0, 12) };
            if (checkBoxText != null)
            {
                panel.Children.Add(checkBox);
            }
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            Button button1 = new Button { Content = button1Text, MinWidth = 75, Margin = new Thickness(6, 0, 0, 0), IsDefault = isButton1Default || button2Text == null };
            button1.Click += (sender, e) => { result = true; window.Close(); };
            buttons.Children.Add(button1);
            if (button2Text != null)
            {
                Button button2 = new Button { Content = button2Text, MinWidth = 75, Margin = new Thickness(6, 0, 0, 0), IsDefault = !isButton1Default };
                button2.Click += (sender, e) => { result = false; window.Close(); };
                buttons.Children.Add(button2);
            }
            panel.Children.Add(buttons);
            window.Content = panel;
            _eventAggregator.Publish<ShowingModalDialogEventPayload>();
            window.PreviewKeyDown += (sender, e) => { if (e.Key == System.Windows.Input.Key.Escape) { window.Close(); } };
            window.ShowDialog();
            checkBoxResult = checkBox.IsChecked == true;
            return result;
        }
    }
}
