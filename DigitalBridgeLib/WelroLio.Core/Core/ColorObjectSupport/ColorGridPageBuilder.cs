using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Models;

namespace WelroLio.Core.ColorObjectSupport
{
    /// <summary>
    /// One page of a palette as the colour grid shows it (a row): its colours in their page order.
    /// </summary>
    public class ColorGridPage
    {
        public ColorGridPage(int pageNumber, string description, IList<IColor> colors)
        {
            PageNumber = pageNumber;
            Description = description;
            Colors = colors;
        }

        public int PageNumber { get; private set; }
        public string Description { get; private set; }
        public IList<IColor> Colors { get; private set; }
    }

    /// <summary>
    /// Lays a palette's colours out on the pages of the colour grid.
    /// </summary>
    public interface IColorGridPageBuilder
    {
        /// <summary>
        /// The pages holding the colours the filter shows, by page number. Colours without a page place are first put on
        /// pages of the palette's column count.
        /// </summary>
        IList<ColorGridPage> BuildPages(IPalette palette, IPaletteFilterModel filterModel);
    }

    [InjectedSingleton]
    public class ColorGridPageBuilder : IColorGridPageBuilder
    {
        private readonly IColorPageConverter _colorPageConverter;

        public ColorGridPageBuilder(IColorPageConverter colorPageConverter)
        {
            _colorPageConverter = colorPageConverter;
        }

        public IList<ColorGridPage> BuildPages(IPalette palette, IPaletteFilterModel filterModel)
        {
            _colorPageConverter.ConvertColorsToPages(palette);
            return palette.Colors
                .Where(filterModel.IsColorShown)
                .GroupBy(color => color.PageNumber)
                .OrderBy(page => page.Key)
                .Select(page => new ColorGridPage(page.Key, page.First().PageDescription, page.OrderBy(color => color.PageOffset).ToList()))
                .ToList();
        }
    }
}
