/*
 * Declares a background worker that Configure sets up with a mobile calibration session and a
 * device. It reports a measured color list through MeasurementComplete, or raises
 * MeasurementFailed with no data.
 */
using System;
using System.Collections.Generic;
using WelroLio.Core;
using MobileCommunications;
using WelroLio.Core.TaskProcessing;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;

namespace PrilaRo.Core.Mobile
{
    public interface IMobileDisplayMeasurementWorker : IBackgroundWorkerBase
    {
        event Action<IList<IColor>>     MeasurementComplete;
        event Action                    MeasurementFailed;

        void                            Configure( 
            IMobileZenviraDisplayCalibrationSession mobileCalibrationSession,
            IDevice device );
    }
}
