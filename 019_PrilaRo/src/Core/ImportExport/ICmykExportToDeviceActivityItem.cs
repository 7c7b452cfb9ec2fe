/*
 * Declares a disposable activity item whose export starts through BeginExport.
 */
using WelroLio.Core;
using WelroLio.UI.Views;

namespace PrilaRo.Core.ImportExport
{
    public interface ICmykExportToDeviceActivityItem : IActivityItem, IDisposableBase
    {
        void BeginExport();
    }
}
