using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;
using WelroLio.Core.Bridging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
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
    /// The colour grid's view.
    /// </summary>
    public interface IColorGridView : IModelReferencingView
    {
    }

    /// <summary>
    /// A colour as a swatch of the grid: its display colour and, where shown, its bridge colour.
    /// </summary>
    public class ColorGridItem
    {
        public ColorGridItem(IColor color, bool shouldShowBridgeColor, bool canDisplayColorPopup)
        {
            Color = color;
            Brush = ToBrush(color.DisplayColorValues);
            IsOutOfGamut = color.DisplayColorValues != null && color.DisplayColorValues.IsOutOfGamut;
            IColor bridgeColor = shouldShowBridgeColor && color.HasBridgeInfoKey ? color.BridgeColor : null;
            if (bridgeColor != null)
            {
                BridgeBrush = ToBrush(bridgeColor.DisplayColorValues);
                BridgeInfo bridgeInfo;
                IsBridgeOutOfGamut = color.BridgeInfos.TryGetValue(color.BridgeInfoKey, out bridgeInfo) && bridgeInfo.IsOutOfGamut;
            }
            if (canDisplayColorPopup)
            {
                StringBuilder toolTip = new StringBuilder(color.NameWithCompany);
                foreach (IColorValue value in color.ColorValues)
                {
                    toolTip.AppendLine().AppendFormat("{0}: {1}", value.ColorSpace, value.DisplayValue);
                }
                if (bridgeColor != null)
                {
                    foreach (IColorValue value in bridgeColor.ColorValues)
                    {
                        toolTip.AppendLine().AppendFormat("Bridge {0}: {1}", value.ColorSpace, value.DisplayValue);
                    }
                }
                ToolTip = toolTip.ToString();
            }
        }

        public IColor Color { get; private set; }

        public string Name
        {
            get { return Color.Name; }
        }

        public Brush Brush { get; private set; }
        public bool IsOutOfGamut { get; private set; }
        public Brush BridgeBrush { get; private set; }
        public bool HasBridgeColor
        {
            get { return BridgeBrush != null; }
        }

        public bool IsBridgeOutOfGamut { get; private set; }
        /// <summary>The colour's name and values (the colour popup); null when the grid shows no popups.</summary>
        public string ToolTip { get; private set; }

        /// <summary>The display colour as a frozen brush; null without one.</summary>
        internal static Brush ToBrush(DisplayColorValues displayColorValues)
        {
            if (displayColorValues == null)
            {
                return null;
            }
            DisplayRgb rgb = displayColorValues.DisplayRgb;
            SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(rgb.R, rgb.G, rgb.B));
            brush.Freeze();
            return brush;
        }
    }

    /// <summary>
    /// A page (row) of the grid.
    /// </summary>
    public class ColorGridPageItem
    {
        public ColorGridPageItem(ColorGridPage page, IList<ColorGridItem> colors)
        {
            Description = page.Description;
            Colors = colors;
        }

        public string Description { get; private set; }
        public IList<ColorGridItem> Colors { get; private set; }
    }

    /// <summary>
    /// The colours of the context's selected palette that its filter shows, page by page, in their display colours
    /// under the context's display, tolerance and lighting, with their bridge colours unless hidden. The grid loads
    /// the palette's colours when they aren't (full colour data where the context says so) and shows while a
    /// palette's colours are loaded, unless the palette is a user palette (the edit grid shows those).
    /// </summary>
    public class ColorGridViewModel : PaletteSelectionTrackingViewModelBase<IColorGridView>, IColorGridViewModel
    {
        private readonly IColorGridPageBuilder _colorGridPageBuilder;
        private readonly IPaletteColorDataLoader _paletteColorDataLoader;
        private readonly IDisplayColorPaletteChecker _displayColorPaletteChecker;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private bool _canDisplayColorPopup = true;
        private bool _shouldHideBridgeColor;
        private IList<ColorGridPageItem> _pages = new List<ColorGridPageItem>();
        private ColorGridItem _selectedColor;

        public ColorGridViewModel(IColorGridView view, IModelContextListModel modelContextListModel, IEventAggregatorWrapper eventAggregator,
            IColorGridPageBuilder colorGridPageBuilder, IPaletteColorDataLoader paletteColorDataLoader, IDisplayColorPaletteChecker displayColorPaletteChecker,
            IDispatcherWrapper dispatcherWrapper)
            : base(view, modelContextListModel)
        {
            _colorGridPageBuilder = colorGridPageBuilder;
            _paletteColorDataLoader = paletteColorDataLoader;
            _displayColorPaletteChecker = displayColorPaletteChecker;
            _dispatcherWrapper = dispatcherWrapper;
            eventAggregator.Subscribe<PaletteColorsLoadStatusChangedEventPayload>(e => RefreshIfSelected(e.Palette));
            eventAggregator.Subscribe<PaletteBridgeStatusChangedEventPayload>(e => RefreshIfSelected(e.Palette));
            eventAggregator.Subscribe<FilterAppliedInContextEventPayload>(e => RefreshIfInContext(e.ModelContext));
            eventAggregator.Subscribe<FilterResetInContextEventPayload>(e => RefreshIfInContext(e.ModelContext));
            eventAggregator.Subscribe<LightingSelectionChangedInContextEventPayload>(e => RefreshIfInContext(e.ModelContext));
            eventAggregator.Subscribe<DeltaEToleranceSelectionChangedInContextEventPayload>(e => RefreshIfInContext(e.ModelContext));
        }

        public bool CanDisplayColorPopup
        {
            get { return _canDisplayColorPopup; }
            set
            {
                _canDisplayColorPopup = value;
                Refresh();
            }
        }

        public bool ShouldHideBridgeColor
        {
            get { return _shouldHideBridgeColor; }
            set
            {
                _shouldHideBridgeColor = value;
                Refresh();
            }
        }

        public IList<ColorGridPageItem> Pages
        {
            get { return _pages; }
        }

        public ColorGridItem SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                NotifyPropertyChanged("SelectedColor");
            }
        }

        public override bool IsUIVisible
        {
            get
            {
                IPalette palette = _paletteSelectionModel == null ? null : _paletteSelectionModel.SelectedPalette;
                return base.IsUIVisible && palette != null && palette.AreColorsAtLeastPartiallyLoaded && !IsEditedUserPalette(palette);
            }
            set { base.IsUIVisible = value; }
        }

        /// <summary>A palette the user made (not a saved bridge) shows in the edit grid.</summary>
        internal static bool IsEditedUserPalette(IPalette palette)
        {
            return palette.IsUserCreatedUserPalette && !palette.IsUserCreatedGeneratedBridge;
        }

        protected override void OnPaletteSelected(IPalette palette)
        {
            if (palette != null && !IsEditedUserPalette(palette))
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

        private void RefreshIfSelected(IPalette palette)
        {
            if (palette != null && palette == _paletteSelectionModel.SelectedPalette)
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
        /// Rebuilds the pages from the palette as it is now.
        /// </summary>
        private void Refresh()
        {
            IPalette palette = _paletteSelectionModel == null ? null : _paletteSelectionModel.SelectedPalette;
            List<ColorGridPageItem> pages = new List<ColorGridPageItem>();
            if (palette != null && palette.AreColorsAtLeastPartiallyLoaded)
            {
                IModelContext modelContext = ModelContext;
                _displayColorPaletteChecker.CheckForCurrentDisplayValues(palette, new DisplayGamutConditionsSet(modelContext.DisplayIndexProvider.CurrentDisplayIndex,
                    modelContext.DeltaEToleranceSelectionModel.SelectedTolerance, modelContext.SelectedLightingSpec));
                foreach (ColorGridPage page in _colorGridPageBuilder.BuildPages(palette, modelContext.PaletteFilterModel))
                {
                    pages.Add(new ColorGridPageItem(page, page.Colors.Select(color => new ColorGridItem(color, !_shouldHideBridgeColor, _canDisplayColorPopup)).ToList()));
                }
            }
            _pages = pages;
            _selectedColor = null;
            NotifyPropertyChanged("Pages");
            NotifyPropertyChanged("SelectedColor");
            NotifyPropertyChanged("IsUIVisible");
        }
    }
}
