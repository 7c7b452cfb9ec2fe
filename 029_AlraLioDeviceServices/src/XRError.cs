using System;

namespace AlraLio.DeviceServices
{
    /// <summary>
    /// The values are matched by number with native codes, so order matters: each unnumbered entry
    /// is the previous one plus one.
    /// </summary>
    [Serializable]
    public enum XRError
    {
        /// <summary>
        /// The only negative value, kept far from the run of native codes that begins at zero.
        /// </summary>
        CommandTimedOut = -1024,

        /*!
         @const  XRErrorNone
         There was no error
         */
        NoError                      = 0,

        /*!
         @const  XRErrorDeviceNotConnected
         Device is not connected
         */
        DeviceNotConnected,

        /*!
         @const  XRErrorDeviceNotFound
         Device was not found
         */
        DeviceNotFound,

        /*!
         @const  XRErrorDeviceNoReady
         Device is not ready
         */
        DeviceNoReady,

        /*!
         @const  XRErrorDeviceFailedToChangeMode
         Device failed to change the mode
         */
        DeviceFailedToChangeMode,

        /*!
         @const  XRErrorDeviceFailedToCalibrate
         Device failed to calibrate
         */
        DeviceFailedToCalibrate,

        /*!
         @const  XRErrorDeviceFailedToMeasure
         Device failed to measure
         */
        DeviceFailedToMeasure,

        /*!
         @const  XRErrorUnknownMode
         The requested mode is unknown
         */
        UnknownMode,

        /*!
         @const  XRErrorDeviceIsCalibrating
         The device is currently being calibrated
         */
        DeviceIsCalibrating,

        /*!
         @const  XRErrorInvalidArgument
         The available argument is not valid
         */
        InvalidArgument,

        /*!
         @const  XRErrorNoDataAvailable
         The command did not provide any data
         */
        NoDataAvailable,

        /*!
         @const  XRErrorDeviceNotCalibrated
         Device is not calibrated
         */
        DeviceNotCalibrated,

        /*!
         @const  XRErrorDeviceNotEnabled
         Device is disabled
         */
        DeviceNotEnabled,

        /*!
         @const  XRErrorSoftwareCannotInitiateMeasurement
         This is a trigger plate/pad only error
         */
        SoftwareCannotInitiateMeasurement,

        /// <summary>
        /// Equals 14; adding, removing or moving an entry above this line renumbers every value
        /// after it.
        /// </summary>
        UnknownError,

        /*!
         @const  XRErrorUnknownCommand
         There is a typo in the command call, or the command is not supported
         */
        UnknownCommand,

        /*!
         @const  XRErrorWrongMeasureMode
         A measure command was issued when the measurement mode wasn't set to any of the available measurement modes
         */
        WrongMeasureMode,

        /// <summary>
        /// Equals 17; ServiceAlreadyRunning follows as 18.
        /// </summary>
        ServiceNotRunning,

        ServiceAlreadyRunning,

        /*!
         @const  XRErrorNoChartInserted
         A strip recognition error. This indicates that no charts are available to read
         */
        NoChartInserted,

        /// <summary>
        /// Equals 20; TriggerMeasurementError follows as 21.
        /// </summary>
        PreScanError,

        TriggerMeasurementError,

        /*!
         @const  XRErrorMissingArgumentsError
         A command was issued without required arguments
         */
        MissingArgumentsError,

        /*!
         @const  XRErrorDeviceNotAvailable
         The device is not available currently
         */
        DeviceNotAvailable,

        /*!
         @const  XRErrorNoSubstrateWhite
         Invalid substrate white
         */
        NoSubstrateWhite,

        /*!
         @const  XRErrorStripRecognitionFailed
         Strip recognition failed unexpectedly
         */
        StripRecognitionFailed,

        /*!
         @const  XRErrorWrongDeviceType
         The requested command cannot be performed by this device type
         */
        WrongDeviceType,

