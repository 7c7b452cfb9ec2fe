/*
 * Lists actions for palette color groups; NotSet is zero, the default.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public enum AffectedPaletteColorGroupActions
    {
        NotSet      = 0,
        Add,
        Replace,
        Delete,
        Deprecate
    }
}
