/*
 * Code-behind for the progress dialog that switches on the wait control's animation once the
 * window has loaded.
 */
using System.Windows;

namespace PrilaRo.Views.ZenviraLive
{
    public partial class ZenviraLiveProgressDialog : IZenviraLiveProgressView
    {
        public ZenviraLiveProgressDialog()
        {
            InitializeComponent();
            Loaded += (c, d) => { WaitControl.IsAnimationActive = true; };
        }
    }
}