        /*!
         @const  XRErrorUnknownInternalException
         An unknown exception was thrown, this is a bug and needs to be reported
         */
        UnknownInternalException,

        /*!
         @const  XRErrorDeviceCorrupted
         The device has been marked as corrupted during connection, repair needed.
         */
        DeviceCorrupted,

        /*!
         @const  XRErrorDeviceCommunicationError
         There was an error while communicating with the device
         */
        DeviceCommunicationError,

        /*!
         @const  XRErrorNoMeasurementModeSet
         No measurement mode has been set for the XRDevice
         */
        NoMeasurementModeSet,

        /*!
         @const  XRErrorWrongSensorPosition
         M0 sensor position is wrong
         */
        WrongSensorPosition,

        /*!
         @const  XRErrorChartCorrelationFailed
         Chart correlation failed automatically, please try correlating manually.
         */
        ChartCorrelationFailed,

        /*!
         @const  XRErrorNoReferenceChartLine
         This chart cannot be used, because it does not contain a reference line
         */
        NoReferenceChartLine,

        /*!
         @const  XRErrorNotLicensed
         The device is not licensed
         */
        NotLicensed,

        /*!
         @const  i1BasicModeNoi1Connected
         A trigger plate is not connected
         */
        Noi1Connected,

        /*!
         @const  XRErrorPositionNotReached
         The requested position was not reached
         */
        PositionNotReached,

        /*!
         @const  XRErrorIllegalPosition
         An attempt was made to trigger a command taken a step outside the allowed
         scanning area (outside the strip, off the chart, beyond the top of the
         chart, etc.)
         */
        IllegalPosition,

        /*!
         @const  XRErrorWhiteBaseError
         Returned when a spectroscan wasn't performed on the region of the base device required (LHS for spectroscan base device, rHS for spectroscan C)
         */
        WhiteBaseError,

        /*!
         @const  XRErrorI1LibraryError
         This indicates that i1Scan returned an error
         */
        I1LibraryError,

        /*!
         @const  XRErrorWhiteTileDirty
         The i1Scan white tile is dirty and needs to be cleaned
         */
        WhiteTileDirty,

        /*!
         @const  XRErrorPaperJam
         There is a paper jam in the M0 device
         */
        PaperJam,

        /*!
         @const  XRErrorIndexOutOfBOunds
         The requested index is out of bounds
         */
        IndexOutOfBOunds,

        /*!
         @const  XRErrorWorkflowError
         A data workflow error occurred, e.g. there are no results to average
         */
        WorkflowError,

        /*!
         @const  XRErrorCalculationFailed
         A calculation failed
         */
        CalculationFailed,

        /*!
         @const  XRErrorDataNotWithinToleranceLimits
         A reference chart (scanned on the base device or otherwise) was exported with
         a base device, but the base device/chart in use does not match that value
         */
        DataNotWithinToleranceLimits,

        /*!
         @const  XRErrorHardwareError
         A hardware error occurred on the device (e.g.paper jam, calibration rectangle dirty, etc...)
         */
        HardwareError,

        /*!
         @const  XRErrorDeviceCannotCalibrateOnButtonPress
         Device does not support on-board button calibration
         */
        DeviceCannotCalibrateOnButtonPress,

        /*!
         @const  XRErrorAbortedBuClient
         Device command was aborted by the client
         */
        AbortedByClientError,

        /*!
         @const  XRErrorTimeout
         Command timed out
         */
        TimeoutError,

        /*!
         @const  XRErrorDriverBusyError
         Driver is busy
         */
        DriverBusyError,

        /*!
         @const  XRErrorInvalidDeviceHandleError
         The device handle is invalid
         */
        InvalidDeviceHandleError,

        /*!
         @const  XRErrorInvalidUTF8EncodingError
         An invalid UTF8 string was encountered
         */
        InvalidUTF8EncodingError,

        /*!
         @const  XRErrorCalibrationDidBegin
         Calibration began
         */
        CalibrationDidBegin
    }
}
