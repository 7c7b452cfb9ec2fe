using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;

namespace WelroLio.Core.Models
{
    /// <summary>The selected palette of a model context.</summary>
    public interface IPaletteSelectionModel
    {
        /// <summary>Setting raises PaletteSelected; a different palette also publishes PaletteSelectionChangedInContext.</summary>
        IPalette SelectedPalette { get; set; }
        bool HasSelectedPalette { get; }
        event Action<IPalette> PaletteSelected;
    }

    public class PaletteSelectionModel : IPaletteSelectionModel
    {
        private readonly IModelContext _modelContext;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private IPalette _selectedPalette;

        public PaletteSelectionModel(IModelContext modelContext, IEventAggregatorWrapper eventAggregator)
        {
            _modelContext = modelContext;
            _eventAggregator = eventAggregator;
        }

        public event Action<IPalette> PaletteSelected;

        public IPalette SelectedPalette
        {
            get { return _selectedPalette; }
            set
            {
                bool isChanged = value != _selectedPalette;
                _selectedPalette = value;
                Action<IPalette> handler = PaletteSelected;
                if (handler != null)
                {
                    handler(value);
                }
                if (isChanged)
                {
                    _eventAggregator.Publish(new PaletteSelectionChangedInContextEventPayload(_modelContext));
                }
            }
        }

        public bool HasSelectedPalette
        {
            get { return _selectedPalette != null; }
        }
    }

    /// <summary>The lighting (colour spec) colours are shown under in a model context.</summary>
    public interface ILightingSpecSelectionModel
    {
        /// <summary>Setting another spec publishes LightingSelectionChangedInContext.</summary>
        IColorSpec SelectedLightingSpec { get; set; }
    }

    public class LightingSpecSelectionModel : ILightingSpecSelectionModel
    {
        private readonly IModelContext _modelContext;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private IColorSpec _selectedLightingSpec = ColorSpecListModel.DefaultD50ColorSpec;

        public LightingSpecSelectionModel(IModelContext modelContext, IEventAggregatorWrapper eventAggregator)
        {
            _modelContext = modelContext;
            _eventAggregator = eventAggregator;
        }

        public IColorSpec SelectedLightingSpec
        {
            get { return _selectedLightingSpec; }
            set
            {
                if (value == _selectedLightingSpec)
                {
                    return;
                }
                _selectedLightingSpec = value;
                _eventAggregator.Publish(new LightingSelectionChangedInContextEventPayload(_modelContext, value));
            }
        }
    }

    /// <summary>The ΔE tolerance used in a model context.</summary>
    public interface IDeltaEToleranceSelectionModel
    {
        /// <summary>At first the first of the user's tolerances; setting another publishes DeltaEToleranceSelectionChangedInContext.</summary>
        IDeltaETolerance SelectedTolerance { get; set; }
    }

    public class DeltaEToleranceSelectionModel : IDeltaEToleranceSelectionModel
    {
        private readonly IModelContext _modelContext;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly Func<IDeltaETolerance> _getDefaultTolerance;
        private IDeltaETolerance _selectedTolerance;
        private bool _isSelected;

        public DeltaEToleranceSelectionModel(IModelContext modelContext, IEventAggregatorWrapper eventAggregator, Func<IDeltaETolerance> getDefaultTolerance)
        {
            _modelContext = modelContext;
            _eventAggregator = eventAggregator;
            _getDefaultTolerance = getDefaultTolerance;
        }

        public IDeltaETolerance SelectedTolerance
        {
            get
            {
                if (!_isSelected)
                {
                    _selectedTolerance = _getDefaultTolerance();
                    _isSelected = true;
                }
                return _selectedTolerance;
            }
            set
            {
                if (value == SelectedTolerance)
                {
                    return;
                }
                _selectedTolerance = value;
                _eventAggregator.Publish(new DeltaEToleranceSelectionChangedInContextEventPayload(_modelContext, value));
            }
        }
    }

