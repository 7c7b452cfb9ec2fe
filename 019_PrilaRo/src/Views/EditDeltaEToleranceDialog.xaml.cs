/*
 * Dialog window for editing a Delta E tolerance. Each text change in the name box is copied into
 * ToleranceName, and ToleranceNameEdited is then raised through the delegate helper.
 */
using System;
using System.Windows.Controls;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class EditDeltaEToleranceDialog : ModelReferencingWindowBase, IEditDeltaEToleranceView
    {
        private readonly IDelegateHelper _delegateHelper;

        public EditDeltaEToleranceDialog()
        {
            InitializeComponent();
            _delegateHelper = InjectionContainerHolder.GetInstance<IDelegateHelper>();
        }

         /// <summary>
        /// Triggered by screen typing, not model edit.
        /// </summary>
        public event Action ToleranceNameEdited;

        public string ToleranceName { get; private set; }

        private void _name_TextChanged(object sender, TextChangedEventArgs e)
        {
            // ToleranceName is set before the event fires, so handlers read the new text.
            ToleranceName = _name.Text;
            _delegateHelper.Invoke(ToleranceNameEdited);
        }
    }
}
