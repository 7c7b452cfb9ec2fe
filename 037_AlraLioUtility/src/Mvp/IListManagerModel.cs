/*
 * Holds a list and a selected item of type T, with a membership check and declared ListUpdated and
 * SelectionChanged events.
 */
using System.Collections.Generic;

namespace AlraLio.Utility.Mvp
{
    public interface IListManagerModel<T>
    {
        event GenericEventHandler ListUpdated;
        event GenericEventHandler SelectionChanged;

        IList<T> List { get; set; }
        T Selection { get; set; }
        bool Contains(T item);
    }
}
