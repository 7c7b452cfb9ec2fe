using System;
using System.Collections.Generic;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;

namespace WelroLio.Core.Models
{
    [TestFixture]
    public class TestModelContext
    {
        /// <summary>Hands each payload to the listeners of its type and keeps it.</summary>
        private class DispatchingEvents : IEventAggregatorImplementation
        {
            private readonly Dictionary<Type, List<Delegate>> _listeners = new Dictionary<Type, List<Delegate>>();
            public readonly List<object> Published = new List<object>();

            public void Subscribe<T>(Action<T> listener)
            {
                if (!_listeners.ContainsKey(typeof(T))) { _listeners[typeof(T)] = new List<Delegate>(); }
                _listeners[typeof(T)].Add(listener);
            }

            public void Unsubscribe<T>(Action<T> listener) { _listeners[typeof(T)].Remove(listener); }

            public void Publish<T>(T payload)
            {
                Published.Add(payload);
                List<Delegate> listeners;
                if (_listeners.TryGetValue(typeof(T), out listeners))
                {
                    foreach (Action<T> listener in listeners.ToArray()) { listener(payload); }
                }
            }

            public void Publish<T>() { Publish(default(T)); }

            public int Count<T>() { return Published.FindAll(payload => payload is T).Count; }
        }

        internal class ToleranceList : IDeltaEToleranceListModel
        {
            private readonly IList<IDeltaETolerance> _tolerances = new List<IDeltaETolerance>
            {
                new DeltaETolerance(DeltaECalculations.DE2000, "Default", 2), new DeltaETolerance(DeltaECalculations.DE2000, "Strict", 1)
            };

            public IList<IDeltaETolerance> Tolerances { get { return _tolerances; } }
            public void SaveDeltaETolerances() { }
        }

        [Test]
        public void EachSelectionPublishesOneEventPerChangeInItsContext()
        {
            DispatchingEvents events = new DispatchingEvents();
            ToleranceList tolerances = new ToleranceList();
            ModelContextListModel contexts = new ModelContextListModel(new EventAggregatorWrapper(events), tolerances);
            IModelContext context = contexts.PrimaryContext;
            Palette palette = new Palette { Name = "A" };
            int paletteSelectedCount = 0;
            context.PaletteSelectionModel.PaletteSelected += selected => paletteSelectedCount++;

            context.PaletteSelectionModel.SelectedPalette = palette;
            context.PaletteSelectionModel.SelectedPalette = palette;
            context.LightingSpecSelectionModel.SelectedLightingSpec = ColorSpecListModel.DefaultD65ColorSpec;
            context.LightingSpecSelectionModel.SelectedLightingSpec = ColorSpecListModel.DefaultD65ColorSpec;
            Assert.AreSame(tolerances.Tolerances[0], context.DeltaEToleranceSelectionModel.SelectedTolerance);
            context.DeltaEToleranceSelectionModel.SelectedTolerance = tolerances.Tolerances[0];
            context.DeltaEToleranceSelectionModel.SelectedTolerance = tolerances.Tolerances[1];
            ProfileRecord bridgeItem = new ProfileRecord("CMYK", null);
            context.BridgeToItemSelectionModel.DisplaySelectedBridgeToItem = bridgeItem;
            context.BridgeToItemSelectionModel.DisplaySelectedBridgeToItem = bridgeItem;

            Assert.AreEqual(2, paletteSelectedCount);
            Assert.AreEqual(1, events.Count<PaletteSelectionChangedInContextEventPayload>());
            Assert.AreEqual(1, events.Count<LightingSelectionChangedInContextEventPayload>());
            Assert.AreEqual(1, events.Count<DeltaEToleranceSelectionChangedInContextEventPayload>());
            Assert.AreEqual(1, events.Count<BridgeItemSelectionChangedInContextEventPayload>());
            Assert.AreEqual(4, events.Published.Count);
            foreach (InContextEventPayloadBase payload in events.Published)
            {
                Assert.AreSame(context, payload.ModelContext);
            }
            Assert.AreSame(ColorSpecListModel.DefaultD65ColorSpec, ((LightingSelectionChangedInContextEventPayload)events.Published[1]).SelectedLightingSpec);
            Assert.AreSame(tolerances.Tolerances[1], ((DeltaEToleranceSelectionChangedInContextEventPayload)events.Published[2]).SelectedDeltaETolerance);

            context.PaletteSelectionModel.SelectedPalette = null;
            Assert.AreEqual(2, events.Count<PaletteSelectionChangedInContextEventPayload>());
        }

        [Test]
        public void SearchFiltersColoursByNameUntilTheContextsResetIsRequested()
        {
            DispatchingEvents events = new DispatchingEvents();
            EventAggregatorWrapper eventAggregator = new EventAggregatorWrapper(events);
            ModelContextListModel contexts = new ModelContextListModel(eventAggregator, new ToleranceList());
            IPaletteFilterModel filter = contexts.PrimaryContext.PaletteFilterModel;
            IPaletteFilterModel otherFilter = contexts.GetModelContext("BrowseColors").PaletteFilterModel;

            filter.ApplyFilter(" blue ");
            filter.ApplyFilter("BLUE");
            otherFilter.ApplyFilter("red");

            Assert.IsTrue(filter.IsFilterInEffect);
            Assert.IsTrue(filter.IsColorShown(new Color { Name = "Deep Blue 072 C" }));
            Assert.IsFalse(filter.IsColorShown(new Color { Name = "Warm Red C" }));
            Assert.IsFalse(filter.IsColorShown(new Color()));
            Assert.AreEqual(2, events.Count<FilterAppliedInContextEventPayload>());

            eventAggregator.Publish(new ResetFilterInContextEventPayload(contexts.PrimaryContext));
            eventAggregator.Publish(new ResetFilterInContextEventPayload(contexts.PrimaryContext));

            Assert.IsFalse(filter.IsFilterInEffect);
            Assert.IsTrue(filter.IsColorShown(new Color { Name = "Warm Red C" }));
            Assert.IsTrue(otherFilter.IsFilterInEffect);
            Assert.AreEqual(1, events.Count<FilterResetInContextEventPayload>());
            Assert.AreSame(contexts.PrimaryContext, ((FilterResetInContextEventPayload)events.Published[events.Published.Count - 2]).ModelContext);

            filter.ApplyFilter("   ");
            Assert.AreEqual(1, events.Count<FilterResetInContextEventPayload>());
        }
    }
}
