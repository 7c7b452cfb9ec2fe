using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ImportExport.AppExport
{
    /// <summary>
    /// The workflows saved in "Workflows.xml" in the user data folder, read when first asked for.
    /// </summary>
    [InjectedSingleton]
    public class WorkflowListModel : IWorkflowListModel
    {
        public const string WorkflowsFileName = "Workflows.xml";

        private readonly IAppFileUtility _appFileUtility;
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;
        private List<Workflow> _workflows;

        public WorkflowListModel(IAppFileUtility appFileUtility, IDelegateHelper delegateHelper, ILogger logger)
        {
            _appFileUtility = appFileUtility;
            _delegateHelper = delegateHelper;
            _logger = logger;
        }

        public event Action WorkflowListChanged;
        public event Action WorkflowDataWritten;

        private string FilePath
        {
            get { return Path.Combine(_appFileUtility.GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, null, true), WorkflowsFileName); }
        }

        public IList<Workflow> Workflows
        {
            get { return LoadedWorkflows.ToList(); }
        }

        private List<Workflow> LoadedWorkflows
        {
            get { return _workflows ?? (_workflows = ReadWorkflows()); }
        }

        public void AddWorkflow(Workflow workflow)
        {
            LoadedWorkflows.Add(workflow);
            WriteWorkflows();
            _delegateHelper.Invoke(WorkflowListChanged);
        }

        public void RemoveWorkflow(Workflow workflow)
        {
            LoadedWorkflows.Remove(workflow);
            WriteWorkflows();
            _delegateHelper.Invoke(WorkflowListChanged);
        }

        public void SaveWorkflows()
        {
            WriteWorkflows();
        }

        private List<Workflow> ReadWorkflows()
        {
            List<Workflow> workflows = new List<Workflow>();
            if (!File.Exists(FilePath))
            {
                return workflows;
            }
            try
            {
                foreach (XElement workflowElement in XDocument.Load(FilePath).Root.Elements("Workflow"))
                {
                    Workflow workflow = new Workflow { Name = (string)workflowElement.Attribute("Name") };
                    foreach (XElement stepElement in workflowElement.Elements("Step"))
                    {
                        WorkflowStep step = new WorkflowStep
                        {
                            PluginUniqueId = (string)stepElement.Attribute("PluginUniqueId"),
                            ShouldIgnoreFailures = (bool?)stepElement.Attribute("ShouldIgnoreFailures") ?? false
                        };
                        foreach (XElement optionElement in stepElement.Elements("Option"))
                        {
                            step.Options.Add(new WorkflowStepOption { Key = (string)optionElement.Attribute("Key"), Value = (string)optionElement.Attribute("Value") });
                        }
                        workflow.Steps.Add(step);
                    }
                    workflows.Add(workflow);
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Could not read the workflows from [{0}]: {1}", FilePath, exc);
            }
            return workflows;
        }

        private void WriteWorkflows()
        {
            XElement root = new XElement("Workflows", LoadedWorkflows.Select(workflow => new XElement("Workflow",
                new XAttribute("Name", workflow.Name ?? string.Empty),
                workflow.Steps.Select(step => new XElement("Step",
                    new XAttribute("PluginUniqueId", step.PluginUniqueId ?? string.Empty),
                    new XAttribute("ShouldIgnoreFailures", step.ShouldIgnoreFailures),
                    step.Options.Select(option => new XElement("Option", new XAttribute("Key", option.Key ?? string.Empty), new XAttribute("Value", option.Value ?? string.Empty))))))));
            new XDocument(root).Save(FilePath);
            _delegateHelper.Invoke(WorkflowDataWritten);
        }
    }
}
