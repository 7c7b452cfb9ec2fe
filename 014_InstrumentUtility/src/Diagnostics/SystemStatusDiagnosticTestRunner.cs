/*
 * Runs a read-only status check of a connected instrument and streams a readable report, one line
 * at a time, through the DiagnosticFeedback event. RunDiagnostic calls five sections in a fixed
 * order: general identity, additional readings, error codes, network settings and the self test.
 * Each query builds a command with the command factory, sends it through the IO object and asks
 * the error checker whether the reply failed. It then either reports through the helper's error
 * path or formats the reply into a localized template. A failed section does not stop the later
 * ones, and the overall result is true only if all of them succeeded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ATSIICore.Measurement.Capricorn;
using AlraLio.Utility;

namespace InstrumentUtility.Diagnostics
{
    public class SystemStatusDiagnosticTestRunner : IDiagnosticTestRunner
    {
        /// <summary>
        /// Divisor that turns the lamp-time reply, which GetLampHoursResult treats as seconds, into
        /// whole hours.
        /// </summary>
        private const int SECONDS_IN_HOUR = 3600;


        #region IDiagnosticTestRunnerMembers
        /// <summary>
        /// Every line this class produces is raised on this event, either directly or by passing
        /// the event to the helper; this includes the empty strings RunDiagnostic sends as section
        /// separators.
        /// </summary>
        public event GenericEventWithStringHandler DiagnosticFeedback;

        public bool RunDiagnostic()
        {
            // Results are collected instead of combined with && so that a failing section does not
            // short-circuit the later ones, which still run and report.
            List<bool> results = new List<bool>();

            results.Add(QueryGeneralInformation());
            results.Add(QueryAdditionalInformation());
            // Empty lines separate the sections in the feedback; none is sent between the general
            // and additional information, so those two print as one block.
            GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "");
            results.Add(QueryErrors());
            GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "");
            results.Add(QueryNetworkInformation());
            GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "");
            results.Add(RunSelfTest());

            // Contains(false) is true if any section failed, so this returns true only when all
            // five sections returned true.
            return !results.Contains(false);
        }

        /// <summary>
        /// Reads identity data: versions and serial numbers are shown as the raw reply, while the
        /// four type queries pass the reply through a describer that maps its number to a localized
        /// name. Returns false if any single query failed, after all of them have run.
        /// </summary>
        private bool QueryGeneralInformation()
        {
            List<bool> results = new List<bool>();

            // Both templates are passed through _helper.GetString before use; the success
            // template's {0} is later filled with the instrument's reply text.
            results.Add(QueryAndDisplayResult("SV", _helper.GetString("Firmware version:  {0}"),
                                                    _helper.GetString("Failed to get firmware version")));

            results.Add(QueryAndDisplayResult("BV", _helper.GetString("Boot version:  {0}"),
                                                    _helper.GetString("Failed to get firmware boot version")));

            results.Add(QueryAndDisplayResult("SN", _helper.GetString("Station serial number:  {0}"),
                                                    _helper.GetString("Failed to get station serial number")));

            results.Add(QueryAndDisplayResult("01SN", _helper.GetString("Read head serial number:  {0}"),
                                                    _helper.GetString("Failed to get read head serial number")));

            results.Add(QueryAndDisplayResult("02SN", _helper.GetString("Lamp serial number:  {0}"),
                                                    _helper.GetString("Failed to get lamp serial number")));

            results.Add(QueryAndDisplayResult("04SN", _helper.GetString("Calibration plaque serial number:  {0}"),
                                                    _helper.GetString("Failed to get calibration plaque serial number")));

            // QueryCustomType differs from QueryAndDisplayResult only in running the reply through
            // the given describer before it fills {0}.
            results.Add(QueryCustomType("02IP", _helper.GetString("Instrument type:  {0}"),
                                            _helper.GetString("Failed to get instrument type"),
                                            GetInstrumentTypeResult));

            results.Add(QueryCustomType("01IP", _helper.GetString("OEM type:  {0}"),
                                            _helper.GetString("Failed to get OEM type"),
                                            GetOEMResult));

            results.Add(QueryCustomType("03IP", _helper.GetString("Optics type:  {0}"),
                                            _helper.GetString("Failed to get optics type"),
                                            GetOpticsTypeResult));

            results.Add(QueryCustomType("05IP", _helper.GetString("Transport type:  {0}"),
                                                _helper.GetString("Failed to get transport type"),
                                                GetTransportTypeResult));
            return !results.Contains(false);
        }

        /// <summary>
        /// Returns false only when the error-code query itself fails; any codes the instrument
        /// reports are printed but still count as success.
        /// </summary>
        private bool QueryErrors()
        {
            return QueryAndDisplayResult("XE", _helper.GetString("Instrument error codes:  {0}"),
                                                _helper.GetString("Failed to get instrument error codes"));            
        }

        private bool QueryAdditionalInformation()
        {
            List<bool> results = new List<bool>();

            // Track length is printed exactly as returned, with the unit supplied by the template.
            results.Add(QueryAndDisplayResult("01TK", _helper.GetString("Track length:  {0} mm"),
                                                    _helper.GetString("Failed to get track length")));

            // Lamp time goes through GetLampHoursResult, so the reply is converted to whole hours
            // before display.
            results.Add(QueryCustomType("LH", _helper.GetString("Lamp time:  {0} hours"),
                                                    _helper.GetString("Failed to get lamp time"),
                                                    GetLampHoursResult));           

            // Both temperatures are shown as the raw reply text; these templates add no unit.
            results.Add(QueryAndDisplayResult("0000MT", _helper.GetString("Ambient temperature:  {0}"),
                                                    _helper.GetString("Failed to get ambient temperature")));

            results.Add(QueryAndDisplayResult("0001MT", _helper.GetString("Lamp temperature:  {0}"),
                                                    _helper.GetString("Failed to get lamp temperature")));

            return !results.Contains(false);
        }

        /// <summary>
        /// Describer signature used by QueryCustomType: takes the reply string and returns the text
        /// placed into the success template.
        /// </summary>
        private delegate string GetCustomTypeDescriberDelegate(string response);

        /// <summary>
        /// Unlike the text queries, the network settings come back as a binary block that is copied
        /// into a TCapricornEthernetConfiguration and printed field by field. Any exception, from
        /// the IO call or from decoding, is reported with its message and yields false.
        /// </summary>
        private bool QueryNetworkInformation()
        {
            try
            {
                // The command comes ready-made from the factory rather than being built with
                // CreateGenericCommandBytes.
                SendResult result = _capricornIO.SendAndReceive(_commandFactory.GetEthernetConfiguration);
                if (_errorChecker.HasError(result))
                {
                    _helper.FireErrorFromDeviceResult(_errorChecker.GetError(result),
                                                        _helper.GetString("Failed to query instrument network settings"),
                                                        DiagnosticFeedback);
                    return false;
                }

                Byte[] response = result.Response;
                // Only the first SizeOf(TCapricornEthernetConfiguration) bytes of the reply are
                // decoded; extra bytes are ignored, and a shorter reply makes Array.Copy throw,
                // which the catch below turns into a failure message.
                int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TCapricornEthernetConfiguration));
                Byte[] details = new byte[size];
                Array.Copy(response, 0, details, 0, details.Length);
                // Decodes the copied bytes into the structure whose fields are printed below.
                TCapricornEthernetConfiguration ethernetConfig = (TCapricornEthernetConfiguration)AlraLio.Utility.Marshal.RawDeserializeEx(details, typeof(TCapricornEthernetConfiguration));

                // A heading line comes first, then each field on its own tab-indented line, with
                // each field's text supplied to {0} by string.Format.
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, _helper.GetString("Network Settings:"));
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format("\t" + _helper.GetString("Address Mode:  {0}"), GetAddressMode(ethernetConfig.addressMode)));
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format("\t" + _helper.GetString("IP Address:  {0}"), ethernetConfig.ipAddress));
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format("\t" + _helper.GetString("Subnet mask:  {0}"), ethernetConfig.netMask));
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format("\t" + _helper.GetString("Default gateway:  {0}"), ethernetConfig.gatewayAddress));
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format("\t" + _helper.GetString("Preferred DNS server:  {0}"), ethernetConfig.primaryDNSAddress));
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format("\t" + _helper.GetString("Alternate DNS server:  {0}"), ethernetConfig.secondaryDNSAddress));
            
                return true;
            }
            catch (Exception e)
            {
                // The exception message is appended after the failure text, so the user sees why
                // the query or decoding failed.
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, _helper.GetString("Failed to query instrument network settings") + string.Format(_helper.GetString(":  Error[{0}]"), e.Message));
                return false;
            }
        }

        /// <summary>
        /// Maps the configured address mode to a localized label; any value outside the three known
        /// modes, including undefined numbers, gets the unknown label.
        /// </summary>
        private String GetAddressMode(EAddressMode mode)
        {
            switch (mode)
	        {
                case EAddressMode.StaticIP:
                    return _helper.GetString("Static IP");
                case EAddressMode.DHCP:
                    return _helper.GetString("DHCP");
                case EAddressMode.DHCP_withAutoIP:
                    return _helper.GetString("DHCP with Auto IP");
                default:
                    return _helper.GetString("unknown address mode");

	        }
        }

        /// <summary>
        /// Starts the instrument self test, reads its result code and, when it is not zero, decodes
        /// each of its eight digits into specific failure messages. Any exception along the way is
        /// caught and reported, and the method then returns false.
        /// </summary>
        private bool RunSelfTest()
        {
            try
            {
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, _helper.GetString("Running instrument self test..."));
                // This first command is sent with an explicit response size and a 5000 argument;
                // its reply is neither stored nor checked, so only the following ST query decides
                // the outcome.
                _capricornIO.SendAndReceive(_commandFactory.CreateGenericCommandBytes("0100ST"), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 5000);
                SendResult result = _capricornIO.SendAndReceive(_commandFactory.CreateGenericCommandBytes("ST"));

                if (_errorChecker.HasError(result))
                {
                    _helper.FireErrorFromDeviceResult(_errorChecker.GetError(result), 
                                                        "\t" + _helper.GetString("Failed to run instrument self test"), 
                                                        DiagnosticFeedback);
                    return false;
                }

                // The reply must parse as an integer: zero means success, and a non-numeric reply
                // makes int.Parse throw, which ends in the catch below.
                string testResult = result.ResponseString;
                // see if test succeeded
                if (int.Parse(testResult) == 0)
                {
                    GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, _helper.GetString("Instrument self test succeeded"));
                    return true;
                }

                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + string.Format(_helper.GetString("Instrument self test returned result of {0}"), testResult));
                // A reply that is not exactly eight characters cannot be decoded digit by digit,
                // so it is reported as invalid and control falls through to the failure message.
                if (testResult.Length != 8)
                {
                    GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + string.Format(_helper.GetString("invalid response [{0}] from instrument"), testResult));
                }
                else
                {
                    #region Failure specifics
                    // Each character is parsed as a decimal digit and its low four bits are
                    // tested, position 7 (the last character) first. Example: reply "00000003"
                    // parses to 3, not zero; position 7 is 3, so bits 0x1 and 0x2 report the
                    // supply and ADC failures. A digit of 8 or 9 sets 0x8, and a non-digit
                    // character throws and is reported by the catch.
                    int byte7 = int.Parse(testResult.Substring(7, 1));
                    if ((byte7 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Head 3.3V supply failure"));
                    }
                    if ((byte7 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("ADC failure"));
                    }
                    if ((byte7 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("SRAM failure"));
                    }
                    if ((byte7 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("SDRAM failure"));
                    }

                    // Position 6 covers the storage parts: flash and the three EEPROMs.
                    int byte6 = int.Parse(testResult.Substring(6, 1));
                    if ((byte6 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Flash failure"));
                    }
                    if ((byte6 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("EEPROMA (Station) failure"));
                    }
                    if ((byte6 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("EEPROMB (Head) failure"));
                    }
                    if ((byte6 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("EEPROMC (Lamp) failure"));
                    }

                    // Position 5 covers the expander, motor, laser and accelerometer; position 4
                    // below covers the GPIO, register, serial and USB checks.
                    int byte5 = int.Parse(testResult.Substring(5, 1));
                    if ((byte5 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("IOX (IO Expander) failure"));
                    }
                    if ((byte5 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Motor failure"));
                    }
                    if ((byte5 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Laser failure"));
                    }
                    if ((byte5 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Accelerometer failure"));
                    }

                    int byte4 = int.Parse(testResult.Substring(4, 1));
                    if ((byte4 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("GPIO failure"));
                    }
                    if ((byte4 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Register failure"));
                    }
                    if ((byte4 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Serial failure"));
                    }
                    if ((byte4 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("USB failure"));
                    }

                    // In position 3 only the fourth bit lacks a specific message; in positions 2
                    // and 1 below, every bit reports the same unknown status text.
                    int byte3 = int.Parse(testResult.Substring(3, 1));
                    if ((byte3 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Ethernet failure"));
                    }
                    if ((byte3 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("SPI failure"));
                    }
                    if ((byte3 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("TWI failure"));
                    }
                    if ((byte3 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }

                    int byte2 = int.Parse(testResult.Substring(2, 1));
                    if ((byte2 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }
                    if ((byte2 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }
                    if ((byte2 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }
                    if ((byte2 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }

                    int byte1 = int.Parse(testResult.Substring(1, 1));
                    if ((byte1 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }
                    if ((byte1 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }
                    if ((byte1 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }
                    if ((byte1 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }

                    // Position 0 flags replaced or attached parts that need a replacement
                    // procedure; these still make the self test return false because the whole
                    // result is non-zero.
                    int byte0 = int.Parse(testResult.Substring(0, 1));
                    if ((byte0 & 0x1) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Lamp has been replaced!  Need to run Lamp Replacement procedure"));
                    }
                    if ((byte0 & 0x2) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Read head has been changed!  Need to run Head Replacement procedure"));
                    }
                    if ((byte0 & 0x4) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("Read head has been attached!  Need to run Head Replacement procedure"));
                    }
                    if ((byte0 & 0x8) > 0)
                    {
                        GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, "\t" + _helper.GetString("unknown status failure"));
                    }

                    #endregion
                }

                // Reached for every non-zero result, whether it was decoded or rejected as
                // invalid, so any non-zero code counts as failure.
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, _helper.GetString("Instrument self test failed"));
                return false;
            }
            catch (Exception e)
            {
                // Parse errors and IO errors alike end here, with the exception message appended
                // to the failure text.
                GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, _helper.GetString("Failed to run instrument self test") + string.Format(_helper.GetString(":  Error[{0}]"), e.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends a text command and, on success, prints the reply verbatim inside successMsg; on
        /// failure it hands the checker's error and failMsg to the helper, which reports on the
        /// same event. Returns whether the query succeeded.
        /// </summary>
        private bool QueryAndDisplayResult(string command, string successMsg, string failMsg)
        {
            SendResult result = _capricornIO.SendAndReceive(_commandFactory.CreateGenericCommandBytes(command));
            if (_errorChecker.HasError(result))
            {
                _helper.FireErrorFromDeviceResult(_errorChecker.GetError(result), failMsg, DiagnosticFeedback);
                return false;
            }
            GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format(successMsg, result.ResponseString));
            return true;
        }

        /// <summary>
        /// Same flow as QueryAndDisplayResult, but the describer converts the reply first. No try
        /// block surrounds the describer here, so an exception it throws, such as int.Parse on a
        /// non-numeric reply, propagates to the caller.
        /// </summary>
        private bool QueryCustomType(string command, string successMsg, string failMsg, GetCustomTypeDescriberDelegate customTypeDeterminer)
        {
            SendResult result = _capricornIO.SendAndReceive(_commandFactory.CreateGenericCommandBytes(command));

            if (_errorChecker.HasError(result))
            {
                _helper.FireErrorFromDeviceResult(_errorChecker.GetError(result), failMsg, DiagnosticFeedback);
                return false;
            }
            GenericEventWithStringHandlerHelper.FireEvent(DiagnosticFeedback, string.Format(successMsg, customTypeDeterminer(result.ResponseString)));
            return true;
        }

        /// <summary>
        /// Parses the reply as an integer and casts it to the enum; the cast does not check that
        /// the number is defined, so an unlisted number reaches the default label.
        /// </summary>
        private string GetOEMResult(string instrumentResult)
        {
            ATSIICore.Measurement.Capricorn.EInstrumentOEMType instrument = (EInstrumentOEMType)int.Parse(instrumentResult);

            switch (instrument)
            {
                case EInstrumentOEMType.ALRALIO:
                    {
                        return _helper.GetString("AlraLio Device");
                    }
                case EInstrumentOEMType.THIRD_PARTY:
                    {
                        return _helper.GetString("Third Party Device");
                    }
                default:
                    return _helper.GetString("Unknown Device type");
            }
        }

        /// <summary>
        /// Same parse-and-cast pattern as GetOEMResult, mapping the four optics kinds; any other
        /// value gives the unknown label.
        /// </summary>
        private string GetOpticsTypeResult(string instrumentResult)
        {
            ATSIICore.Measurement.Capricorn.EOpticsType instrument = (EOpticsType)int.Parse(instrumentResult);
            switch (instrument)
            {
                case EOpticsType.LEGACY:
                    {
                        return _helper.GetString("Legacy Pre-Release Optics");
                    }
                case EOpticsType.NON_POLARIZED:
                    {
                        return _helper.GetString("Non-Polarized Optics");

                    }
                case EOpticsType.POLARIZED:
                    {
                        return _helper.GetString("Polarized Optics");
                    }
                case EOpticsType.BOTH:
                    {
                        return _helper.GetString("Non-Polarized and Polarized Optics");
                    }
                default:
                    {
                        return _helper.GetString("Unknown Optics");
                    }
            }
        }

        /// <summary>
        /// Same parse-and-cast pattern, with only the two instrument kinds named; anything else is
        /// unknown.
        /// </summary>
        private string GetInstrumentTypeResult(string instrumentResult)
        {
            ECapricornInstrumentType instrument = (ECapricornInstrumentType)int.Parse(instrumentResult);
            switch (instrument)
            {
                case ECapricornInstrumentType.DENSITOMETER:
                    {
                        return _helper.GetString("Densitometer");
                    }
                case ECapricornInstrumentType.SPECTROPHOTOMETER:
                    {
                        return _helper.GetString("Spectrophotometer");

                    }
                default:
                    {
                        return _helper.GetString("Unknown instrument type");
                    }
            }
        }

        /// <summary>
        /// Fourteen transport models, A to G in each travel direction, each get their own label;
        /// every other value is unknown.
        /// </summary>
        private string GetTransportTypeResult(string instrumentResult)
        {
            ETransportType instrument = (ETransportType)int.Parse(instrumentResult);

            switch (instrument)
            {
                case ETransportType.MODEL_A:
                    {
                        return _helper.GetString("A Size - Left to Right");
                    }
                case ETransportType.MODEL_B:
                    {
                        return _helper.GetString("B Size - Left to Right");
                    }
                case ETransportType.MODEL_C:
                    {
                        return _helper.GetString("C Size - Left to Right");
                    }
                case ETransportType.MODEL_D:
                    {
                        return _helper.GetString("D Size - Left to Right");
                    }
                case ETransportType.MODEL_E:
                    {
                        return _helper.GetString("E Size - Left to Right");
                    }
                case ETransportType.MODEL_F:
                    {
                        return _helper.GetString("F Size - Left to Right");
                    }
                case ETransportType.MODEL_G:
                    {
                        return _helper.GetString("G Size - Left to Right");
                    }
                case ETransportType.MODEL_A_RL:
                    {
                        return _helper.GetString("A Size - Right to Left");
                    }
                case ETransportType.MODEL_B_RL:
                    {
                        return _helper.GetString("B Size - Right to Left");
                    }
                case ETransportType.MODEL_C_RL:
                    {
                        return _helper.GetString("C Size - Right to Left");
                    }
                case ETransportType.MODEL_D_RL:
                    {
                        return _helper.GetString("D Size - Right to Left");
                    }
                case ETransportType.MODEL_E_RL:
                    {
                        return _helper.GetString("E Size - Right to Left");
                    }
                case ETransportType.MODEL_F_RL:
                    {
                        return _helper.GetString("F Size - Right to Left");
                    }
                case ETransportType.MODEL_G_RL:
                    {
                        return _helper.GetString("G Size - Right to Left");
                    }
                default:
                    {
                        return _helper.GetString("Unknown transport type");
                    }
            }
        }

        /// <summary>
        /// Needs only the constant, so it is static; integer division truncates, so a reply of
        /// "7199" shows 1 hour and "7200" shows 2.
        /// </summary>
        private static string GetLampHoursResult(string instrumentResult)
        {
            int lampHours = int.Parse(instrumentResult);
            return (lampHours / SECONDS_IN_HOUR).ToString();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Collaborators supplied through the constructor and never replaced: the factory builds
        /// command bytes, the IO object sends them and returns a SendResult, the checker judges
        /// replies, and the helper localizes text and reports device errors.
        /// </summary>
        private readonly ICapricornCommandFactory _commandFactory;
        private readonly ICapricornIO _capricornIO;
        private readonly IErrorChecker _errorChecker;
        private readonly DiagnosticTestRunnerHelper _helper;


        /// <summary>
        /// Stores the four collaborators as given; nothing is sent to the instrument until
        /// RunDiagnostic is called.
        /// </summary>
        public SystemStatusDiagnosticTestRunner(
            ICapricornCommandFactory commandFactory,
            ICapricornIO capricornIO,
            IErrorChecker errorChecker,
            DiagnosticTestRunnerHelper diagnosticHelper)
        {
            _commandFactory = commandFactory;
            _capricornIO = capricornIO;
            _errorChecker = errorChecker;
            _helper = diagnosticHelper;
        }

        #endregion
    }
}
