using System;
using System.Windows;
using System.Windows.Controls;
using WelroLio.UI.Views;

namespace PrilaRo.Views.ZenviraLive
{
    public partial class ZenviraLiveSignInWindow : ModelReferencingWindowBase, IZenviraLiveSignInView
    {
        public ZenviraLiveSignInWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A password box can't be bound, so each change is handed on.
        /// </summary>
        public event Action<string> PasswordChanged;

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            Action<string> handler = PasswordChanged;
            if (handler != null)
            {
                handler(_password.Password);
            }
        }

        /// <summary>
        /// Focuses the password, else the activation key, else the user name, once the window shows.
        /// </summary>
        public void FocusTextControl(bool shouldFocusPassword, bool shouldFocusActivation)
        {
            Control control = shouldFocusPassword ? _password : shouldFocusActivation ? (Control)_activationKey : _userName;
            if (IsLoaded)
            {
                control.Focus();
                return;
            }
            Loaded += (sender, e) => control.Focus();
        }
    }
}
