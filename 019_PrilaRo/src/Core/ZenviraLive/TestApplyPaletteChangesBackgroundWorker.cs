using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Core.ZenviraLive
{
    [TestFixture]
    public class TestApplyPaletteChangesBackgroundWorker
    {
        /// <summary>Hands the worker the entries the test made.</summary>
        private class EntryGenerator : IAffectedPaletteEntryGenerator
        {
            public IList<AffectedPaletteEntry> Entries;
            public IList<AffectedPaletteEntry> BuildFromUpdatedPalettes(IList<IPalette> updatedPalettes, IModelContext modelContext) { return Entries; }
            public IList<AffectedPaletteEntry> BuildForUpdatePreviews(IPalette updatedPalette, IPalette targetPalette, IModelContext modelContext) { return null; }
        }

        /// <summary>
        /// A user's own palette holding a ZenviraLIVE colour of which a newer version came: the
        /// worker puts the new version in its place and asks for the palette to be saved.
        /// </summary>
        [Test]
        public void AReplacedColorIsSavedWithTheUsersPalette()
        {
            TestEventBus events = new TestEventBus();
            EventAggregatorWrapper eventAggregator = new EventAggregatorWrapper(events);
            DelegateHelper delegateHelper = new DelegateHelper();
            LogWrapper logger = new LogWrapper(null);
            Color oldColor = new Color { Name = "Red", ObjectId = "RED", VersionNumber = 1 };
            Color newColor = new Color { Name = "Red", ObjectId = "RED", VersionNumber = 2 };
            Palette updatedPalette = new Palette { Name = "Library", ObjectId = "LIBRARY" };
            updatedPalette.Colors.Add(newColor);
            Palette userPalette = new Palette { Name = "Mine", PaletteOrigin = PaletteOrigins.UserCreated, PaletteType = PaletteTypes.Normal,
                ColorFileDataLoadStatus = OperationStatuses.Completed };
            userPalette.Colors.Add(oldColor);
            AffectedPaletteEntry entry = new AffectedPaletteEntry(userPalette);
            AffectedPaletteEntryDetail detail = new AffectedPaletteEntryDetail(updatedPalette);
            detail.ColorGroups.Add(new AffectedPaletteColorGroup { Action = AffectedPaletteColorGroupActions.Replace,
                CurrentColors = new List<IColor> { oldColor }, UpdatedColors = new List<IColor> { newColor } });
            entry.Details.Add(detail);
            ApplyPaletteChangesBackgroundWorker worker = new ApplyPaletteChangesBackgroundWorker(delegateHelper, null,
                new ActivityModel(new DispatcherWrapper()), new AppQuitRequestTracker(delegateHelper, logger, eventAggregator, null), logger,
                eventAggregator, new ApplyPaletteChangesUtility(null, null, eventAggregator, logger), null, null,
                new EntryGenerator { Entries = new List<AffectedPaletteEntry> { entry } }, new ModelContextListModel(eventAggregator, null),
                new ZenviraLiveUpdateStatusModel(delegateHelper));
            ManualResetEvent done = new ManualResetEvent(false);
            worker.WorkComplete += completed => done.Set();

            worker.Configure(new List<IPalette>(), new List<IPalette> { updatedPalette }, false);
            worker.BeginRun();

            Assert.IsTrue(done.WaitOne(10000), "done");
            Assert.AreSame(newColor, userPalette.Colors.Single());
            Assert.AreEqual(new[] { userPalette }, events.PublishedOf<PaletteSaveRequestedEventPayload>().Select(payload => payload.Palette).ToArray());
        }
    }
}
