using WelroLio.UI.Views;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// View for activating EasyExport with a license key.
    /// </summary>
    public interface IEasyExportActivationView : IModelReferencingWindow
    {
    }
}
