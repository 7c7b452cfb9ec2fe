using System.Windows.Input;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace WelroLio.UI.Views
{
    /// <summary>
    /// The window of the create-palette dialog.
    /// </summary>
    public interface ICreatePaletteView : IModelReferencingWindow
    {
    }

    /// <summary>
    /// Creates an empty palette of the user's spot colours under the name given and asks for it to
    /// be saved (which lists it in its group); the new palette is selected in the main window. It
    /// takes the fan deck the main window shows (or that one's own fan deck) as its context palette,
    /// so colours can be measured into it.
    /// </summary>
    public class CreatePaletteViewModel : ViewReferencingModel<ICreatePaletteView>, ICreatePaletteViewModel
    {
        private readonly ICommandHandler _commandHandler;
        private readonly IPaletteFactory _paletteFactory;
        private readonly IPaletteListModel _paletteListModel;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IModelContext _modelContext;
        private string _name;
        private ICommand _createCommand;
        private ICommand _cancelCommand;

        public CreatePaletteViewModel(ICreatePaletteView view, ICommandHandler commandHandler, IPaletteFactory paletteFactory, IPaletteListModel paletteListModel,
            IEventAggregatorWrapper eventAggregator, IModelContextListModel modelContextListModel)
            : base(view)
        {
            _commandHandler = commandHandler;
            _paletteFactory = paletteFactory;
            _paletteListModel = paletteListModel;
            _eventAggregator = eventAggregator;
            _modelContext = modelContextListModel.PrimaryContext;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
                _commandHandler.RaiseCanExecuteChanged(CreateCommand);
            }
        }

        public ICommand CreateCommand
        {
            get { return _createCommand ?? (_createCommand = _commandHandler.CreateCommand(CreatePalette, CanCreatePalette)); }
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel)); }
        }

        private bool CanCreatePalette(object arg)
        {
            return !string.IsNullOrEmpty(_name) && _name.Trim().Length > 0;
        }

        private void CreatePalette(object arg)
        {
            IPalette palette = _paletteFactory.Create(_name.Trim(), PaletteOrigins.UserCustom, PaletteTypes.Spot);
            IPalette selectedPalette = _modelContext.SelectedPalette;
            if (selectedPalette != null && _paletteListModel.HasSystemPaletteWithId(selectedPalette.ObjectId))
            {
                palette.ContextPaletteObjectId = selectedPalette.ObjectId;
                palette.ContextPaletteName = selectedPalette.Name;
            }
            else if (selectedPalette != null)
            {
                palette.ContextPaletteObjectId = selectedPalette.ContextPaletteObjectId;
                palette.ContextPaletteName = selectedPalette.ContextPaletteName;
            }
            _eventAggregator.Publish(new PaletteSaveRequestedEventPayload(palette));
            if (_paletteListModel.Palettes.Contains(palette))
            {
                _modelContext.PaletteSelectionModel.SelectedPalette = palette;
            }
            View.DialogResult = true;
        }

        private void Cancel(object arg)
        {
            View.DialogResult = false;
        }
    }
}
