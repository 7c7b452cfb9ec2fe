/*
 * Lets the user pick an export plugin that supports custom export paths, locate that plugin's
 * executable through a file-open dialog, and register the executable's folder as a custom export
 * path. The view raises AppSelectionChanged, which re-evaluates BrowseCommand and refreshes
 * AppPromptText. DoBrowse rejects folders that prefix an already known export path and files whose
 * names don't end with the plugin's executable name. On success the dialog closes with a true
 * result; cancel closes it with false.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using PrilaRo.Properties;
using WelroLio.Core;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.EasyExport
{
  public class EasyExportCustomViewModel : ViewReferencingModel<IEasyExportCustomView>, IEasyExportCustomViewModel
  {
    private readonly ICommandHandler _commandHandler;
    private readonly IDialogShower _dialogShower;
    private readonly IAppExportPluginProvider _appExportPluginProvider;
    private readonly ICustomAppPathProvider _customAppPathProvider;
    private readonly IFileUtility _fileUtility;
    private readonly IDelegateHelper _delegateHelper;
    private readonly IEasyExportContextModel _contextModel;
    /// <summary>
    /// Stays null until AppItems is first read, then holds the filtered plugin list for the rest of
    /// the view model's life.
    /// </summary>
    private ObservableCollection<PluginWrapper> _appItems;
    private ICommand _browseCommand;
    private ICommand _cancelCommand;

    public EasyExportCustomViewModel(IEasyExportCustomView view, IAppExportPluginProvider appExportPluginProvider, IDialogShower dialogShower,
      ICommandHandler commandHandler, ICustomAppPathProvider customAppProvider, IFileUtility fileUtility, IDelegateHelper delegateHelper, IEasyExportContextModel contextModel)
      : base(view)
    {
      _commandHandler = commandHandler;
      _dialogShower = dialogShower;
      _appExportPluginProvider = appExportPluginProvider;
      _customAppPathProvider = customAppProvider;
      _fileUtility = fileUtility;
      _delegateHelper = delegateHelper;
      _contextModel = contextModel;
      RegisterListeners();
    }

    private void RegisterListeners()
    {
      View.AppSelectionChanged += OnAppSelectionChanged;
    }

    protected override void OnDispose()
    {
      // Detaches the handler attached in RegisterListeners so the view no longer calls back into
      // this disposed model.
      View.AppSelectionChanged -= OnAppSelectionChanged;
      base.OnDispose();
    }

    public ObservableCollection<PluginWrapper> AppItems
    {
      get
      {
        return _appItems ?? GenerateAppItems();
      }
    }

    private ObservableCollection<PluginWrapper> GenerateAppItems()
    {
      // The field must be assigned before the loop, because AppItems.Add below goes through the
      // getter, which would otherwise call GenerateAppItems again.
      _appItems = new ObservableCollection<PluginWrapper>();
      foreach (IAppExportPlugin plugin in _appExportPluginProvider.VisibleAppExportPlugins)
      {
        // Plugins without custom export path support are left out of the list.
        if (plugin.SupportsCustomExportPaths)
        {
          PluginWrapper pluginWrapper = new PluginWrapper(_delegateHelper) { Plugin = plugin };
          AppItems.Add(pluginWrapper);
        }
      }
      return _appItems;
    }

    public PluginWrapper SelectedPlugin { get; set; }

    public string AppPromptText
    {
      get
      {
        // Both fallbacks show the generic instructions, because only a file plugin has an
        // AppExeName to name in the prompt.
        if (SelectedPlugin == null)
        {
          return Resources.EasyExportCustomViewModel_AddApplicationsInstructions;
        }

        var plugin = SelectedPlugin.Plugin as IAppExportFilePlugin;
        if (plugin == null)
        {
          return Resources.EasyExportCustomViewModel_AddApplicationsInstructions;
        }

        return string.Format(Resources.EasyExportCustomViewModel_ExportBrowseInstructions,
          SelectedPlugin.Plugin.DisplayName, plugin.AppExeName);
      }
    }

    private void OnAppSelectionChanged()
    {
      // SelectedPlugin is a plain auto-property, so the command and the prompt only refresh
      // through this view event.
      _commandHandler.RaiseCanExecuteChanged(BrowseCommand);
      NotifyPropertyChanged("AppPromptText");
    }

    public ICommand BrowseCommand
    {
      get
      {
        // Each command is created once and then reused, so RaiseCanExecuteChanged acts on the same
        // instance the view binds to.
        return _browseCommand ??
               (_browseCommand = _commandHandler.CreateCommand(DoBrowse, CanBrowse));
      }
    }

    public ICommand CancelCommand
    {
      get
      {
        return _cancelCommand ??
               (_cancelCommand = _commandHandler.CreateCommand(DoCancel));
      }
    }

    private bool CanBrowse(object arg)
    {
      return SelectedPlugin != null;
    }

    /// <summary>
    /// Compares case-insensitively by upper-casing both sides, so chosen folder C:\apps matches a
    /// known path C:\Apps\Export and returns true.
    /// </summary>
    private bool AlreadyFound(string path)
    {
      foreach (IAppExportPlugin plugin in _appExportPluginProvider.VisibleAppExportPlugins)
      {
        // Skip plugins for which no export paths are known
        if (_contextModel.FindExportPaths(plugin) != null)
        {
          foreach (string aFoundPath in _contextModel.FindExportPaths(plugin))
          {
            if (aFoundPath.ToUpper().StartsWith(path.ToUpper()))
            {
              return true;
            }
          }
        }
      }
      return false;
    }

    private void DoBrowse(object arg)
    {
      var plugin = (IAppExportFilePlugin) SelectedPlugin.Plugin;

      // For a DisplayName "Foo" and an AppExeName "foo.exe", the filter is "Foo
      // (foo.exe)|foo.exe", which shows and matches only that file name.
      var filter = string.Format("{0} ({1})|{1}", SelectedPlugin.Plugin.DisplayName, plugin.AppExeName);

      var filenames = _dialogShower.ShowFileOpenDialog(
        string.Format(Resources.EasyExportCustomViewModel_Find, SelectedPlugin.Plugin.DisplayName), filter);

      // A null result leaves the dialog open and registers nothing.
      if (filenames == null)
      {
        return;
      }
      // Only the first returned name is used, and the registered path is its parent folder.
      var chosenFilePath = _fileUtility.GetFullPath(filenames[0]);
      var chosenFolderPath = _fileUtility.GetParentFullPath(chosenFilePath);
      if (AlreadyFound(chosenFolderPath))
      {
        _dialogShower.ShowMessageDialog(Resources.EasyExportCustomViewModel_KnownPluginTitle, Resources.EasyExportCustomViewModel_AlreadyKnownPlugin,
                                        MessageBoxImage.Error);
        return;
      }
      // This suffix check is case-sensitive, unlike the prefix check in AlreadyFound.
      if (!chosenFilePath.EndsWith(plugin.AppExeName))
      {
        _dialogShower.ShowMessageDialog(Resources.EasyExportCustomViewModel_NotAPluginTitle, Resources.EasyExportCustomViewModel_NotAPlugin,
                                        MessageBoxImage.Error);
        return;
      }
      _customAppPathProvider.AddCustomPath(SelectedPlugin.Plugin, chosenFolderPath);

      // DialogResult is set before Close so the caller sees the success result.
      View.DialogResult = true;
      View.Close();
    }

    private void DoCancel(object arg)
    {
      View.DialogResult = false;
      View.Close();
    }

  }
}
