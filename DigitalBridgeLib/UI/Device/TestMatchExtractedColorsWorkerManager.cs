using System.Collections.Generic;
using System.Threading;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;

namespace WelroLio.Core.Device
{
    [TestFixture]
    public class TestMatchExtractedColorsWorkerManager
    {
        /// <summary>
        /// Measured colours against the fan deck of the selected user palette: a colour within the
        /// tolerance's bridge threshold (ΔE2000 2.0425, the CIE reference pair) comes back as a copy
        /// of the fan-deck colour carrying the measured source data; one beyond it (the threshold set
        /// just below) comes back as the measured colour, and no colour counts as matched.
        /// </summary>
        [Test]
        public void MeasuredColorsMatchTheFanDeckWithinTheTolerance()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(MatchExtractedColorsWorkerManager).Assembly, new PluginTestContainer.AppLevel());
            container.RegisterSingletonInstance<IEventAggregatorImplementation>(new EventAggregatorIgnoreImplementation());
            IColorFactory colorFactory = container.GetInstance<IColorFactory>();
            IPaletteFactory paletteFactory = container.GetInstance<IPaletteFactory>();
            IColor blue = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 2.6772, -79.7751);
            blue.Name = "Blue";
            IColor red = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 60, 40);
            red.Name = "Red";
            IPalette fanDeck = paletteFactory.Create("Fan Deck", PaletteOrigins.System, PaletteTypes.Fandeck, new[] { red, blue });
            fanDeck.ColorsLoadedStatus = ColorLoadOperationStatuses.AllSuccessful;
            IPalette userPalette = paletteFactory.Create("My Colors", PaletteOrigins.UserCreated, PaletteTypes.Spot);
            userPalette.ContextPaletteObjectId = fanDeck.ObjectId;
            container.GetInstance<IPaletteListModel>().AddPalettes(new[] { fanDeck, userPalette });
            IModelContext modelContext = container.GetInstance<IModelContextListModel>().PrimaryContext;
            modelContext.PaletteSelectionModel.SelectedPalette = userPalette;
            DeltaETolerance tolerance = new DeltaETolerance(DeltaECalculations.DE2000, "Test", 1) { BridgeGamutThreshold = 2.05 };
            modelContext.DeltaEToleranceSelectionModel.SelectedTolerance = tolerance;
            IMatchExtractedColorsWorkerManager workerManager = container.GetInstance<IMatchExtractedColorsWorkerManager>();

            IColor measured = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 0, -82.7485);
            measured.SourceData = new SourceDataContainer("i1Pro 2", SourceDataOriginTypes.Measurement, null);
            IPalette result;
            bool anyColorsMatched;
            Match(workerManager, measured, modelContext, out result, out anyColorsMatched);
            Assert.IsTrue(anyColorsMatched);
            IColor added = result.Colors[0];
            Assert.AreEqual("Blue", added.Name);
            Assert.AreEqual(fanDeck.ObjectId, added.OriginalPaletteObjectId);
            Assert.AreSame(measured.SourceData, added.SourceData);

            tolerance.BridgeGamutThreshold = 2.04;
            Match(workerManager, measured, modelContext, out result, out anyColorsMatched);
            Assert.IsFalse(anyColorsMatched);
            Assert.AreSame(measured, result.Colors[0]);
        }

        private static void Match(IMatchExtractedColorsWorkerManager workerManager, IColor measured, IModelContext modelContext, out IPalette result, out bool anyColorsMatched)
        {
            IPalette resultPalette = null;
            bool matched = false;
            ManualResetEvent done = new ManualResetEvent(false);
            workerManager.BeginMatching(new List<IColor> { measured }, modelContext, (palette, anyMatched) =>
            {
                resultPalette = palette;
                matched = anyMatched;
                done.Set();
            });
            Assert.IsTrue(done.WaitOne(10000));
            result = resultPalette;
            anyColorsMatched = matched;
        }
    }
}
