using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.ImportExport.AppExport
{
    /// <summary>
    /// A named list of export steps run one after the other on palettes.
    /// </summary>
    public class Workflow
    {
        private readonly List<WorkflowStep> _steps = new List<WorkflowStep>();

        public string Name { get; set; }
        public IList<WorkflowStep> Steps { get { return _steps; } }
        public bool HasSteps { get { return _steps.Count > 0; } }
    }

    /// <summary>
    /// One export by an application export plugin, with the plugin's options.
    /// </summary>
    public class WorkflowStep
    {
        /// <summary>The option naming the lighting (colour spec) whose colour values the step exports.</summary>
        public const string LightingSpecNameOptionKey = "LightingSpecName";

        private readonly List<WorkflowStepOption> _options = new List<WorkflowStepOption>();

        public string PluginUniqueId { get; set; }
        /// <summary>Whether the workflow goes on when this step fails.</summary>
        public bool ShouldIgnoreFailures { get; set; }
        public IList<WorkflowStepOption> Options { get { return _options; } }

        /// <summary>The option with the key, or null.</summary>
        public WorkflowStepOption GetOptionByKey(string key)
        {
            return _options.FirstOrDefault(option => option.Key == key);
        }
    }

    /// <summary>
    /// A key and value a workflow step passes to its plugin.
    /// </summary>
    public class WorkflowStepOption
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public WorkflowStepOption Clone()
        {
            return new WorkflowStepOption { Key = Key, Value = Value };
        }
    }

    /// <summary>
    /// The saved workflows; raises WorkflowListChanged when one is added or removed and
    /// WorkflowDataWritten when they are saved.
    /// </summary>
    public interface IWorkflowListModel
    {
        IList<Workflow> Workflows { get; }
        event Action WorkflowListChanged;
        event Action WorkflowDataWritten;
        void AddWorkflow(Workflow workflow);
        void RemoveWorkflow(Workflow workflow);
        /// <summary>Writes the workflows (after a workflow or its steps were changed).</summary>
        void SaveWorkflows();
    }

    /// <summary>
    /// Runs a workflow on palettes in the background (WorkflowRunStatusChangedEventPayload marks
    /// start and end).
    /// </summary>
    public interface IWorkflowRunner
    {
        void BeginWorkflow(Workflow workflow, IPalette[] palettes);
    }

    /// <summary>
    /// Turns a workflow step's lighting option into a colour spec.
    /// </summary>
    public interface IWorkflowColorSpecResolver
    {
        IColorSpec ResolveColorSpec(IPalette palette, string colorSpecName);
        /// <summary>The spec standing for "as appropriate for each palette".</summary>
        IColorSpec GetSpecialColorSpec();
    }
}
