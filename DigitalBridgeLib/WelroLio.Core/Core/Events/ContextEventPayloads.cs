using WelroLio.Core.Bridging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Models;

namespace WelroLio.Core.Events
{
    /// <summary>
    /// Base of the events about one model context.
    /// </summary>
    public abstract class InContextEventPayloadBase
    {
        protected InContextEventPayloadBase(IModelContext modelContext)
        {
            ModelContext = modelContext;
        }

        public IModelContext ModelContext { get; private set; }
    }

    public class FilterAppliedInContextEventPayload : InContextEventPayloadBase
    {
        public FilterAppliedInContextEventPayload(IModelContext modelContext) : base(modelContext)
        {
        }
    }

    public class FilterResetInContextEventPayload : InContextEventPayloadBase
    {
        public FilterResetInContextEventPayload(IModelContext modelContext) : base(modelContext)
        {
        }
    }

    /// <summary>
    /// Asks the context's filter model to clear its filter.
    /// </summary>
    public class ResetFilterInContextEventPayload : InContextEventPayloadBase
    {
        public ResetFilterInContextEventPayload(IModelContext modelContext) : base(modelContext)
        {
        }
    }

    public class PaletteSelectionChangedInContextEventPayload : InContextEventPayloadBase
    {
        public PaletteSelectionChangedInContextEventPayload(IModelContext modelContext) : base(modelContext)
        {
        }
    }

    public class BridgeItemSelectionChangedInContextEventPayload : InContextEventPayloadBase
    {
        public BridgeItemSelectionChangedInContextEventPayload(IModelContext modelContext) : base(modelContext)
        {
        }
    }

    public class LightingSelectionChangedInContextEventPayload : InContextEventPayloadBase
    {
        public LightingSelectionChangedInContextEventPayload(IModelContext modelContext, IColorSpec selectedLightingSpec) : base(modelContext)
        {
            SelectedLightingSpec = selectedLightingSpec;
        }

        public IColorSpec SelectedLightingSpec { get; private set; }
    }

    public class DeltaEToleranceSelectionChangedInContextEventPayload : InContextEventPayloadBase
    {
        public DeltaEToleranceSelectionChangedInContextEventPayload(IModelContext modelContext, IDeltaETolerance selectedDeltaETolerance) : base(modelContext)
        {
            SelectedDeltaETolerance = selectedDeltaETolerance;
        }

        public IDeltaETolerance SelectedDeltaETolerance { get; private set; }
    }

    /// <summary>
    /// Asks for the palette's bridge to be saved; IsUserInitiated is false for saves the app starts itself.
    /// </summary>
    public class PaletteSaveBridgeRequestedInContextEventPayload : InContextEventPayloadBase
    {
        public PaletteSaveBridgeRequestedInContextEventPayload(IPalette palette, IModelContext modelContext, bool isUserInitiated) : base(modelContext)
        {
            Palette = palette;
            IsUserInitiated = isUserInitiated;
        }

        public IPalette Palette { get; private set; }
        public bool IsUserInitiated { get; private set; }
    }

    /// <summary>
    /// Asks for a palette to be bridged again under the conditions it had.
    /// </summary>
    public class RebridgePaletteRequestedEventPayload
    {
        public RebridgePaletteRequestedEventPayload(IPalette palette, BridgeConditionsSet bridgeConditions, DisplayGamutConditionsSet displayGamutConditions)
        {
            Palette = palette;
            BridgeConditions = bridgeConditions;
            DisplayGamutConditions = displayGamutConditions;
        }

        public IPalette Palette { get; private set; }
        public BridgeConditionsSet BridgeConditions { get; private set; }
        public DisplayGamutConditionsSet DisplayGamutConditions { get; private set; }
    }
}
