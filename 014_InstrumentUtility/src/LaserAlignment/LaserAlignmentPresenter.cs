using System.Text;
using AlraLio.UI;
using AlraLio.Localization;

namespace InstrumentUtility.LaserAlignment
{
    /// <summary>
    /// Presenter being used during the Laser Alignment procedure on the
    /// instrument utilities tab.
    /// </summary>
    public class LaserAlignmentPresenter
    {
        /// <summary>
        /// The Laser Alignment model to be used with this presenter.
        /// </summary>
        private readonly ILaserAlignmentModel model;

        /// <summary>
        /// Laser Alignment view to be used with this presenter.
        /// </summary>
        private readonly ILaserAlignmentView view;

        private readonly IShower shower;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="model">laser alignment model to be used 
        /// with this presenter.</param>
        /// <param name="view">lase alignment view to be used 
        /// with this presenter.</param>
        public LaserAlignmentPresenter(ILaserAlignmentModel model, ILaserAlignmentView view, IShower shower)
        {
            this.model = model;
            this.view = view;
            this.shower = shower;

            // The model is initialized and the first step shown before listeners are attached, so
            // events raised during setup never reach this presenter's handlers.
            InitView();
            AttachListeners();
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        private void InitView()
        {
            model.InitializeProcedure();
            UpdateViewWithCurrentStep();
        }

        /// <summary>
        /// Update view with the current step.
        /// </summary>
        private void UpdateViewWithCurrentStep()
        {
            // Each step sets all four button flags itself, so flags from the previous step never
            // carry over. A step not listed here leaves the buttons as they were.
            switch (model.CurrentStep)
            {
                case ELaserAlignmentStep.AdjustPaperStops:
                    view.ShowAdjustPaperStopsStep();
                    // This is the only step with Previous disabled.
                    view.EnablePrevious = false;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.PlaceSheet:
                    view.ShowPlaceSheetStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.HeadOnFirstPatch:
                    view.ShowPlaceHeadOnFirstPatchStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.PlaceMagnets:
                    view.ShowPlaceMagnetsStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.HeadOnLastPatch:
                    view.ShowPlaceHeadOnLastPatchStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.RepositionHeadOnFirstPatch:
                    view.ShowRepositionHeadOnFirstPatchStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.VerifyLaserAlignment:
                    view.ShowVerifyLaserAlignmentStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    // Both Next and Exit are offered here, so the procedure can end at this step
                    // or go on to the adjustment steps.
                    view.ExitActionVisible = true;    
                    break;
                case ELaserAlignmentStep.RemoveAllenWrench:
                    view.ShowRemoveAllenWrenchStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.DescribeAdjustmentPoints:
                    view.ShowDescribeAdjustmentPointsStep();
                    view.EnablePrevious = true;
                    view.EnableNext = true;
                    view.NextActionVisible = true;
                    view.ExitActionVisible = false;
                    break;
                case ELaserAlignmentStep.LaserAdjustmentScenarios:
                    view.ShowLaserAdjustmentScenarios();
                    view.EnablePrevious = true;
                    // The last step hides Next and shows Exit, so Exit is the only way forward.
                    // The instructions are refreshed for whatever scenario the view already has
                    // selected.
                    view.EnableNext = false;
                    view.NextActionVisible = false;
                    view.ExitActionVisible = true;
                    UpdateViewLaserAdjustmentScenarios();
                    break;
            }

            // Runs after the flags are set so the layout reflects the new visibility of Next and
            // Exit.
            view.UpdateControlButtonLayout();
        }

        /// <summary>
        /// Update view with the current selection for the laser adjustment scenario.
        /// </summary>
        private void UpdateViewLaserAdjustmentScenarios()
        {
            // A selection that matches none of these cases shows no scenario instructions.
            switch (view.SelectedLaserAdjustmentScenario)
            {
                case ELaserAlignmentScenario.LaserAbove:
                    view.ShowLaserAboveScenarioInstructions();
                    break;
                case ELaserAlignmentScenario.LaserBelow:
                    view.ShowLaserBelowScenarioInstructions();
                    break;
                case ELaserAlignmentScenario.BeginningAbove:
                    view.ShowLaserBeginningAboveScenarioInstructions();
                    break;
                case ELaserAlignmentScenario.BeginningBelow:
                    view.ShowLaserBeginningBelowScenarioInstructions();
                    break;
                case ELaserAlignmentScenario.EndingAbove:
                    view.ShowLaserEndingAboveScenarioInstructions();
                    break;
                case ELaserAlignmentScenario.EndingBelow:
                    view.ShowLaserEndingBelowScenarioInstructions();
                    break;
            }               
        }

        /// <summary>
        /// Attach listeners for our view events.
        /// </summary>
        private void AttachListeners()
        {
            //Add a listener for the turn laser on failed event.
            model.TurnOnLaserFailedEvent += OnTurnOnLaserFailedEvent;
            
            //Add a listener for the turn laser off failed event.
            model.TurnOffLaserFailedEvent += OnTurnOffLaserFailedEvent;
            
            //Add a listener for the view's Next button pressed event.
            view.DoNextEvent += OnNextEvent;
            
            //Add a listene for the view's Previous button pressed event.
            view.DoPreviousEvent += OnPreviousEvent;
            
            //Add a listener for the view's exit procedure event.
            view.ExitProcedureEvent += OnExitProcedureEvent;
            
            //Listener events for the below events from the "Laser Adjustments" step.
            view.LaserScenarioAboveEvent += OnLaserScenarioAboveEvent;
            view.LaserScenarioBelowEvent += OnLaserScenarioBelowEvent;
            view.LaserScenarioBeginningAboveEvent += OnLaserScenarioBeginningAboveEvent;
            view.LaserScenarioBeginningBelowEvent += OnLaserScenarioBeginningBelowEvent;
            view.LaserScenarioEndingAboveEvent += OnLaserScenarioEndingAboveEvent;
            view.LaserScenarioEndingBelowEvent += OnLaserScenarioEndingBelowEvent;
        }

        /// <summary>
        /// This event is fired when a user selects the the "Laser #2 is ending below lamp" radioButton on 
        /// the Laser Adustments page.
        /// </summary>
        private void OnLaserScenarioEndingBelowEvent()
        {
            // The selection is stored on the view first, because
            // UpdateViewLaserAdjustmentScenarios reads it back from the view.
            view.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.EndingBelow;
            UpdateViewLaserAdjustmentScenarios();
        }

        /// <summary>
        /// This event is fired when a user selects the the "Laser #2 is ending above lamp" radioButton on 
        /// the Laser Adustments page.
        /// </summary>
        private void OnLaserScenarioEndingAboveEvent()
        {
            view.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.EndingAbove;
            UpdateViewLaserAdjustmentScenarios();
        }

        /// <summary>
        /// This event is fired when a user selects the the "Laser #2 is beginning below lamp" radioButton on 
        /// the Laser Adustments page.
        /// </summary>
        private void OnLaserScenarioBeginningBelowEvent()
        {
            view.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.BeginningBelow;
            UpdateViewLaserAdjustmentScenarios();
        }

        /// <summary>
        /// This event is fired when a user selects the the "Laser #2 is beginning above lamp" radioButton on 
        /// the Laser Adustments page.
        /// </summary>
        private void OnLaserScenarioBeginningAboveEvent()
        {
            view.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.BeginningAbove;
            UpdateViewLaserAdjustmentScenarios();
        }

        /// <summary>
        /// This event is fired when a user selects the "laser 2 is below lamp"
        /// radioButton on the Laser Adjustments page.
        /// </summary>
        private void OnLaserScenarioBelowEvent()
        {
            view.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.LaserBelow;
            UpdateViewLaserAdjustmentScenarios();
        }

        /// <summary>
        /// This event is fired when a user selects the "laser 2 is above lamp"
        /// radioButton on the Laser Adjustments page.
        /// </summary>
        private void OnLaserScenarioAboveEvent()
        {
            view.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.LaserAbove;
            UpdateViewLaserAdjustmentScenarios();
        }

        /// <summary>
        /// Fired when the presenter receives the TurnOffLaserFailedEvent event
        /// from the model.
        /// </summary>
        private void OnTurnOffLaserFailedEvent()
        {
            shower.ShowError("There was a problem turning off the laser.  Most likely you have lost your connection to the device.  Please verify your connection and reconnect if necessary before initiating additional maintenance procedures.");
        }

        /// <summary>
        /// Fired when the presenter receives the TurnOnLaserFailedEvent event
        /// from the model.
        /// </summary>
        private void OnTurnOnLaserFailedEvent()
        {
            shower.ShowError("There was a problem turning on the laser.  Most likely you have lost your connection to the device.  If you cannot manually turn on the laser by pressing the small button on the read head, you will be unable to complete this procedure.");          
        }

        /// <summary>
        /// Detach listeners so no more events are fired.
        /// </summary>
        private void DetachListeners()
        {
            // Must remove every handler added in AttachListeners. A handler left attached would
            // still run after the procedure has closed.
            model.TurnOnLaserFailedEvent -= OnTurnOnLaserFailedEvent;
            model.TurnOffLaserFailedEvent -= OnTurnOffLaserFailedEvent;
            view.DoNextEvent -= OnNextEvent;
            view.DoPreviousEvent -= OnPreviousEvent;
            view.ExitProcedureEvent -= OnExitProcedureEvent;
            view.LaserScenarioAboveEvent -= OnLaserScenarioAboveEvent;
            view.LaserScenarioBelowEvent -= OnLaserScenarioBelowEvent;
            view.LaserScenarioBeginningAboveEvent -= OnLaserScenarioBeginningAboveEvent;
            view.LaserScenarioBeginningBelowEvent -= OnLaserScenarioBeginningBelowEvent;
            view.LaserScenarioEndingAboveEvent -= OnLaserScenarioEndingAboveEvent;
            view.LaserScenarioEndingBelowEvent -= OnLaserScenarioEndingBelowEvent;
        }

        #region View Events

        private void OnNextEvent()
        {
            // The view is always redrawn from model.CurrentStep, not from the button that was
            // pressed.
            model.IncrementStep();
            UpdateViewWithCurrentStep();
        }

        private void OnPreviousEvent()
        {
            model.DecrementStep();
            UpdateViewWithCurrentStep();
        }

        private void OnExitProcedureEvent()
        {
            // Listeners come off first so no Next, Previous or laser failure events reach this
            // presenter while it shuts down. A TurnOffLaserFailedEvent raised by TurnOffLaser
            // below is therefore not shown; only an exception reports a problem.
            DetachListeners();

            try
            {
                // Any exception while turning off the laser is reported, but the procedure still
                // closes.
                model.TurnOffLaser();
            }
            catch
            {
                shower.ShowError(ResourceBundleInstrumentUtility.GetResourceBundle().
                    GetString("There was a problem communicating with the device while exiting this procedure.  Please verify your connection and reconnect if necessary before initiating additional maintenance procedures."));
            }

            view.CloseLaserAlignmentProcedure();
        }

        #endregion
    }
}
