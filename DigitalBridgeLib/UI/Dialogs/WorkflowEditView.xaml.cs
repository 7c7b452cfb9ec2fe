namespace WelroLio.UI.Views
{
    /// <summary>
    /// The workflow manager window.
    /// </summary>
    public partial class WorkflowEditView : IWorkflowEditView
    {
        public WorkflowEditView()
        {
            InitializeComponent();
        }
    }
}
