using System.Collections.Generic;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;

namespace WelroLio.Core.Models
{
    [TestFixture]
    public class TestModelContext
    {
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
            TestEventBus events = new TestEventBus();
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
            Assert.AreEqual(1, events.PublishedOf<PaletteSelectionChangedInContextEventPayload>().Count);
            Assert.AreEqual(1, events.PublishedOf<LightingSelectionChangedInContextEventPayload>().Count);
            Assert.AreEqual(1, events.PublishedOf<DeltaEToleranceSelectionChangedInContextEventPayload>().Count);
            Assert.AreEqual(1, events.PublishedOf<BridgeItemSelectionChangedInContextEventPayload>().Count);
            IList<object> published = events.PublishedOf<object>();
            Assert.AreEqual(4, published.Count);
            foreach (InContextEventPayloadBase payload in published)
            {
                Assert.AreSame(context, payload.ModelContext);
            }
            Assert.AreSame(ColorSpecListModel.DefaultD65ColorSpec, ((LightingSelectionChangedInContextEventPayload)published[1]).SelectedLightingSpec);
            Assert.AreSame(tolerances.Tolerances[1], ((DeltaEToleranceSelectionChangedInContextEventPayload)published[2]).SelectedDeltaETolerance);

            context.PaletteSelectionModel.SelectedPalette = null;
            Assert.AreEqual(2, events.PublishedOf<PaletteSelectionChangedInContextEventPayload>().Count);
        }

        [Test]
        public void SearchFiltersColoursByNameUntilTheContextsResetIsRequested()
        {
            TestEventBus events = new TestEventBus();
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
            Assert.AreEqual(2, events.PublishedOf<FilterAppliedInContextEventPayload>().Count);

            eventAggregator.Publish(new ResetFilterInContextEventPayload(contexts.PrimaryContext));
            eventAggregator.Publish(new ResetFilterInContextEventPayload(contexts.PrimaryContext));

            Assert.IsFalse(filter.IsFilterInEffect);
            Assert.IsTrue(filter.IsColorShown(new Color { Name = "Warm Red C" }));
            Assert.IsTrue(otherFilter.IsFilterInEffect);
            Assert.AreEqual(1, events.PublishedOf<FilterResetInContextEventPayload>().Count);
            IList<object> published = events.PublishedOf<object>();
            Assert.AreSame(contexts.PrimaryContext, ((FilterResetInContextEventPayload)published[published.Count - 2]).ModelContext);

            filter.ApplyFilter("   ");
            Assert.AreEqual(1, events.PublishedOf<FilterResetInContextEventPayload>().Count);
        }
    }
}
