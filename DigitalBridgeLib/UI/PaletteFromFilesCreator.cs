using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// Handles CreatePaletteFromDroppedFilesRequested. A file a file plug-in reads gives its
    /// palettes as the user's own palettes; any other file is taken as a picture: its most frequent
    /// colours are matched against the context's palettes and the matches become a user palette
    /// named after the picture, which keeps the picture and the context palette. The palettes are
    /// saved into their group folders, and the first one is selected in the context.
    /// </summary>
    [InjectedSingleton]
    public class PaletteFromFilesCreator : IPaletteFromFilesCreator
    {
        private const int ExtractedColorCount = 8;
        private const int SampledPictureSize = 100;

        private readonly IFileImporterExporter _fileImporterExporter;
        private readonly IPaletteFileService _paletteFileService;
        private readonly IPaletteGroupModel _paletteGroupModel;
        private readonly IPaletteFactory _paletteFactory;
        private readonly IColorFactory _colorFactory;
        private readonly IInjectionContainer _injectionContainer;
        private readonly ILogger _logger;

        public PaletteFromFilesCreator(IEventAggregatorWrapper eventAggregator, IFileImporterExporter fileImporterExporter, IPaletteFileService paletteFileService,
            IPaletteGroupModel paletteGroupModel, IPaletteFactory paletteFactory, IColorFactory colorFactory, IInjectionContainer injectionContainer, ILogger logger)
        {
            _fileImporterExporter = fileImporterExporter;
            _paletteFileService = paletteFileService;
            _paletteGroupModel = paletteGroupModel;
            _paletteFactory = paletteFactory;
            _colorFactory = colorFactory;
            _injectionContainer = injectionContainer;
            _logger = logger;
            eventAggregator.Subscribe<CreatePaletteFromDroppedFilesRequestedEventPayload>(e => CreatePalettes(e.ModelContext, e.Files));
        }

        public void CreatePalettes(IModelContext modelContext, string[] filePaths)
        {
            IPalette firstPalette = null;
            foreach (string filePath in filePaths)
            {
                try
                {
                    if (IsPaletteFile(filePath))
                    {
                        firstPalette = ImportPalettes(filePath) ?? firstPalette;
                    }
                    else
                    {
                        CreatePaletteFromPicture(modelContext, filePath);
                    }
                }
                catch (Exception exc)
                {
                    _logger.ErrorFormat("No palette could be made of [{0}]:{1}{2}", filePath, Environment.NewLine, exc);
                }
            }
            if (firstPalette != null)
            {
                modelContext.PaletteSelectionModel.SelectedPalette = firstPalette;
            }
        }

        private bool IsPaletteFile(string filePath)
        {
            string extension = Path.GetExtension(filePath);
            return _fileImporterExporter.ImportFileOptions.Any(option => string.Equals(option.Extension, extension, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The first palette of the file that was saved, or null.</summary>
        private IPalette ImportPalettes(string filePath)
        {
            IPalette firstPalette = null;
            IList<IPalette> palettes = _fileImporterExporter.ImportPaletteFile(filePath, PaletteOrigins.UserCustom, PaletteTypes.Spot, ColorLoadMode.AllColors);
            foreach (IPalette palette in palettes ?? new List<IPalette>())
            {
                // The user's own palettes are kept in the user groups: of the palette's type when there is one, else spot colours.
                palette.PaletteOrigin = PaletteOrigins.UserCustom;
                if (!_paletteGroupModel.Groups.Any(group => group.PaletteOrigin == PaletteOrigins.UserCustom && group.PaletteType == palette.PaletteType))
                {
                    palette.PaletteType = PaletteTypes.Spot;
                }
                if (_paletteFileService.SavePalette(palette) && firstPalette == null)
                {
                    firstPalette = palette;
                }
            }
            return firstPalette;
        }

        private void CreatePaletteFromPicture(IModelContext modelContext, string filePath)
        {
            IList<IColor> colors = ExtractColors(filePath);
            _injectionContainer.GetInstance<IMatchExtractedColorsWorkerManager>().BeginMatching(colors, modelContext,
                (resultPalette, anyColorsMatched) => SavePictureResult(modelContext, filePath, resultPalette));
        }

        private void SavePictureResult(IModelContext modelContext, string filePath, IPalette resultPalette)
        {
            IPalette palette = _paletteFactory.Create(Path.GetFileNameWithoutExtension(filePath), PaletteOrigins.UserCustom, PaletteTypes.Spot);
            foreach (IColor color in resultPalette.Colors)
            {
                palette.Colors.Add(_colorFactory.CloneColor(color, palette.ObjectId));
            }
            palette.ColorsLoadedStatus = ColorLoadOperationStatuses.Complete;
            palette.SourceImageData = File.ReadAllBytes(filePath);
            IPalette contextPalette = modelContext.SelectedPalette;
            if (contextPalette != null)
            {
                palette.ContextPaletteObjectId = contextPalette.ObjectId;
                palette.ContextPaletteName = contextPalette.Name;
            }
            if (_paletteFileService.SavePalette(palette))
            {
                modelContext.PaletteSelectionModel.SelectedPalette = palette;
            }
        }

        /// <summary>
        /// The picture's most frequent colours (pixels grouped by the top four bits of each channel;
        /// each colour is its group's mean), as sRGB colours named by their rank (every colour of a saved
        /// palette needs a name: the fan deck keeps it as the swatch number).
        /// </summary>
        private IList<IColor> ExtractColors(string filePath)
        {
            Dictionary<int, int[]> groups = new Dictionary<int, int[]>();
            using (Image picture = Image.FromFile(filePath))
            using (Bitmap sample = new Bitmap(picture, Math.Min(picture.Width, SampledPictureSize), Math.Min(picture.Height, SampledPictureSize)))
            {
                for (int y = 0; y < sample.Height; y++)
                {
                    for (int x = 0; x < sample.Width; x++)
                    {
                        System.Drawing.Color pixel = sample.GetPixel(x, y);
                        int key = (pixel.R >> 4) << 8 | (pixel.G >> 4) << 4 | pixel.B >> 4;
                        int[] sums;
                        if (!groups.TryGetValue(key, out sums))
                        {
                            sums = new int[4];
                            groups.Add(key, sums);
                        }
                        sums[0] += pixel.R;
                        sums[1] += pixel.G;
                        sums[2] += pixel.B;
                        sums[3]++;
                    }
                }
            }
            List<IColor> colors = groups.Values.OrderByDescending(sums => sums[3]).Take(ExtractedColorCount)
                .Select(sums => _colorFactory.CreateFromSrgb(ColorValueGenerated.False, (double)sums[0] / sums[3], (double)sums[1] / sums[3], (double)sums[2] / sums[3]))
                .ToList();
            for (int rank = 0; rank < colors.Count; rank++)
            {
                colors[rank].Name = (rank + 1).ToString();
            }
            return colors;
        }
    }
}
