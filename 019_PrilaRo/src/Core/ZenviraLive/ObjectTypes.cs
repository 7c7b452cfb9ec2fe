/*
 * NotSet is -1, BrandOwner is 0 and the rest count up, so Palette is 4.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public enum ObjectTypes
    {
        NotSet = -1,
        BrandOwner = 0,
        ColorSpecification,
        DependentStandardCondition,
        Finish,
        Palette,
        PaletteCondition,
        PrintingCondition,
        Substrate,
        User,
        Workflow,
        WorkingStandard
    }
}
