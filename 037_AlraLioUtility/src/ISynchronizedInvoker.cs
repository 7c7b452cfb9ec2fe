/*
 * Runs a MethodInvoker on the thread that created an ISynchronizeInvoke object, directly or
 * through a Begin call.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AlraLio.Utility
{
    public interface ISynchronizedInvoker
    {
        void ExecuteOnCreateThread(ISynchronizeInvoke obj, MethodInvoker del);
        void BeginExecuteOnCreateThread(ISynchronizeInvoke obj, MethodInvoker del);
    }
}
