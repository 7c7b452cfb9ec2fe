/*
 * The view side of a list: it takes items to show, exposes the selection and declares
 * SelectionChanged.
 */
using System.Collections.Generic;

namespace AlraLio.Utility.Mvp
{
    public interface IListManagerView<T>
    {
        event GenericEventHandler SelectionChanged;

        IList<T> List { set; }
        T Selection { get; }
    }
}
