/*
 * Selection-dialog contracts: each fills a ref argument (library type or color groups) and returns
 * a bool.
 */
using System.Collections.Generic;

namespace SpectroEyeFileHandler
{
    public interface ILibraryTypeSelection
    {
        bool SelectLibraryType(ref LibraryType selection, Library library);
    }

    public interface IColorGroupSelection
    {
        bool SelectGroups(ref List<ColorGroup> selectedGroups);
    }
}
