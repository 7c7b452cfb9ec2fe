using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;
using WelroLio.Core.Models;

namespace WelroLio.Core.Events
{
    /// <summary>
    /// The context's colour edit grid was switched on or off.
    /// </summary>
    public class EditGridEnabledChangedEventPayload : InContextEventPayloadBase
    {
        public EditGridEnabledChangedEventPayload(IModelContext modelContext, bool isEnabled) : base(modelContext)
        {
            IsEnabled = isEnabled;
        }

        public bool IsEnabled { get; private set; }
    }

    /// <summary>
    /// Asks for colours to be added to a palette of the context.
    /// </summary>
    public class AddColorsRequestedEventPayload : InContextEventPayloadBase
    {
        public AddColorsRequestedEventPayload(IModelContext modelContext, IPalette palette, IList<IColor> colors) : base(modelContext)
        {
            Palette = palette;
            Colors = colors;
        }

        public IPalette Palette { get; private set; }
        public IList<IColor> Colors { get; private set; }
    }

    /// <summary>
    /// Asks for a palette to be made from files (images) dropped or chosen.
    /// </summary>
    public class CreatePaletteFromDroppedFilesRequestedEventPayload : InContextEventPayloadBase
    {
        public CreatePaletteFromDroppedFilesRequestedEventPayload(IModelContext modelContext, string[] files) : base(modelContext)
        {
            Files = files;
        }

        public string[] Files { get; private set; }
    }

    /// <summary>
    /// A device asked for its display (the device wizard) to be shown.
    /// </summary>
    public class DeviceDisplayRequestedEventPayload
    {
        public DeviceDisplayRequestedEventPayload(IDevice device)
        {
            Device = device;
        }

        public IDevice Device { get; private set; }
    }
}
