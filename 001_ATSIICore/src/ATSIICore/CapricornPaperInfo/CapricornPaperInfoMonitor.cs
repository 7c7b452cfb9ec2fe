/*
 * Reports whether Capricorn paper info is held. If it is missing and a connection exists, it
 * launches a paper measurement with the station button mode switched to PAPER for the duration of
 * the launch.
 */
using ATSIICore.Measurement.Capricorn;

namespace ATSIICore.CapricornPaperInfo
{
	
	
	
	/// <summary>
	/// Checks whether Capricorn paper info is available and otherwise launches a paper measurement.
	/// </summary>
	public class CapricornPaperInfoMonitor : IPaperInfoMonitor
	{

        private readonly ICapricornConnectionState _connectionState;
        private readonly ICapricornPaperInfoContainer paperInfoContainer;
		private readonly ICapricornMeasurementMode measurementMode;
	    private readonly IMeasureCapricornPaperInfoLauncher launcher;

        public CapricornPaperInfoMonitor(
            ICapricornConnectionState connectionState,
            ICapricornPaperInfoContainer paperInfoContainer, 
			ICapricornMeasurementMode measurementMode,
	        IMeasureCapricornPaperInfoLauncher launcher)
        {
	        _connectionState = connectionState;
	        this.paperInfoContainer = paperInfoContainer;
			this.measurementMode = measurementMode;
	        this.launcher = launcher;
        }

        protected CapricornPaperInfoMonitor()
        {
        }

	    public virtual bool CheckIfPaperInfoAvailable()
	    {
		    if (paperInfoContainer.IsCapricornPaperInfoAvailable())
		    {
			    return true;
		    }

		    // Without a connection, nothing is launched and the method returns false.
		    if (_connectionState.IsConnected())
		    {
			    EStationButtonMode currentStationButtonMode = measurementMode.StationButtonMode;

				try
				{
					// The launcher runs while the mode is PAPER. The finally block restores the
					// previous mode even if Launch throws.
					measurementMode.StationButtonMode = EStationButtonMode.PAPER;
					
					launcher.Launch();
				}
			    finally
			    {
				    measurementMode.StationButtonMode = currentStationButtonMode;
			    }
		    }
		    // Returns false even after a launch, since the info is not yet in the container.
		    // Callers must check again later.
		    return false;
	    }
    }
}
