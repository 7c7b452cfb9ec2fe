using System;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;
using WelroLio.UI.Models;

namespace WelroLio.Core.ImportExport.AppExport
{
    /// <summary>
    /// A workflow run through the application export plug-ins of 003 (the export base plug-in), into an
    /// application folder the user added.
    /// </summary>
    [TestFixture]
    public class TestWorkflowRunner
    {
        /// <summary>Finds the lighting by name, as the application's resolver does for a named lighting.</summary>
        private class NamedColorSpecResolver : IWorkflowColorSpecResolver
        {
            public IColorSpec ResolveColorSpec(IPalette palette, string colorSpecName) { return new ColorSpecListModel().FindColorSpecNamed(colorSpecName); }
            public IColorSpec GetSpecialColorSpec() { return null; }
        }

        [Test]
        public void StepsExportInOrderIntoTheAddedApplicationFolderBetweenStartAndEnd()
        {
            string root = Path.Combine(Path.GetTempPath(), "TestWorkflowRunner" + Guid.NewGuid().ToString("N"));
            string appFolder = Path.Combine(root, "Painter");
            Directory.CreateDirectory(appFolder);
            try
            {
                TestEventBus events = new TestEventBus();
                InjectionContainer container = PluginTestContainer.CreateOverFolder(typeof(WorkflowRunner).Assembly, events, root);
                container.RegisterSingletonInstance<IWorkflowColorSpecResolver>(new NamedColorSpecResolver());
                container.RegisterSingletonInstance<IImageCache>(null);
                IAppExportPlugin[] plugins = container.GetInstance<IAppExportPluginProvider>().VisibleAppExportPlugins
                    .Where(plugin => plugin.UniqueId == "CorelPainter" || plugin.UniqueId == "QuarkXPress").OrderBy(plugin => plugin.UniqueId).ToArray();
                foreach (IAppExportPlugin plugin in plugins)
                {
                    container.GetInstance<ICustomAppPathProvider>().AddCustomPath(plugin, appFolder);
                }
                Assert.IsTrue(new CustomAppPathProvider(container.GetInstance<IAppExportPluginPathConfigSerializer>()).HasCustomPaths(plugins[0]), "custom path kept");

                IColorFactory colorFactory = container.GetInstance<IColorFactory>();
                IPalette palette = container.GetInstance<IPaletteFactory>().Create("Greens", PaletteOrigins.UserCustom, PaletteTypes.Spot);
                IColor green = colorFactory.CreateFromSrgb(ColorValueGenerated.False, 10, 180, 60);
                green.Name = "Leaf";
                green.ColorValues.Add(container.GetInstance<IColorValueFactory>().CreateLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 64, -56, 40));
                palette.Colors.Add(green);
                Workflow workflow = new Workflow { Name = "To Painter and Quark" };
                foreach (string pluginId in new[] { "QuarkXPress", "CorelPainter" })
                {
                    WorkflowStep step = new WorkflowStep { PluginUniqueId = pluginId };
                    step.Options.Add(new WorkflowStepOption { Key = WorkflowStep.LightingSpecNameOptionKey, Value = "D50/2" });
                    workflow.Steps.Add(step);
                }

                container.GetInstance<IWorkflowRunner>().BeginWorkflow(workflow, new[] { palette });
                for (int wait = 0; wait < 200 && events.PublishedOf<WorkflowRunStatusChangedEventPayload>().Count < 2; wait++)
                {
                    Thread.Sleep(50);
                }

                CollectionAssert.AreEqual(new[] { true, false }, events.PublishedOf<WorkflowRunStatusChangedEventPayload>().Select(e => e.IsRunning).ToList());
                Assert.IsTrue(File.Exists(Path.Combine(appFolder, "Greens.qcl")));
                StringAssert.Contains("R:010, G:180, B:060  Leaf", File.ReadAllText(Path.Combine(appFolder, "Greens.colors")));
                // The activity list shows the newest first: the second step's export above the first's.
                CollectionAssert.AreEqual(new[] { "Completed", "Completed" }, container.GetInstance<IActivityModel>().Items.Select(item => item.Message).ToList());
                Assert.AreEqual(plugins.Single(plugin => plugin.UniqueId == "CorelPainter").DisplayName + ": Greens", container.GetInstance<IActivityModel>().Items[0].Name);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
