using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace WelroLio.UI.Views
{
    /// <summary>
    /// The save dialog with an extra button: a folder (typed or chosen with the system's save
    /// dialog), a file name and the format, which the extra button passes on with the user data.
    /// </summary>
    public partial class CustomSaveView : Window, ICustomSaveView
    {
        private readonly List<SaveFilter> _saveFilters = new List<SaveFilter>();
        private object _userData;

        public CustomSaveView()
        {
            InitializeComponent();
            _folder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        public event Action<string, string[], object> ExtraButtonClicked;

        public string DefaultDialogTitle { get; set; }
        public string DefaultFileName { get; set; }
        public int DefaultFilterIndex { get; set; }
        public string ExtraButtonTitle { get; set; }
        public string ResultPath { get; private set; }
        public string ResultFilter { get; private set; }

        public void AppendFilter(string description, string[] extensionWildcards, string defaultExtension)
        {
            _saveFilters.Add(new SaveFilter(description, extensionWildcards));
        }

        public bool ShowDialog(Window owner, object userData)
        {
            _userData = userData;
            Title = DefaultDialogTitle;
            Owner = owner != null && owner.IsVisible ? owner : null;
            _fileName.Text = DefaultFileName;
            _filters.ItemsSource = _saveFilters;
            _filters.SelectedIndex = DefaultFilterIndex >= 0 && DefaultFilterIndex < _saveFilters.Count ? DefaultFilterIndex : 0;
            _extraButton.Content = ExtraButtonTitle;
            _extraButton.Visibility = string.IsNullOrEmpty(ExtraButtonTitle) ? Visibility.Collapsed : Visibility.Visible;
            return ShowDialog() == true;
        }

        private SaveFilter SelectedFilter
        {
            get { return _filters.SelectedItem as SaveFilter; }
        }

        private void OnExtraButtonClick(object sender, RoutedEventArgs e)
        {
            Action<string, string[], object> handler = ExtraButtonClicked;
            SaveFilter filter = SelectedFilter;
            if (handler != null && filter != null)
            {
                handler(filter.Description, filter.ExtensionWildcards, _userData);
            }
        }

        /// <summary>The system's save dialog, on the same formats, fills in folder, name and format.</summary>
        private void OnBrowseClick(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog
            {
                Title = Title,
                FileName = _fileName.Text,
                InitialDirectory = Directory.Exists(_folder.Text) ? _folder.Text : null,
                Filter = string.Join("|", _saveFilters.Select(filter => filter.Description + "|" + string.Join(";", filter.ExtensionWildcards))),
                FilterIndex = _filters.SelectedIndex + 1
            };
            if (dialog.ShowDialog(this) == true)
            {
                _folder.Text = Path.GetDirectoryName(dialog.FileName);
                _fileName.Text = Path.GetFileName(dialog.FileName);
                _filters.SelectedIndex = dialog.FilterIndex - 1;
            }
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_fileName.Text) || SelectedFilter == null)
            {
                return;
            }
            ResultPath = Path.Combine(_folder.Text, _fileName.Text.Trim());
            ResultFilter = SelectedFilter.Description;
            DialogResult = true;
        }

        /// <summary>A format of the dialog: its description and file name patterns.</summary>
        private class SaveFilter
        {
            public SaveFilter(string description, string[] extensionWildcards)
            {
                Description = description;
                ExtensionWildcards = extensionWildcards;
            }

            public string Description { get; private set; }
            public string[] ExtensionWildcards { get; private set; }

            public override string ToString()
            {
                return Description;
            }
        }
    }
}
