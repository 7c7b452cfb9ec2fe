using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport.AppExport;
using WelroLio.UI.Core;
using Res = WelroLio.Properties.Resources;

namespace WelroLio.UI.Views
{
    /// <summary>
    /// Asks, workflow by workflow (those with steps, by name), whether to run it on the palettes an
    /// update added or changed; the chosen ones run one after the other as one workflow. Nothing is
    /// asked when the application level allows no workflows or there are no palettes.
    /// </summary>
    [InjectedSingleton]
    public class WorkflowAutoRunLauncher : IWorkflowAutoRunLauncher
    {
        private readonly IAppLevelModel _appLevelModel;
        private readonly IWorkflowListModel _workflowListModel;
        private readonly IWorkflowRunner _workflowRunner;
        private readonly IAppDialogShower _appDialogShower;
        private readonly IDispatcherWrapper _dispatcherWrapper;

        public WorkflowAutoRunLauncher(IAppLevelModel appLevelModel, IWorkflowListModel workflowListModel, IWorkflowRunner workflowRunner,
            IAppDialogShower appDialogShower, IDispatcherWrapper dispatcherWrapper)
        {
            _appLevelModel = appLevelModel;
            _workflowListModel = workflowListModel;
            _workflowRunner = workflowRunner;
            _appDialogShower = appDialogShower;
            _dispatcherWrapper = dispatcherWrapper;
        }

        public void ShowWorkflowAutoRunPrompt(IList<IPalette> newPalettes, IList<IPalette> updatedPalettes)
        {
            IPalette[] palettes = newPalettes.Concat(updatedPalettes).Distinct().ToArray();
            if (!_appLevelModel.AreWorkflowsAllowed || palettes.Length == 0)
            {
                return;
            }
            _dispatcherWrapper.SafeDispatch(() =>
            {
                Workflow workflowToRun = new Workflow();
                foreach (Workflow workflow in _workflowListModel.Workflows.Where(workflow => workflow.HasSteps).OrderBy(workflow => workflow.Name))
                {
                    if (_appDialogShower.ShowPromptDialog(Res.WorkflowAutoRunLauncher_PromptTitle, string.Format(Res.WorkflowAutoRunLauncher_PromptText, workflow.Name, palettes.Length),
                        Res.WorkflowAutoRunLauncher_Run, Res.WorkflowAutoRunLauncher_Skip, true) == true)
                    {
                        workflowToRun.Name = workflowToRun.Name == null ? workflow.Name : workflowToRun.Name + ", " + workflow.Name;
                        foreach (WorkflowStep step in workflow.Steps)
                        {
                            workflowToRun.Steps.Add(step);
                        }
                    }
                }
                if (workflowToRun.HasSteps)
                {
                    _workflowRunner.BeginWorkflow(workflowToRun, palettes);
                }
            });
        }
    }
}
