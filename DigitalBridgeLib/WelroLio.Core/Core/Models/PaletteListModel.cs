using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// The palettes the application knows, with look-ups by id, name and kind. Adding a palette
    /// publishes <see cref="PaletteAddedToListEventPayload"/> (and, once the initial palettes are
    /// loaded, <see cref="DefaultPaletteAddedToListEventPayload"/>); setting AllInitialPalettesLoaded
    /// publishes <see cref="AllPalettesLoadedEventPayload"/>.
    /// </summary>
    public interface IPaletteListModel
    {
        IList<IPalette> Palettes { get; }
        /// <summary>Raised after a palette is added, removed or replaced, and when the initial palettes are all loaded.</summary>
        event Action PalettesChanged;
        bool AllInitialPalettesLoaded { get; set; }
        void AddPalette(IPalette palette);
        void AddPalettes(IEnumerable<IPalette> palettes);
        void RemovePalette(IPalette palette);
        void ReplacePalette(IPalette existingPalette, IPalette newPalette);
        /// <summary>The palette with the id (ignoring case) of the origin and type; AnyUserPalette and Any match any user origin and any type.</summary>
        IPalette GetPaletteWithId(string objectId, PaletteOrigins paletteOrigin, PaletteTypes paletteType);
        IList<IPalette> GetAllPalettesWithId(string objectId);
        IPalette GetSystemPaletteWithId(string objectId);
        bool HasSystemPaletteWithId(string objectId);
        IPalette GetPaletteWithExternalId(string externalObjectId);
        IPalette GetFirstPaletteNamed(string name);
        IList<IPalette> GetPalettesOfType(PaletteOrigins paletteOrigin, PaletteTypes paletteType);
        /// <summary>Whether the palette is a dependent palette, or made from one (one of its original palettes is dependent).</summary>
        bool IsDependentOrDerivedFromDependent(IPalette palette);
    }

    [InjectedSingleton]
    public class PaletteListModel : IPaletteListModel
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly List<IPalette> _palettes = new List<IPalette>();
        private bool _allInitialPalettesLoaded;

        public event Action PalettesChanged;

        public PaletteListModel(IEventAggregatorWrapper eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        public IList<IPalette> Palettes
        {
            get
            {
                lock (_palettes)
                {
                    return _palettes.ToList();
                }
            }
        }

        public bool AllInitialPalettesLoaded
        {
            get { return _allInitialPalettesLoaded; }
            set
            {
                _allInitialPalettesLoaded = value;
                if (value)
                {
                    _eventAggregator.Publish(new AllPalettesLoadedEventPayload());
                    RaisePalettesChanged();
                }
            }
        }

        private void RaisePalettesChanged()
        {
            Action handler = PalettesChanged;
            if (handler != null)
            {
                handler();
            }
        }

        public void AddPalette(IPalette palette)
        {
            lock (_palettes)
            {
                _palettes.Add(palette);
            }
            _eventAggregator.Publish(new PaletteAddedToListEventPayload(palette));
            if (_allInitialPalettesLoaded)
            {
                _eventAggregator.Publish(new DefaultPaletteAddedToListEventPayload(palette));
            }
            RaisePalettesChanged();
        }

        public void AddPalettes(IEnumerable<IPalette> palettes)
        {
            foreach (IPalette palette in palettes)
            {
                AddPalette(palette);
            }
        }

        public void RemovePalette(IPalette palette)
        {
            lock (_palettes)
            {
                _palettes.Remove(palette);
            }
            RaisePalettesChanged();
        }

        public void ReplacePalette(IPalette existingPalette, IPalette newPalette)
        {
            lock (_palettes)
            {
                int index = _palettes.IndexOf(existingPalette);
                if (index < 0)
                {
                    _palettes.Add(newPalette);
                }
                else
                {
                    _palettes[index] = newPalette;
                }
            }
            RaisePalettesChanged();
        }

        private static bool SameId(string id1, string id2)
        {
            return string.Equals(id1, id2, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsUserOrigin(PaletteOrigins origin)
        {
            return origin == PaletteOrigins.User || origin == PaletteOrigins.UserCreated || origin == PaletteOrigins.UserCustom
                   || origin == PaletteOrigins.UserDefined || origin == PaletteOrigins.Imported;
        }

        private static bool MatchesKind(IPalette palette, PaletteOrigins paletteOrigin, PaletteTypes paletteType)
        {
            bool originMatches = paletteOrigin == PaletteOrigins.AnyUserPalette ? IsUserOrigin(palette.PaletteOrigin) : palette.PaletteOrigin == paletteOrigin;
            return originMatches && (paletteType == PaletteTypes.Any || palette.PaletteType == paletteType);
        }

        public IPalette GetPaletteWithId(string objectId, PaletteOrigins paletteOrigin, PaletteTypes paletteType)
        {
            return Palettes.FirstOrDefault(palette => SameId(palette.ObjectId, objectId) && MatchesKind(palette, paletteOrigin, paletteType));
        }

        public IList<IPalette> GetAllPalettesWithId(string objectId)
        {
            return Palettes.Where(palette => SameId(palette.ObjectId, objectId)).ToList();
        }

        public IPalette GetSystemPaletteWithId(string objectId)
        {
            return Palettes.FirstOrDefault(palette => SameId(palette.ObjectId, objectId) && palette.PaletteOrigin == PaletteOrigins.System);
        }

        public bool HasSystemPaletteWithId(string objectId)
        {
            return GetSystemPaletteWithId(objectId) != null;
        }

        public IPalette GetPaletteWithExternalId(string externalObjectId)
        {
            return Palettes.FirstOrDefault(palette => SameId(palette.ExternalObjectId, externalObjectId));
        }

        public IPalette GetFirstPaletteNamed(string name)
        {
            return Palettes.FirstOrDefault(palette => palette.Name == name);
        }

        public IList<IPalette> GetPalettesOfType(PaletteOrigins paletteOrigin, PaletteTypes paletteType)
        {
            return Palettes.Where(palette => MatchesKind(palette, paletteOrigin, paletteType)).ToList();
        }

        public bool IsDependentOrDerivedFromDependent(IPalette palette)
        {
            if (palette.PaletteType == PaletteTypes.Dependent)
            {
                return true;
            }
            return palette.OriginalPaletteObjectIds != null && palette.OriginalPaletteObjectIds
                .SelectMany(GetAllPalettesWithId)
                .Any(original => original.PaletteType == PaletteTypes.Dependent);
        }
    }
}
