using System.Linq;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;
using WelroLio.Core.Models;

namespace WelroLio.Core.ColorObjectSupport
{
    [TestFixture]
    public class TestColorGridPageBuilder
    {
        /// <summary>
        /// Ten colours without page places on a palette of four columns fill pages of four, four and two; a filter
        /// leaves the pages holding matching colours.
        /// </summary>
        [Test]
        public void ColoursFillPagesOfThePalettesColumnsAndTheFilterKeepsPagesOfMatches()
        {
            Palette palette = new Palette { Columns = 4 };
            for (int index = 1; index <= 10; index++)
            {
                palette.Colors.Add(new Color { Name = (index % 5 == 0 ? "Blue " : "Grey ") + index });
            }
            PaletteFilterModel filter = new PaletteFilterModel(null, new EventAggregatorWrapper(new EventAggregatorIgnoreImplementation()));
            ColorGridPageBuilder builder = new ColorGridPageBuilder(new ColorPageConverter());

            var pages = builder.BuildPages(palette, filter);

            CollectionAssert.AreEqual(new[] { 1, 2, 3 }, pages.Select(page => page.PageNumber).ToArray());
            CollectionAssert.AreEqual(new[] { 4, 4, 2 }, pages.Select(page => page.Colors.Count).ToArray());
            CollectionAssert.AreEqual(palette.Colors.ToArray(), pages.SelectMany(page => page.Colors).ToArray());

            filter.ApplyFilter("blue");
            pages = builder.BuildPages(palette, filter);

            CollectionAssert.AreEqual(new[] { 2, 3 }, pages.Select(page => page.PageNumber).ToArray());
            CollectionAssert.AreEqual(new[] { "Blue 5", "Blue 10" }, pages.SelectMany(page => page.Colors).Select(color => color.Name).ToArray());
        }
    }
}
