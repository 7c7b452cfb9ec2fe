/*
 * Builds and caches the lighting choices shown in the lighting menu and keeps one selected item in
 * step with the primary context's lighting selection model. The list is built lazily on first read
 * of LightingSpecs. It holds the default D50 and D65 specs, then the spectral illuminants, and
 * each group is sorted by name. A separator item goes before the spectral group when that group is
 * not empty. Any added, removed or replaced color spec clears the cache and raises a property
 * change, so the list is rebuilt on the next read. Item clicks and context selection events both
 * go through SelectLightingItem, which writes the chosen spec back to the selection model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    public class LightingMenuViewModel : ModelContextBasedViewModel<ILightingMenuView>, ILightingMenuViewModel
    {
        private readonly IColorSpecListModel _colorSpecListModel;
        private readonly IInjectionContainer _injectionContainer;
        private readonly ILightingSpecSelectionModel _lightingSelectionModel;
        private IList<ILightingItem> _lightingSpecs;
        private ILightingItem _selectedLightingItem;

        public LightingMenuViewModel(ILightingMenuView view, IModelContextListModel modelContextListModel,
                                     IColorSpecListModel colorSpecListModel, IViewModelBehaviorHelper viewModelBehaviorHelper,
                                     IInjectionContainer injectionContainer, IEventAggregatorWrapper eventAggregator)
            : base(view, modelContextListModel)
        {
            _colorSpecListModel = colorSpecListModel;
            _injectionContainer = injectionContainer;
            // The selection model is read once from the primary context, and this instance keeps
            // using that model.
            _lightingSelectionModel = modelContextListModel.PrimaryContext.LightingSpecSelectionModel;

            RegisterListeners(viewModelBehaviorHelper, eventAggregator);
        }

        private void RegisterListeners(IViewModelBehaviorHelper viewModelBehaviorHelper, IEventAggregatorWrapper eventAggregator)
        {
            viewModelBehaviorHelper.DisableOnColorLoad(this, false);
            viewModelBehaviorHelper.DisableOnPaletteBridging(this, false);

            // All three list events share one handler, since any change to the color specs makes
            // the whole cached list stale.
            eventAggregator.Subscribe<ColorSpecAddedEventPayload>(OnColorSpecListChanged);
            eventAggregator.Subscribe<ColorSpecRemovedEventPayload>(OnColorSpecListChanged);
            eventAggregator.Subscribe<ColorSpecReplacedEventPayload>(OnColorSpecListChanged);
            eventAggregator.Subscribe<LightingSelectionChangedInContextEventPayload>(OnLightingSelectionChangedInContext);
        }

        private void OnLightingSelectionChangedInContext(LightingSelectionChangedInContextEventPayload e)
        {
            // Only events for this view model's own context are handled.
            if (e.ModelContext == ModelContext)
            {
                // Reading LightingSpecs may regenerate the list first. The == compares references,
                // and First() throws when no item wraps the new spec.
                ILightingItem lightingItem = LightingSpecs.Where(eachItem => eachItem.Lighting == e.SelectedLightingSpec).First();
                SelectLightingItem(lightingItem);
            }
        }

        private void OnColorSpecListChanged(ColorSpecEventPayloadBase e)
        {
            // Clearing the cache defers the rebuild to the next read of LightingSpecs.
            _lightingSpecs = null;
            NotifyPropertyChanged("LightingSpecs");
        }

        #region ILightingMenuViewModel Members

        public IList<ILightingItem> LightingSpecs
        {
            get { return _lightingSpecs ?? (_lightingSpecs = GenerateLightingSpecs()); }
        }

        #endregion

        private IList<ILightingItem> GenerateLightingSpecs()
        {
            var lightingSpecs = new List<ILightingItem>();

            // First group: specs equal to the default D50 or D65 spec.
            AddLightingSpecs(lightingSpecs, colorSpec => colorSpec.Equals(ColorSpecListModel.DefaultD50ColorSpec, false) ||
                                                         colorSpec.Equals(ColorSpecListModel.DefaultD65ColorSpec, false));

            // initialCount marks where the spectral group starts. For example, with D50 and D65
            // present it is 2, so a separator lands at index 2 if any spectral illuminant follows.
            int initialCount = lightingSpecs.Count;
            AddLightingSpecs(lightingSpecs, colorSpec => colorSpec.IsSpectralIlluminant);
            AddSeparatorIfNecessary(lightingSpecs, initialCount);

            return lightingSpecs;
        }

        private void AddSeparatorIfNecessary(IList<ILightingItem> lightingSpecs, int lastItemCount)
        {
            // Nothing is inserted when the group added after lastItemCount is empty.
            if (lightingSpecs.Count > lastItemCount)
            {
                // no specific values, use generic
                var genericIlluminantAndObserver = new ColorSpec(IlluminantTypes.None, ObserverTypes.None);
                // The separator comes from the same factory as real items, built on a spec with no
                // illuminant or observer, and is only flagged as a separator.
                var separator = _injectionContainer.GetInstance<ILightingItem, IColorSpec>(genericIlluminantAndObserver);
                separator.IsSeparator = true;

                // Inserting at lastItemCount puts the separator before the group just added.
                lightingSpecs.Insert(lastItemCount, separator);
            }
        }

        private void AddLightingSpecs(IList<ILightingItem> lightingSpecs, Func<IColorSpec, bool> specFilter)
        {
            foreach (var colorSpec in GetColorSpecsToDisplay(specFilter))
            {
                var newItem = _injectionContainer.GetInstance<ILightingItem, IColorSpec>(colorSpec);
                newItem.SelectionChanged += OnLightingItemSelectionChanged;

                // This is a reference comparison. The preselected item is recorded directly,
                // without SelectLightingItem, so the selection model is not written back while the
                // list is built.
                if (colorSpec == _lightingSelectionModel.SelectedLightingSpec)
                {
                    newItem.IsSelected = true;
                    _selectedLightingItem = newItem;
                }

                lightingSpecs.Add(newItem);
            }
        }

        private IEnumerable<IColorSpec> GetColorSpecsToDisplay(Func<IColorSpec, bool> specFilter)
        {
            // The specs are copied into a new list before filtering.
            List<IColorSpec> allColorSpecs = new List<IColorSpec>(_colorSpecListModel.ColorSpecs);

            var result = new List<IColorSpec>();
            foreach (var eachColorSpec in allColorSpecs)
            {
                // Null entries are skipped before the filter is called.
                if (eachColorSpec != null && specFilter(eachColorSpec))
                {
                    result.Add(eachColorSpec);
                }
            }

            // String.Compare is culture-sensitive, and a null name sorts first.
            result.Sort((x, y) => String.Compare(x.Name, y.Name));

            return result;
        }

        private void OnLightingItemSelectionChanged(ISelectable selectableItem)
        {
            // Deselection notices are ignored; only a newly selected item drives the change.
            if (!selectableItem.IsSelected)
            {
                return;
            }
            var lightingItem = (ILightingItem)selectableItem;
            SelectLightingItem(lightingItem);
        }

        private void SelectLightingItem(ILightingItem lightingItem)
        {
            if (_selectedLightingItem != lightingItem)
            {
                if (_selectedLightingItem != null)
                {
                    _selectedLightingItem.Unselect();
                }

                _selectedLightingItem = lightingItem;

                // The item is not set again if it is already selected, as when it raised
                // SelectionChanged itself.
                if (_selectedLightingItem != null && !_selectedLightingItem.IsSelected)
                {
                    _selectedLightingItem.IsSelected = true;
                }
            }

            // Note that we notify the global selected lighting spec even if the
            // selected item did not change.
            if (lightingItem != null)
            {
                _lightingSelectionModel.SelectedLightingSpec = lightingItem.Lighting;
            }
        }
    }
}
