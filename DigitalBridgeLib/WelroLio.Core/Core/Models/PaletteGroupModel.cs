using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// A kind of palette kept in its own folder; its palettes are those of the palette list with
    /// that origin and type, in the order of OrderedObjectIds (then by name).
    /// </summary>
    public class PaletteGroup
    {
        private readonly IPaletteListModel _paletteListModel;

        public PaletteGroup(PaletteOrigins paletteOrigin, PaletteTypes paletteType, IPaletteListModel paletteListModel)
        {
            PaletteOrigin = paletteOrigin;
            PaletteType = paletteType;
            _paletteListModel = paletteListModel;
            OrderedObjectIds = new List<string>();
            Groups = new List<PaletteGroup>();
        }

        /// <summary>The group's name in the user's language.</summary>
        public string LocalizedName
        {
            get
            {
                string name = WelroLio.Properties.Resources.ResourceManager.GetString(
                    "PaletteGroup_" + PaletteOrigin + "_" + PaletteType, WelroLio.Properties.Resources.Culture);
                return name ?? PaletteOrigin + " " + PaletteType;
            }
        }

        /// <summary>The group this one is a subgroup of, or null.</summary>
        public PaletteGroup ParentGroup { get; set; }

        /// <summary>The name after the parent groups' names, e.g. "Fan Decks Coated".</summary>
        public string FullLocalizedName
        {
            get { return ParentGroup == null ? LocalizedName : ParentGroup.FullLocalizedName + " " + LocalizedName; }
        }

        /// <summary>The subgroups; a group without subgroups holds palettes.</summary>
        public IList<PaletteGroup> Groups { get; private set; }

        public bool ShouldGroupContainPalettes
        {
            get { return Groups.Count == 0; }
        }

        /// <summary>Whether menus leave the group out while it is empty.</summary>
        public bool ShouldHideGroupWhenEmpty { get; set; }

        public bool IsEmpty
        {
            get { return Palettes.Count == 0 && Groups.All(group => group.IsEmpty); }
        }

        public PaletteOrigins PaletteOrigin { get; private set; }
        public PaletteTypes PaletteType { get; private set; }
        /// <summary>Object ids in display order; palettes not listed follow, by name.</summary>
        public IList<string> OrderedObjectIds { get; private set; }

        public IList<IPalette> Palettes
        {
            get
            {
                return _paletteListModel.GetPalettesOfType(PaletteOrigin, PaletteType)
                    .OrderBy(palette => IndexOf(palette))
                    .ThenBy(palette => palette.Name, StringComparer.CurrentCultureIgnoreCase)
                    .ToList();
            }
        }

        private int IndexOf(IPalette palette)
        {
            int index = OrderedObjectIds.IndexOf(palette.ObjectId);
            return index < 0 ? int.MaxValue : index;
        }
    }

    public interface IPaletteGroupModel
    {
        IList<PaletteGroup> Groups { get; }
        /// <summary>The fan decks (core master standards) the user steps through.</summary>
        PaletteGroup MasterStandardGroup { get; }
        /// <summary>Whether there is more than one fan deck to step to.</summary>
        bool CanGoToNextOrPrevious { get; }
        /// <summary>The palette after this one in its group, or null at the end (or when it is in no group).</summary>
        IPalette GetPaletteAfter(IPalette palette);
        IPalette GetPaletteBefore(IPalette palette);
        /// <summary>The folder the palettes of an origin and type are kept in.</summary>
        string GetFolderPathForPaletteType(PaletteOrigins paletteOrigin, PaletteTypes paletteType);
    }

    /// <summary>
    /// System palettes live in the application's palette folder, ZenviraLive ones in the applied
    /// updates folder (not yet applied ones in the update cache), received ones in the downloads
    /// folder, all others in "Palettes\&lt;origin&gt;\&lt;type&gt;" under the user data folder.
    /// The groups are published as regenerated once the initial palettes are loaded and after each
    /// change of the palette list from then on.
    /// </summary>
    [InjectedSingleton]
    public class PaletteGroupModel : IPaletteGroupModel
    {
        private readonly IAppFileUtility _appFileUtility;
        private readonly IPaletteListModel _paletteListModel;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly List<PaletteGroup> _groups;

        public PaletteGroupModel(IAppFileUtility appFileUtility, IPaletteListModel paletteListModel, IEventAggregatorWrapper eventAggregator)
        {
            _appFileUtility = appFileUtility;
            _paletteListModel = paletteListModel;
            _eventAggregator = eventAggregator;
            MasterStandardGroup = new PaletteGroup(PaletteOrigins.Core, PaletteTypes.MasterStandard, paletteListModel);
            _groups = new List<PaletteGroup>
            {
                MasterStandardGroup,
                new PaletteGroup(PaletteOrigins.System, PaletteTypes.Spot, paletteListModel),
                new PaletteGroup(PaletteOrigins.ZenviraLive, PaletteTypes.ProductionColors, paletteListModel),
                new PaletteGroup(PaletteOrigins.UserCustom, PaletteTypes.Spot, paletteListModel) { ShouldHideGroupWhenEmpty = true },
                new PaletteGroup(PaletteOrigins.UserCustom, PaletteTypes.ProcessFanDeck, paletteListModel) { ShouldHideGroupWhenEmpty = true },
                new PaletteGroup(PaletteOrigins.UserCustom, PaletteTypes.Bridge, paletteListModel) { ShouldHideGroupWhenEmpty = true },
                new PaletteGroup(PaletteOrigins.Received, PaletteTypes.Fandeck | PaletteTypes.StandardSingle, paletteListModel) { ShouldHideGroupWhenEmpty = true }
            };
            _paletteListModel.PalettesChanged += OnPalettesChanged;
        }

        private void OnPalettesChanged()
        {
            if (_paletteListModel.AllInitialPalettesLoaded)
            {
                _eventAggregator.Publish(new PaletteGroupsRegeneratedEventPayload());
            }
        }

        public IList<PaletteGroup> Groups
        {
            get { return _groups; }
        }

        public PaletteGroup MasterStandardGroup { get; private set; }

        public bool CanGoToNextOrPrevious
        {
            get { return MasterStandardGroup.Palettes.Count > 1; }
        }

        public IPalette GetPaletteAfter(IPalette palette)
        {
            return GetNeighbour(palette, 1);
        }

        public IPalette GetPaletteBefore(IPalette palette)
        {
            return GetNeighbour(palette, -1);
        }

        private IPalette GetNeighbour(IPalette palette, int step)
        {
            if (palette == null)
            {
                return null;
            }
            PaletteGroup group = _groups.FirstOrDefault(each => each.PaletteOrigin == palette.PaletteOrigin && each.PaletteType == palette.PaletteType);
            if (group == null)
            {
                return null;
            }
            IList<IPalette> palettes = group.Palettes;
            int index = palettes.IndexOf(palette) + step;
            return index >= 0 && index < palettes.Count && palettes.Contains(palette) ? palettes[index] : null;
        }

        public string GetFolderPathForPaletteType(PaletteOrigins paletteOrigin, PaletteTypes paletteType)
        {
            switch (paletteOrigin)
            {
                case PaletteOrigins.System:
                    return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _appFileUtility.SystemPalettesFolderPath);
                case PaletteOrigins.ZenviraLive:
                    return paletteType == PaletteTypes.ProductionColors ? _appFileUtility.AppliedUpdatesFilePath : _appFileUtility.CachedUpdatesFilePath;
                case PaletteOrigins.Received:
                    return _appFileUtility.DownloadedPalettesFolderPath;
                default:
                    return _appFileUtility.GetSpecialAppFolder(
                        SpecialAppFolder.UserDataLocation, Path.Combine("Palettes", paletteOrigin.ToString(), paletteType.ToString()), false);
            }
        }
    }
}
