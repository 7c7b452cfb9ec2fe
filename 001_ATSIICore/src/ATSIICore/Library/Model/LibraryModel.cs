using System;
using System.Collections;

namespace ATSIICore.Library.Model
{
    /// <summary>
    /// from a Model that is a list of items.
    /// </summary>
    public abstract class LibraryModel : IGoodItemNameInfoModel
    {
        /// <summary>
        /// Holds -1 when no item is selected, otherwise a position in the list returned by
        /// GetItemNames.
        /// </summary>
        private int m_iItemListIndex;

        public LibraryModel()
        {
            // Starts unselected, so remove, rename and can-remove calls stay guarded until a
            // selection is set.
            UnSelectListIndex();
        }

        /// <summary>
        /// get the lib type eg. MeasurementCond, Paper,...
        /// </summary>
        public abstract string GetLibraryType();

        /// <summary>
        /// the index of the selected item in the item selection list of the library.
        /// </summary>
        public virtual int ItemListIndex
        {
            get
            {
                return m_iItemListIndex;
            }
            set
            {
                // The value is not checked against the item count, so an index past the end only
                // fails later when the list is indexed.
                m_iItemListIndex = value;
            }
        }
             
        /// <summary>
        /// no item selected in library's item selection list.
        /// </summary>
        public virtual void UnSelectListIndex()
        {
            m_iItemListIndex = -1;
        }

        public virtual bool IsItemSelectionListSelected
        {
            get
            {
                // Only -1 means unselected; any other value, even a negative one, counts as a
                // selection.
                return (!(m_iItemListIndex == -1));
            }
        }

        /// <summary>
        /// get all item names.
        /// </summary>
        public abstract ArrayList GetItemNames();

        /// <summary>
        /// update item names.
        /// </summary>
        public abstract void ReloadItemNames();

        /// <summary>
        /// returns whether an item name is null, blank or already in the library.
        /// </summary>
        public virtual bool IsInvalidItemName(string name)
        {
            // A null name is rejected before Trim, which would otherwise throw.
            if (name == null)
            {
                return true;
            }
            // A name made only of whitespace counts as blank, so "  " is rejected the same as "".
            return (IsItemInLibrary(name) || "".Equals(name.Trim()));
        }

        /// <summary>
        /// returns whether an item name is in the library.
        /// </summary>
        public virtual bool IsItemInLibrary(string name)
        {
            // Relies on the lookup returning -1 when the name is absent.
            return !(GetItemInLibraryIndex(name) == -1);
        }

        /// <summary>
        /// returns the library file's type name.
        /// </summary>
        public string GetItemTypeName()
        {
            return GetLibraryType();
        }

        /// <summary>
        /// returns the index of the item with the name in the library model.
        /// </summary>
        public virtual int GetItemInLibraryIndex(string name)
        {
            ArrayList itemList = GetItemNames();
            return GoodItemNameInformationShower.GetIndexOfNameInListOfItems(name, itemList);
        }

        /// <summary>
        /// removes the selected item in the library.
        /// </summary>
        public virtual void RemoveSelectedItem()
        {
            // Indexing the name list with -1 would throw, so a missing selection is reported with
            // a readable message instead.
            if (!IsItemSelectionListSelected)
            {
                throw new ApplicationException(
                    string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString(
                          "LibraryModel.No {0} name is selected in the List Selection Box")
                        , GetLibraryType()));
            }
            // The name is read before removal because the list is reloaded afterwards and the old
            // index may point to another item.
            RemoveLibraryItem((string)GetItemNames()[ItemListIndex]);
            // The name list is refreshed so that the count check below sees the library after
            // removal.
            ReloadItemNames();
            // An empty library has no valid index, so the selection is cleared instead of set to
            // 0.
            if (GetItemNames().Count == 0)
            {
                UnSelectListIndex();
            }
            else
            {
                // After removal the selection moves to the first item, not to the neighbour of the
                // removed one.
                ItemListIndex = 0;
            }
        }

        /// <summary>
        /// renames the selected item in the library to strNewName.
        /// </summary>
        public virtual void RenameSelectedItem(string strNewName)
        {
            // The null check comes before the selection check, so a null name throws even when
            // nothing is selected.
            if (strNewName == null)
            {
                throw new ArgumentNullException("strNewName");
            }
            if (!IsItemSelectionListSelected)
            {
                throw new ApplicationException(
                    string.Format(
                        ResourceBundleATSIICore.GetResourceBundle().GetString(
                            "LibraryModel.No {0} name is selected in the List Selection Box"),
                        GetLibraryType()));
            }
            // The new name is not validated here; callers can use IsInvalidItemName first. The
            // selection index is left unchanged.
            RenameLibraryItem((string)GetItemNames()[ItemListIndex], strNewName);
        }
        
        /// <summary>
        /// returns the selected item in the library can be removed.
        /// </summary>
        public virtual bool CanRemoveSelectedItem()
        {
            // With nothing selected the answer is false rather than an exception.
            if (!IsItemSelectionListSelected )
            {
                return false;
            }
            return CanRemoveLibraryItem((string)GetItemNames()[ItemListIndex]);
        }

        /// <summary>
        /// checks whether the library can remove the item strName.
        /// </summary>
        public abstract bool CanRemoveLibraryItem(string strName);

        /// <summary>
        /// renames an an item in the library from strCurrentName to strNewName.
        /// </summary>
        public abstract void RenameLibraryItem(string strCurrentName, string strNewName);

        /// <summary>
        /// removes an an item from the library with name "name".
        /// </summary>
        public abstract void RemoveLibraryItem(string name);

        /// <summary>
        /// get file filter string.
        /// </summary>
        public abstract string GetFileFilterString(Boolean bForImport);

    }
}
