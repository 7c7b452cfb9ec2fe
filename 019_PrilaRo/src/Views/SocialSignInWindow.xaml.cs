using System;
using System.Windows;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class SocialSignInWindow : ModelReferencingWindowBase, ISocialSignInView
    {
        public SocialSignInWindow()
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
    }
}
