using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using WelroLio.Core.Bridging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace WelroLio.UI.Controls
{
    /// <summary>
    /// The colour edit grid's view.
    /// </summary>
    public interface IColorGridEditView : IModelReferencingView
    {
    }

    /// <summary>
    /// A colour of the edit grid; renaming it renames the colour and saves its palette.
    /// </summary>
    public class ColorGridEditItem
    {
        private readonly ColorGridEditViewModel _owner;

        public ColorGridEditItem(IColor color, ColorGridEditViewModel owner)
        {
            Color = color;
            _owner = owner;
            Brush = ColorGridItem.ToBrush(color.DisplayColorValues);
        }

        public IColor Color { get; private set; }
        public Brush Brush { get; private set; }

        public string Name
        {
            get { return Color.Name; }
            set
            {
                if (value == Color.Name)
                {
                    return;
                }
                Color.Name = value;
                _owner.SavePalette();
            }
        }

        public string Values
        {
            get { return string.Join("; ", Color.ColorValues.Select(value => value.ColorSpace + " " + value.DisplayValue)); }
        }
    }

    /// <summary>
    /// The colours of the context's selected user palette (one the user made, not a saved bridge), to rename, delete
    /// and add to: colours a measurement asks to add to it (AddColorsRequested) are added while the grid shows it. The
    /// edit grid loads the palette's colours when they aren't; it tells whether it is in use (EditGridEnabledChanged)
    /// when that changes. Every change saves the palette.
    /// </summary>
    public class ColorGridEditViewModel : PaletteSelectionTrackingViewModelBase<IColorGridEditView>, IColorGridEditViewModel
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly ICommandHandler _commandHandler;
        private readonly IPaletteColorDataLoader _paletteColorDataLoader;
        private readonly IDisplayColorPaletteChecker _displayColorPaletteChecker;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private IList<ColorGridEditItem> _colors = new List<ColorGridEditItem>();
        private ColorGridEditItem _selectedColor;
        private bool _isEditGridEnabled;
        private ICommand _deleteColorCommand;

        public ColorGridEditViewModel(IColorGridEditView view, IModelContextListModel modelContextListModel, IEventAggregatorWrapper eventAggregator,
            ICommandHandler commandHandler, IPaletteColorDataLoader paletteColorDataLoader, IDisplayColorPaletteChecker displayColorPaletteChecker,
            IDispatcherWrapper dispatcherWrapper)
            : base(view, modelContextListModel)
        {
            _eventAggregator = eventAggregator;
            _commandHandler = commandHandler;
            _paletteColorDataLoader = paletteColorDataLoader;
            _displayColorPaletteChecker = displayColorPaletteChecker;
            _dispatcherWrapper = dispatcherWrapper;
            eventAggregator.Subscribe<PaletteColorsLoadStatusChangedEventPayload>(e => RefreshIfSelected(e.Palette));
            eventAggregator.Subscribe<LightingSelectionChangedInContextEventPayload>(e => RefreshIfInContext(e.ModelContext));
            eventAggregator.Subscribe<DeltaEToleranceSelectionChangedInContextEventPayload>(e => RefreshIfInContext(e.ModelContext));
            eventAggregator.Subscribe<AddColorsRequestedEventPayload>(OnAddColorsRequested);
        }

        private IPalette EditedPalette
        {
            get
            {
                IPalette palette = _paletteSelectionModel == null ? null : _paletteSelectionModel.SelectedPalette;
                return palette != null && ColorGridViewModel.IsEditedUserPalette(palette) ? palette : null;
            }
        }

        public IList<ColorGridEditItem> Colors
        {
            get { return _colors; }
        }

        public ColorGridEditItem SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                NotifyPropertyChanged("SelectedColor");
                _commandHandler.RaiseCanExecuteChanged(DeleteColorCommand);
            }
        }

        public ICommand DeleteColorCommand
        {
            get { return _deleteColorCommand ?? (_deleteColorCommand = _commandHandler.CreateCommand(DeleteColor, CanDeleteColor)); }
        }

        public override bool IsUIVisible
        {
            get { return base.IsUIVisible && EditedPalette != null && EditedPalette.AreColorsAtLeastPartiallyLoaded; }
            set { base.IsUIVisible = value; }
        }

        protected override void OnPaletteSelected(IPalette palette)
        {
            if (EditedPalette != null)
            {
                _paletteColorDataLoader.CheckColorsAreLoaded(palette, ModelContext, null, ModelContext.ShouldLoadFullColorsByDefault, true);
            }
            Refresh();
        }

        protected override void OnModelContextChanged()
        {
            base.OnModelContextChanged();
            Refresh();
        }

        private bool CanDeleteColor(object arg)
        {
            return _selectedColor != null && IsUIEnabled;
        }

        private void DeleteColor(object arg)
        {
            EditedPalette.Colors.Remove(_selectedColor.Color);
            SavePalette();
            Refresh();
        }

        private void OnAddColorsRequested(AddColorsRequestedEventPayload e)
        {
            if (e.ModelContext != ModelContext || e.Palette == null || e.Palette != EditedPalette)
            {
                return;
            }
            _dispatcherWrapper.SafeDispatch(() =>
            {
                foreach (IColor color in e.Colors)
                {
                    e.Palette.Colors.Add(color);
                }
                SavePalette();
                Refresh();
            });
        }

        internal void SavePalette()
        {
            _eventAggregator.Publish(new PaletteSaveRequestedEventPayload(EditedPalette));
        }

        private void RefreshIfSelected(IPalette palette)
        {
            if (palette != null && palette == EditedPalette)
            {
                _dispatcherWrapper.SafeDispatch(Refresh);
            }
        }

        private void RefreshIfInContext(IModelContext modelContext)
        {
            if (modelContext == ModelContext)
            {
                _dispatcherWrapper.SafeDispatch(Refresh);
            }
        }

        /// <summary>
        /// Rebuilds the rows from the palette, and tells whether the edit grid is in use when that changed.
        /// </summary>
        private void Refresh()
        {
            IPalette palette = EditedPalette;
            List<ColorGridEditItem> colors = new List<ColorGridEditItem>();
            if (palette != null && palette.AreColorsAtLeastPartiallyLoaded)
            {
                _displayColorPaletteChecker.CheckForCurrentDisplayValues(palette, new DisplayGamutConditionsSet(ModelContext.DisplayIndexProvider.CurrentDisplayIndex,
                    ModelContext.DeltaEToleranceSelectionModel.SelectedTolerance, ModelContext.SelectedLightingSpec));
                colors.AddRange(palette.Colors.Select(color => new ColorGridEditItem(color, this)));
            }
            _colors = colors;
            _selectedColor = null;
            NotifyPropertyChanged("Colors");
            NotifyPropertyChanged("SelectedColor");
            NotifyPropertyChanged("IsUIVisible");
            _commandHandler.RaiseCanExecuteChanged(DeleteColorCommand);
            bool isEditGridEnabled = IsUIVisible;
            if (isEditGridEnabled != _isEditGridEnabled)
            {
                _isEditGridEnabled = isEditGridEnabled;
                _eventAggregator.Publish(new EditGridEnabledChangedEventPayload(ModelContext, isEditGridEnabled));
            }
        }
    }
}
