using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ItemObjects
{
    /// <summary>
    /// An item that can be selected (checked) in a list or menu.
    /// </summary>
    public interface ISelectable : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
        /// <summary>When false, only Unselect() clears the selection, so clicking a checked item keeps it checked.</summary>
        bool CanBeUnselectedViaProperty { get; set; }
        void Unselect();
        event Action<ISelectable> SelectionChanged;
    }

    public interface ISelectableItem<T> : ISelectable
    {
        T DataItem { get; }
        string Name { get; set; }
    }

    /// <summary>
    /// An item that may stand as a group label between the other items.
    /// </summary>
    public interface ISeparatableItem
    {
        bool IsGroupLabel { get; set; }
    }

    public class SelectableItem<T> : ISelectableItem<T>
    {
        protected readonly IDelegateHelper _delegateHelper;
        private bool _isSelected;

        public SelectableItem(T dataItem, IDelegateHelper delegateHelper)
        {
            DataItem = dataItem;
            _delegateHelper = delegateHelper;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<ISelectable> SelectionChanged;

        public T DataItem { get; private set; }

        public string Name { get; set; }

        public bool CanBeUnselectedViaProperty { get; set; }

        /// <summary>
        /// A change raises SelectionChanged; clearing it is ignored unless CanBeUnselectedViaProperty.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected || (!value && !CanBeUnselectedViaProperty))
                {
                    NotifyPropertyChanged("IsSelected");
                    return;
                }
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
                _delegateHelper.Invoke(SelectionChanged, this);
            }
        }

        /// <summary>
        /// Clears the selection without raising SelectionChanged.
        /// </summary>
        public void Unselect()
        {
            _isSelected = false;
            NotifyPropertyChanged("IsSelected");
        }

        public override string ToString()
        {
            return Name;
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Keeps a "select all" check box in step with its items: true when all are selected, false when none, null
    /// otherwise.
    /// </summary>
    public interface ISelectAllTracker<T> where T : ISelectable
    {
        bool? ShouldAllItemsBeSelected { get; }
        bool SetFromItemSelections(IEnumerable<T> items);
        bool SetFromValue(bool? value, IEnumerable<T> items);
    }

    public class SelectAllTracker<T> : ISelectAllTracker<T> where T : ISelectable
    {
        public SelectAllTracker()
        {
            ShouldAllItemsBeSelected = false;
        }

        public bool? ShouldAllItemsBeSelected { get; private set; }

        /// <summary>
        /// Recomputes the state from the items; true when it changed.
        /// </summary>
        public bool SetFromItemSelections(IEnumerable<T> items)
        {
            List<T> list = items == null ? new List<T>() : items.ToList();
            bool? state = list.Count > 0 && list.All(item => item.IsSelected) ? true
                : list.Any(item => item.IsSelected) ? (bool?)null : false;
            bool changed = state != ShouldAllItemsBeSelected;
            ShouldAllItemsBeSelected = state;
            return changed;
        }

        /// <summary>
        /// Selects or clears every item (null leaves them) and recomputes; true when the state changed.
        /// </summary>
        public bool SetFromValue(bool? value, IEnumerable<T> items)
        {
            if (value.HasValue && items != null)
            {
                foreach (T item in items)
                {
                    if (value.Value)
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.Unselect();
                    }
                }
            }
            return SetFromItemSelections(items) || value.HasValue;
        }
    }

    /// <summary>
    /// A lighting (colour spec) in a list or menu.
    /// </summary>
    public interface ILightingItem : ISelectableItem<IColorSpec>
    {
        IColorSpec Lighting { get; }
        /// <summary>Whether the item only separates the groups of the list.</summary>
        bool IsSeparator { get; set; }
    }

    public class LightingItem : SelectableItem<IColorSpec>, ILightingItem
    {
        public LightingItem(IColorSpec lighting, IDelegateHelper delegateHelper) : base(lighting, delegateHelper)
        {
            Name = lighting == null ? null : lighting.Name;
        }

        public IColorSpec Lighting
        {
            get { return DataItem; }
        }

        public bool IsSeparator { get; set; }
    }

    /// <summary>
    /// A palette in a list or menu; without a palette it is a sub-group header.
    /// </summary>
    public interface IPaletteItem : ISelectableItem<IPalette>
    {
        IPalette Palette { get; }
    }

    public class PaletteItem : SelectableItem<IPalette>, IPaletteItem
    {
        public PaletteItem(IPalette palette, IDelegateHelper delegateHelper) : base(palette, delegateHelper)
        {
            Name = palette == null ? null : palette.Name;
        }

        public IPalette Palette
        {
            get { return DataItem; }
        }
    }

    /// <summary>
    /// A group of palettes with its items.
    /// </summary>
    public interface IPaletteGroupItem
    {
        string Name { get; set; }
        PaletteGroup PaletteGroup { get; }
        IList<IPaletteItem> Items { get; }
    }

    public class PaletteGroupItem : IPaletteGroupItem
    {
        public PaletteGroupItem(PaletteGroup paletteGroup)
        {
            PaletteGroup = paletteGroup;
            Items = new List<IPaletteItem>();
        }

        public string Name { get; set; }
        public PaletteGroup PaletteGroup { get; private set; }
        public IList<IPaletteItem> Items { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A display profiling application.
    /// </summary>
    public interface IProfileApp
    {
        string Name { get; }
        string PathToExecutable { get; }
        ImageSource Image { get; }
    }

    /// <summary>
    /// Finds the display profiling applications installed here.
    /// </summary>
    public interface IProfileAppDiscoveryUtility
    {
        IList<IProfileApp> ProfileApps { get; }
    }
}
