using System;
using System.Threading;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// Checks the age of the profile of the display the main window is on (the primary context's
    /// display) when started and then every hour. The profile is out of date when it is older than
    /// the maximum age; a display without a profile is not.
    /// </summary>
    [InjectedSingleton]
    public class DisplayProfileAgeWatcher : IDisplayProfileAgeWatcher
    {
        private static readonly TimeSpan CheckInterval = TimeSpan.FromHours(1);

        private readonly IDisplayProfileAgeChecker _displayProfileAgeChecker;
        private readonly IModelContextListModel _modelContextListModel;
        private readonly IDelegateHelper _delegateHelper;
        private Timer _checkTimer;
        private int _maximumAgeInDays;

        public event Action IsProfileOutOfDateChanged;

        public DisplayProfileAgeWatcher(IDisplayProfileAgeChecker displayProfileAgeChecker, IModelContextListModel modelContextListModel, IDelegateHelper delegateHelper)
        {
            _displayProfileAgeChecker = displayProfileAgeChecker;
            _modelContextListModel = modelContextListModel;
            _delegateHelper = delegateHelper;
        }

        public int AgeInDays { get; private set; }
        public bool IsProfileOutOfDate { get; private set; }
        public int ProfileIndexChecked { get; private set; }

        public void StartWatchingDisplayProfile(int maximumAgeInDays)
        {
            _maximumAgeInDays = maximumAgeInDays;
            if (_checkTimer == null)
            {
                _checkTimer = new Timer(state => CheckProfileAge(), null, TimeSpan.Zero, CheckInterval);
            }
        }

        private void CheckProfileAge()
        {
            int displayIndex = _modelContextListModel.PrimaryContext.DisplayIndexProvider.CurrentDisplayIndex;
            ProfileAgeInfo profileAgeInfo = _displayProfileAgeChecker.GetProfileAgeInfo(displayIndex, true);
            bool isProfileOutOfDate = !string.IsNullOrEmpty(profileAgeInfo.ProfileName) && profileAgeInfo.AgeInDays > _maximumAgeInDays;

            AgeInDays = profileAgeInfo.AgeInDays;
            ProfileIndexChecked = displayIndex;
            if (isProfileOutOfDate != IsProfileOutOfDate)
            {
                IsProfileOutOfDate = isProfileOutOfDate;
                _delegateHelper.Invoke(IsProfileOutOfDateChanged);
            }
        }
    }
}
