using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace WelroLio.UI.Views
{
    /// <summary>
    /// The window of the palette export options dialog.
    /// </summary>
    public interface IPaletteExportOptionsView : IModelReferencingWindow
    {
    }

    /// <summary>
    /// Lets the user check the colour spaces a palette is exported in for one file format. The
    /// choices are made on copies of the items given, so Cancel leaves those as they were; OK needs
    /// at least one colour space.
    /// </summary>
    public class PaletteExportOptionsViewModel : ViewReferencingModel<IPaletteExportOptionsView>, IPaletteExportOptionsViewModel
    {
        private readonly ICommandHandler _commandHandler;
        private readonly IDelegateHelper _delegateHelper;
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        public PaletteExportOptionsViewModel(IPaletteExportOptionsView view, ICommandHandler commandHandler, IDelegateHelper delegateHelper)
            : base(view)
        {
            _commandHandler = commandHandler;
            _delegateHelper = delegateHelper;
            PaletteExportItems = new List<IPaletteExportColorSpaceSelectableItem>();
        }

        public IList<IPaletteExportColorSpaceSelectableItem> PaletteExportItems { get; private set; }

        /// <summary>What is exported: the palette's name and the format.</summary>
        public string Description { get; private set; }

        public void Configure(IPalette palette, FileImportExportOption fileOption, IList<IPaletteExportColorSpaceSelectableItem> selectableItems)
        {
            Description = string.Format("{0} ({1})", palette.Name, fileOption.ShortDescription);
            PaletteExportItems = selectableItems.Select(item =>
            {
                PaletteExportColorSpaceSelectableItem copy = new PaletteExportColorSpaceSelectableItem(item.DataItem, _delegateHelper) { CanBeUnselectedViaProperty = true, IsSelected = item.IsSelected };
                copy.SelectionChanged += selectable => _commandHandler.RaiseCanExecuteChanged(OkCommand);
                return (IPaletteExportColorSpaceSelectableItem)copy;
            }).ToList();
            NotifyAllPublicPropertiesChanged();
        }

        public ICommand OkCommand
        {
            get { return _okCommand ?? (_okCommand = _commandHandler.CreateCommand(Ok, CanOk)); }
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel)); }
        }

        private bool CanOk(object arg)
        {
            return PaletteExportItems.Any(item => item.IsSelected);
        }

        private void Ok(object arg)
        {
            View.DialogResult = true;
        }

        private void Cancel(object arg)
        {
            View.DialogResult = false;
        }
    }
}
