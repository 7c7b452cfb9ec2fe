/*
 * Keeps one progress view in step with the Zenvira Live update status model and hides the view on
 * request. The constructor subscribes to status changes and to hide-progress and modal-dialog
 * events. Each status change re-raises every public property, re-evaluates the close command and
 * sets whether the view may be hidden. Every hide path goes through HideView, which runs on the
 * dispatcher.
 */
using System;
using System.Windows.Input;
using PrilaRo.Core.ZenviraLive;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.ZenviraLive
{
    [InjectedSingleton]
    public class ZenviraLiveProgressViewModel : HidableViewReferencingModel<IZenviraLiveProgressView>, IZenviraLiveProgressViewModel
    {
        private readonly IEventAggregatorWrapper                _eventAggregator;
        private readonly ICommandHandler                        _commandHandler;
        private readonly IZenviraLiveUpdateStatusModel _updateStatusModel;

        private ICommand _closeCommand;

        public ZenviraLiveProgressViewModel(IZenviraLiveProgressView view, IDelegateHelper delegateHelper, IAppDialogShower appDialogShower, IDispatcherWrapper dispatcherWrapper, IEventAggregatorWrapper eventAggregator, ICommandHandler commandHandler, IZenviraLiveUpdateStatusModel updateStatusModel) : base(view, delegateHelper, appDialogShower, dispatcherWrapper, eventAggregator)
        {
            _eventAggregator   = eventAggregator;
            _commandHandler    = commandHandler;
            _updateStatusModel = updateStatusModel;

            // Listeners are attached at construction, so status changes reach this model even
            // before the view is first shown.
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            _updateStatusModel.StatusChanged   += OnStatusChanged;
            _eventAggregator.Subscribe<HideProgressEventPayload>(OnHideProgress);
            _eventAggregator.Subscribe<ShowingModalDialogEventPayload>(OnShowingModalDialog);
        }

        /// <summary>
        /// All display properties read straight from the status model, so one change event
        /// refreshes every binding; IsHideAllowed follows the same flag that enables CloseCommand.
        /// </summary>
        private void OnStatusChanged()
        {
            NotifyAllPublicPropertiesChanged();
            _commandHandler.RaiseCanExecuteChanged(CloseCommand);
            View.IsHideAllowed = _updateStatusModel.CanCloseProgressView;
        }

        private void OnHideProgress(HideProgressEventPayload e)
        {
            HideView();
        }

        /// <summary>
        /// The progress view is hidden before a modal dialog appears.
        /// </summary>
        private void OnShowingModalDialog(ShowingModalDialogEventPayload e)
        {
            HideView();
        }

        /// <summary>
        /// Pass-through reads with no caching; their values change only when the status model
        /// changes and raises StatusChanged.
        /// </summary>
        public string Instructions           => _updateStatusModel.Instructions;
        public string StatusMessage            => _updateStatusModel.StatusMessage;
        public double ProgressPercentage     => _updateStatusModel.ProgressPercentage;
        public bool   IsProgressIndeterminate => _updateStatusModel.IsProgressIndeterminate;

        // CloseCommand
        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = _commandHandler.CreateCommand(Close, CanClose));

        private bool CanClose(object arg)
        {
            return _updateStatusModel.CanCloseProgressView;
        }

        private void Close(object arg)
        {
            HideView();
        }

        /// <summary>
        /// Marshals to the UI thread through the dispatcher wrapper; the visibility check makes a
        /// repeated hide do nothing, so ProgressHiddenEventPayload is published only when the view
        /// was actually showing.
        /// </summary>
        private void HideView()
        {
            _dispatcherWrapper.SafeDispatch(() =>
                                            {
                                                if (View.IsVisible)
                                                {
                                                    View.Hide();
                                                    _eventAggregator.Publish(new ProgressHiddenEventPayload());
                                                }
                                            });
        }
    }
}
