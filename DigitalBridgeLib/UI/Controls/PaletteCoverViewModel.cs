using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace WelroLio.UI.Controls
{
    /// <summary>
    /// The palette cover's view.
    /// </summary>
    public interface IPaletteCoverView : IModelReferencingView
    {
    }

    /// <summary>
    /// The face of the context's selected palette while its colours are not loaded: its cover picture (else the
    /// picture it was made from), name, description and colour count.
    /// </summary>
    public class PaletteCoverViewModel : PaletteSelectionTrackingViewModelBase<IPaletteCoverView>, IPaletteCoverViewModel
    {
        private readonly IDispatcherWrapper _dispatcherWrapper;

        public PaletteCoverViewModel(IPaletteCoverView view, IModelContextListModel modelContextListModel, IEventAggregatorWrapper eventAggregator,
            IDispatcherWrapper dispatcherWrapper)
            : base(view, modelContextListModel)
        {
            _dispatcherWrapper = dispatcherWrapper;
            eventAggregator.Subscribe<PaletteColorsLoadStatusChangedEventPayload>(OnPaletteColorsLoadStatusChanged);
        }

        private IPalette Palette
        {
            get { return _paletteSelectionModel == null ? null : _paletteSelectionModel.SelectedPalette; }
        }

        public string PaletteName
        {
            get { return Palette == null ? null : Palette.NameWithBridgeToItem; }
        }

        public string PaletteDescription
        {
            get { return Palette == null ? null : Palette.Description; }
        }

        public int ColorCount
        {
            get { return Palette == null ? 0 : Palette.ColorCount; }
        }

        /// <summary>
        /// The palette's cover picture, read from its cover data (JPEG) the first time and kept on the palette.
        /// </summary>
        public ImageSource CoverImage
        {
            get
            {
                IPalette palette = Palette;
                if (palette == null)
                {
                    return null;
                }
                if ((object)palette.HorizontalCoverImage == null && palette.HasHorizontalCoverData)
                {
                    BitmapImage cover = new BitmapImage();
                    cover.BeginInit();
                    cover.CacheOption = BitmapCacheOption.OnLoad;
                    cover.StreamSource = new MemoryStream(palette.HorizontalCoverData);
                    cover.EndInit();
                    cover.Freeze();
                    palette.HorizontalCoverImage = cover;
                }
                object image = palette.HorizontalCoverImage;
                if (image == null)
                {
                    image = palette.SourceImage;
                }
                return image as ImageSource;
            }
        }

        public override bool IsUIVisible
        {
            get { return base.IsUIVisible && Palette != null && !Palette.AreColorsAtLeastPartiallyLoaded; }
            set { base.IsUIVisible = value; }
        }

        protected override void OnPaletteSelected(IPalette palette)
        {
            NotifyAllPublicPropertiesChanged();
        }

        protected override void OnModelContextChanged()
        {
            base.OnModelContextChanged();
            NotifyAllPublicPropertiesChanged();
        }

        private void OnPaletteColorsLoadStatusChanged(PaletteColorsLoadStatusChangedEventPayload e)
        {
            if (e.Palette != null && e.Palette == Palette)
            {
                _dispatcherWrapper.SafeDispatch(NotifyAllPublicPropertiesChanged);
            }
        }
    }
}
