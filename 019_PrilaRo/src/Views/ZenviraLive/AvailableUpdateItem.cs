/*
 * Wraps an AvailableUpdate as a selectable list row whose display flags come from its own
 * IsGroupLabel setting and the update's hidden and known flags. Group labels cannot be selected,
 * and hidden updates show neither their selection box nor their description.
 */
using System;
using System.Text;
using PrilaRo.Core.ZenviraLive;
using WelroLio.Core.Config;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Utility;
using WelroLio.UI.Views;

namespace PrilaRo.Views.ZenviraLive
{
    /// <summary>
    /// View item data structure for available Zenvira Live updates.
    /// </summary>
    public class AvailableUpdateItem : SelectableItem<AvailableUpdate>, IAvailableUpdateItem
    {
        private readonly IOptionsModel _optionsModel;

        public AvailableUpdateItem(AvailableUpdate availableUpdate, IDelegateHelper delegateHelper, IOptionsModel optionsModel) : base(availableUpdate, delegateHelper)
        {
            _optionsModel = optionsModel;
        }

        public AvailableUpdate AvailableUpdate
        {
            get { return DataItem; }
        }

        public bool IsSelectionVisible
        {
            // A row is hidden when either it is a group label or the update is marked hidden.
            get { return !AvailableUpdate.IsHiddenUpdate && !IsGroupLabel; }
        }

        public bool IsSelectable
        {
            get { return !IsGroupLabel; }
        }

        public bool ShowDescription
        {
            get { return !AvailableUpdate.IsHiddenUpdate && !IsGroupLabel; }
        }

        public bool IsGroupLabel { get; set; }

        /// <summary>
        /// New means neither a known update nor an update to an existing palette; when either flag
        /// is set, this is false.
        /// </summary>
        public bool IsNewUpdate
        {
            get { return !AvailableUpdate.IsKnownUpdate && !AvailableUpdate.IsUpdateToExistingPalette; }
        }

        public string Tooltip
        {
            get
            {
                var tooltip = new StringBuilder();

                tooltip.AppendFormat("{0}{1}{2}", Name, Environment.NewLine, AvailableUpdate.Description);
                // The ID, version and expiration date lines are added only when the options model
                // allows hidden color values to be shown.
                if (_optionsModel.CanShowHiddenColorValues)
                {
                    tooltip.AppendFormat("{0}{1}", Environment.NewLine, AvailableUpdate.ObjectId);
                    tooltip.AppendFormat("{0}Version: {1}", Environment.NewLine, AvailableUpdate.Version);
                    tooltip.AppendFormat("{0}Expiration: {1}", Environment.NewLine, AvailableUpdate.ExpirationDate);
                }

                return tooltip.ToString();
            }
        }
    }
}