    /// <summary>The search filter that limits the colours shown in a model context.</summary>
    public interface IPaletteFilterModel
    {
        bool IsFilterInEffect { get; }
        /// <summary>The text colours are searched for; null when no filter is in effect.</summary>
        string FilterText { get; }
        /// <summary>Filters by the text (publishing FilterAppliedInContext when it changes); blank text resets the filter.</summary>
        void ApplyFilter(string filterText);
        /// <summary>Clears the filter, publishing FilterResetInContext when one was in effect.</summary>
        void ResetFilter();
        /// <summary>Whether the colour is shown: always without a filter, else when its name contains the text (ignoring case).</summary>
        bool IsColorShown(IColor color);
    }

    public class PaletteFilterModel : IPaletteFilterModel
    {
        private readonly IModelContext _modelContext;
        private readonly IEventAggregatorWrapper _eventAggregator;

        public PaletteFilterModel(IModelContext modelContext, IEventAggregatorWrapper eventAggregator)
        {
            _modelContext = modelContext;
            _eventAggregator = eventAggregator;
        }

        public string FilterText { get; private set; }

        public bool IsFilterInEffect
        {
            get { return FilterText != null; }
        }

        public void ApplyFilter(string filterText)
        {
            string text = filterText == null ? string.Empty : filterText.Trim();
            if (text.Length == 0)
            {
                ResetFilter();
                return;
            }
            if (string.Equals(text, FilterText, StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }
            FilterText = text;
            _eventAggregator.Publish(new FilterAppliedInContextEventPayload(_modelContext));
        }

        public void ResetFilter()
        {
            if (!IsFilterInEffect)
            {
                return;
            }
            FilterText = null;
            _eventAggregator.Publish(new FilterResetInContextEventPayload(_modelContext));
        }

        public bool IsColorShown(IColor color)
        {
            string filterText = FilterText;
            return filterText == null
                   || (color.Name != null && color.Name.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }

    /// <summary>The bridge item the colours are shown as reproduced in.</summary>
    public interface IBridgeToItemSelectionModel
    {
        /// <summary>Setting another item publishes BridgeItemSelectionChangedInContext.</summary>
        INamedBridgeItem DisplaySelectedBridgeToItem { get; set; }
    }

    public class BridgeToItemSelectionModel : IBridgeToItemSelectionModel
    {
        private readonly IModelContext _modelContext;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private INamedBridgeItem _displaySelectedBridgeToItem;

        public BridgeToItemSelectionModel(IModelContext modelContext, IEventAggregatorWrapper eventAggregator)
        {
            _modelContext = modelContext;
            _eventAggregator = eventAggregator;
        }

        public INamedBridgeItem DisplaySelectedBridgeToItem
        {
            get { return _displaySelectedBridgeToItem; }
            set
            {
                if (value == _displaySelectedBridgeToItem)
                {
                    return;
                }
                _displaySelectedBridgeToItem = value;
                _eventAggregator.Publish(new BridgeItemSelectionChangedInContextEventPayload(_modelContext));
            }
        }
    }

    /// <summary>The display (monitor) colours are shown for.</summary>
    public interface ICurrentDisplayIndexProvider
    {
        int CurrentDisplayIndex { get; set; }
    }

    public class CurrentDisplayIndexProvider : ICurrentDisplayIndexProvider
    {
        public int CurrentDisplayIndex { get; set; }
    }

    /// <summary>
    /// One view's state: its palette and lighting selections, tolerance, filter, bridge display
    /// and display. The main window has the primary context.
    /// </summary>
    public interface IModelContext
    {
        string Name { get; }
        bool IsPrimary { get; }
        IPaletteSelectionModel PaletteSelectionModel { get; }
        ILightingSpecSelectionModel LightingSpecSelectionModel { get; }
        IDeltaEToleranceSelectionModel DeltaEToleranceSelectionModel { get; }
        IPaletteFilterModel PaletteFilterModel { get; }
        IBridgeToItemSelectionModel BridgeToItemSelectionModel { get; }
        ICurrentDisplayIndexProvider DisplayIndexProvider { get; }
        IPalette SelectedPalette { get; }
        bool HasSelectedPalette { get; }
        IColorSpec SelectedLightingSpec { get; }
        /// <summary>Whether views of this context load palettes' full colour data (tints included).</summary>
        bool ShouldLoadFullColorsByDefault { get; set; }
    }

    public class ModelContext : IModelContext
    {
        /// <summary>The selection models publish their changes through the event aggregator; a context's tolerance is
        /// at first the one getDefaultTolerance gives.</summary>
        public ModelContext(string name, bool isPrimary, IEventAggregatorWrapper eventAggregator, Func<IDeltaETolerance> getDefaultTolerance)
        {
            Name = name;
            IsPrimary = isPrimary;
            PaletteSelectionModel = new PaletteSelectionModel(this, eventAggregator);
            LightingSpecSelectionModel = new LightingSpecSelectionModel(this, eventAggregator);
            DeltaEToleranceSelectionModel = new DeltaEToleranceSelectionModel(this, eventAggregator, getDefaultTolerance);
            PaletteFilterModel = new PaletteFilterModel(this, eventAggregator);
            BridgeToItemSelectionModel = new BridgeToItemSelectionModel(this, eventAggregator);
            DisplayIndexProvider = new CurrentDisplayIndexProvider();
        }

        public string Name { get; private set; }
        public bool IsPrimary { get; private set; }
        public IPaletteSelectionModel PaletteSelectionModel { get; private set; }
        public ILightingSpecSelectionModel LightingSpecSelectionModel { get; private set; }
        public IDeltaEToleranceSelectionModel DeltaEToleranceSelectionModel { get; private set; }
        public IPaletteFilterModel PaletteFilterModel { get; private set; }
        public IBridgeToItemSelectionModel BridgeToItemSelectionModel { get; private set; }
        public ICurrentDisplayIndexProvider DisplayIndexProvider { get; private set; }
        public bool ShouldLoadFullColorsByDefault { get; set; }

        public IPalette SelectedPalette
        {
            get { return PaletteSelectionModel.SelectedPalette; }
        }

        public bool HasSelectedPalette
        {
            get { return PaletteSelectionModel.HasSelectedPalette; }
        }

        public IColorSpec SelectedLightingSpec
        {
            get { return LightingSpecSelectionModel.SelectedLightingSpec; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The model contexts of the application, made on first use by name.</summary>
    public interface IModelContextListModel
    {
        IModelContext PrimaryContext { get; }
        /// <summary>The context with the name, made when first asked for.</summary>
        IModelContext GetModelContext(string name);
        bool HasModelContextWithSelectedPalette(IPalette palette);
    }

    [InjectedSingleton]
    public class ModelContextListModel : IModelContextListModel
    {
        public const string PrimaryContextName = "Primary";

        private readonly List<IModelContext> _contexts = new List<IModelContext>();
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IDeltaEToleranceListModel _deltaEToleranceListModel;

        /// <summary>
        /// Every context starts with the first of the user's tolerances; a request to reset a context's filter
        /// (ResetFilterInContext) resets it.
        /// </summary>
        public ModelContextListModel(IEventAggregatorWrapper eventAggregator, IDeltaEToleranceListModel deltaEToleranceListModel)
        {
            _eventAggregator = eventAggregator;
            _deltaEToleranceListModel = deltaEToleranceListModel;
            _contexts.Add(CreateModelContext(PrimaryContextName, true));
            eventAggregator.Subscribe<ResetFilterInContextEventPayload>(OnResetFilterInContext);
        }

        private IModelContext CreateModelContext(string name, bool isPrimary)
        {
            return new ModelContext(name, isPrimary, _eventAggregator, () => _deltaEToleranceListModel.Tolerances.FirstOrDefault());
        }

        private void OnResetFilterInContext(ResetFilterInContextEventPayload e)
        {
            e.ModelContext.PaletteFilterModel.ResetFilter();
        }

        public IModelContext PrimaryContext
        {
            get { return _contexts[0]; }
        }

        public IModelContext GetModelContext(string name)
        {
            lock (_contexts)
            {
                IModelContext context = _contexts.FirstOrDefault(each => each.Name == name);
                if (context == null)
                {
                    context = CreateModelContext(name, false);
                    _contexts.Add(context);
                }
                return context;
            }
        }

        public bool HasModelContextWithSelectedPalette(IPalette palette)
        {
            lock (_contexts)
            {
                return _contexts.Any(context => context.SelectedPalette == palette);
            }
        }
    }
}
