/*
 * A named report that runs with a parent IWin32Window.
 */
using System.Windows.Forms;

namespace AlraLio.Utility.Reporting
{
    public interface IReport 
    {
        void Run(IWin32Window parent);
        string GetName();
    }
}
