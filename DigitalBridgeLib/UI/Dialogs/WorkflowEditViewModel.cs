using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.ImportExport.AppExport;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace WelroLio.UI.Views
{
    /// <summary>
    /// The window of the workflow manager.
    /// </summary>
    public interface IWorkflowEditView : IModelReferencingWindow
    {
    }

    /// <summary>
    /// The workflow manager: adds, renames and removes workflows, and adds and removes their steps
    /// (one application export plug-in each, with the plug-in's default options). Workflows added
    /// or removed are saved at once, renames and steps when the manager is closed.
    /// </summary>
    public class WorkflowEditViewModel : ViewReferencingModel<IWorkflowEditView>, IWorkflowEditViewModel
    {
        private readonly IWorkflowListModel _workflowListModel;
        private readonly IAppExportPluginProvider _appExportPluginProvider;
        private readonly ICommandHandler _commandHandler;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private Workflow _selectedWorkflow;
        private WorkflowStep _selectedStep;
        private ICommand _addWorkflowCommand;
        private ICommand _removeWorkflowCommand;
        private ICommand _addStepCommand;
        private ICommand _removeStepCommand;
        private ICommand _closeCommand;

        public WorkflowEditViewModel(IWorkflowEditView view, IWorkflowListModel workflowListModel, IAppExportPluginProvider appExportPluginProvider,
            ICommandHandler commandHandler, IEventAggregatorWrapper eventAggregator)
            : base(view)
        {
            _workflowListModel = workflowListModel;
            _appExportPluginProvider = appExportPluginProvider;
            _commandHandler = commandHandler;
            _eventAggregator = eventAggregator;
            Workflows = new ObservableCollection<Workflow>(_workflowListModel.Workflows.OrderBy(workflow => workflow.Name));
            Plugins = _appExportPluginProvider.VisibleAppExportPlugins;
            Steps = new ObservableCollection<WorkflowStep>();
        }

        public ObservableCollection<Workflow> Workflows { get; private set; }

        public Workflow SelectedWorkflow
        {
            get { return _selectedWorkflow; }
            set
            {
                _selectedWorkflow = value;
                Steps.Clear();
                if (value != null)
                {
                    foreach (WorkflowStep step in value.Steps)
                    {
                        Steps.Add(step);
                    }
                }
                NotifyPropertyChanged("SelectedWorkflow");
                NotifyPropertyChanged("WorkflowName");
                RaiseCanExecuteChanged();
            }
        }

        /// <summary>The selected workflow's name; a change renames it.</summary>
        public string WorkflowName
        {
            get { return _selectedWorkflow == null ? null : _selectedWorkflow.Name; }
            set
            {
                if (_selectedWorkflow == null)
                {
                    return;
                }
                _selectedWorkflow.Name = value;
                _eventAggregator.Publish(new WorkflowRenamedEventPayload());
            }
        }

        /// <summary>The steps of the selected workflow.</summary>
        public ObservableCollection<WorkflowStep> Steps { get; private set; }

        public WorkflowStep SelectedStep
        {
            get { return _selectedStep; }
            set
            {
                _selectedStep = value;
                RaiseCanExecuteChanged();
            }
        }

        /// <summary>The plug-ins a step can export with.</summary>
        public IList<IAppExportPlugin> Plugins { get; private set; }

        public IAppExportPlugin SelectedPlugin { get; set; }

        public ICommand AddWorkflowCommand
        {
            get { return _addWorkflowCommand ?? (_addWorkflowCommand = _commandHandler.CreateCommand(AddWorkflow)); }
        }

        public ICommand RemoveWorkflowCommand
        {
            get { return _removeWorkflowCommand ?? (_removeWorkflowCommand = _commandHandler.CreateCommand(RemoveWorkflow, arg => _selectedWorkflow != null)); }
        }

        public ICommand AddStepCommand
        {
            get { return _addStepCommand ?? (_addStepCommand = _commandHandler.CreateCommand(AddStep, arg => _selectedWorkflow != null)); }
        }

        public ICommand RemoveStepCommand
        {
            get { return _removeStepCommand ?? (_removeStepCommand = _commandHandler.CreateCommand(RemoveStep, arg => _selectedStep != null)); }
        }

        public ICommand CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = _commandHandler.CreateCommand(Close)); }
        }

        private void RaiseCanExecuteChanged()
        {
            _commandHandler.RaiseCanExecuteChanged(RemoveWorkflowCommand);
            _commandHandler.RaiseCanExecuteChanged(AddStepCommand);
            _commandHandler.RaiseCanExecuteChanged(RemoveStepCommand);
        }

        private void AddWorkflow(object arg)
        {
            Workflow workflow = new Workflow { Name = string.Format("Workflow {0}", Workflows.Count + 1) };
            _workflowListModel.AddWorkflow(workflow);
            Workflows.Add(workflow);
            SelectedWorkflow = workflow;
        }

        private void RemoveWorkflow(object arg)
        {
            _workflowListModel.RemoveWorkflow(_selectedWorkflow);
            Workflows.Remove(_selectedWorkflow);
            SelectedWorkflow = null;
        }

        private void AddStep(object arg)
        {
            IAppExportPlugin plugin = SelectedPlugin ?? Plugins.FirstOrDefault();
            if (plugin == null)
            {
                return;
            }
            WorkflowStep step = new WorkflowStep { PluginUniqueId = plugin.UniqueId };
            if (plugin.SupportsWorkflowStepOptions)
            {
                foreach (WorkflowStepOption option in plugin.DefaultWorkflowStepOptions)
                {
                    step.Options.Add(option.Clone());
                }
            }
            _selectedWorkflow.Steps.Add(step);
            Steps.Add(step);
        }

        private void RemoveStep(object arg)
        {
            _selectedWorkflow.Steps.Remove(_selectedStep);
            Steps.Remove(_selectedStep);
            SelectedStep = null;
        }

        private void Close(object arg)
        {
            _workflowListModel.SaveWorkflows();
            View.DialogResult = true;
        }
    }
}
