using System;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    [TestFixture]
    public class TestLightingFolderWatcher
    {
        private static void WaitFor(Func<bool> condition)
        {
            for (int wait = 0; wait < 100 && !condition(); wait++)
            {
                Thread.Sleep(50);
            }
        }

        [Test]
        public void LightingFileDroppedIntoTheFolderIsAddedAndItsRemovalRemovesIt()
        {
            string root = Path.Combine(Path.GetTempPath(), "TestLightingFolderWatcher" + Guid.NewGuid().ToString("N"));
            TestFolderAppFileUtility appFileUtility = new TestFolderAppFileUtility(root);
            string lightingFolder = appFileUtility.GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, LightingFolderWatcher.LightingFolderName, true);
            File.WriteAllText(Path.Combine(lightingFolder, "Shop Window.txt"), "");
            try
            {
                TestEventBus events = new TestEventBus();
                EventAggregatorWrapper eventAggregator = new EventAggregatorWrapper(events);
                ColorSpecListModel colorSpecs = new ColorSpecListModel();
                ModelContextListModel contexts = new ModelContextListModel(eventAggregator, new TestModelContext.ToleranceList());
                new LightingFolderWatcher(appFileUtility, colorSpecs, eventAggregator, contexts, new LogWrapper(null)).StartWatchingLightingFiles();
                Assert.IsTrue(colorSpecs.FindColorSpecNamed("Shop Window").IsSpectralIlluminant);

                File.WriteAllText(Path.Combine(lightingFolder, "Gallery.txt"), "");
                WaitFor(() => colorSpecs.FindColorSpecNamed("Gallery") != null);
                IColorSpec gallery = colorSpecs.FindColorSpecNamed("Gallery");
                Assert.IsNotNull(gallery);
                Assert.AreSame(gallery, events.PublishedOf<ColorSpecAddedEventPayload>().Last().ColorSpec);

                contexts.PrimaryContext.LightingSpecSelectionModel.SelectedLightingSpec = gallery;
                File.Delete(Path.Combine(lightingFolder, "Gallery.txt"));
                WaitFor(() => colorSpecs.FindColorSpecNamed("Gallery") == null);
                Assert.IsNull(colorSpecs.FindColorSpecNamed("Gallery"));
                Assert.AreSame(gallery, events.PublishedOf<ColorSpecRemovedEventPayload>().First().ColorSpec);
                Assert.AreSame(ColorSpecListModel.DefaultD50ColorSpec, contexts.PrimaryContext.SelectedLightingSpec);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
