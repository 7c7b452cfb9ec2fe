using System;
using System.IO;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace Exporti1ProfilerPlugin.Core.ImportExport
{
	[TestFixture]
	public class TestI1ProfilerExportPlugin
	{
		/// <summary>The machine's shared program data folder, moved under a test folder.</summary>
		private class ProgramDataFileUtility : FileUtility, IFileUtility
		{
			private readonly string _programDataPath;

			public ProgramDataFileUtility(string programDataPath)
			{
				_programDataPath = programDataPath;
			}

			public new string GetSpecialFolder(Environment.SpecialFolder folder)
			{
				return folder == Environment.SpecialFolder.CommonApplicationData ? _programDataPath : base.GetSpecialFolder(folder);
			}
		}

		/// <summary>
		/// When i1Profiler's spot colour folder exists, the palette is exported there as CxF3.
		/// </summary>
		[Test]
		public void ExportWritesCxfIntoSpotColorsFolder()
		{
			string programDataPath = Path.Combine(Path.GetTempPath(), "TestI1ProfilerExportPlugin");
			string spotColorsPath = Path.Combine(programDataPath, "AlraLio", "i1Profiler", "SpotColors");
			Directory.CreateDirectory(spotColorsPath);
			InjectionContainer container = PluginTestContainer.Create(typeof(I1ProfilerExportPlugin).Assembly, new PluginTestContainer.AppLevel());
			I1ProfilerExportPlugin plugin = container.GetInstance<I1ProfilerExportPlugin, IFileUtility>(new ProgramDataFileUtility(programDataPath));

			ColorFactory colorFactory = new ColorFactory(new ColorValueFactory());
			IPalette palette = new PaletteFactory().Create("Brand Spots", PaletteOrigins.Unknown, PaletteTypes.Undefined);
			IColor color = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 62, -30, 45);
			color.Name = "Brand Green";
			palette.Colors.Add(color);
			PaletteExportSettings settings = new PaletteExportSettings();
			settings.ColorSpaceItemsToExport.Add(new ColorSpaceExportItem(ColorSpaces.Lab, null));

			bool exported = plugin.ExportPalette(palette, settings, null, null);
			string filePath = Path.Combine(spotColorsPath, "Brand Spots.cxf");
			bool fileWritten = File.Exists(filePath);
			Directory.Delete(programDataPath, true);

			Assert.IsTrue(exported);
			Assert.IsTrue(fileWritten);
		}
	}
}
