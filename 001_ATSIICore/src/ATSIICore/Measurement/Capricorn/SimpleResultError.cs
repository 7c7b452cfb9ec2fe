using System.Resources;

namespace ATSIICore.Measurement.Capricorn
{
	public class SimpleResultError
	{
		private const int		INSTRUMENT_ERROR				= 1000;

		// Contains the bools that identify the different types of cancel situations - 
		// 3008 => User cancelled during Capricorn measurement
		private const int       ADDIN_MEASURE_CANCEL            = 3008;

		// 3013 => User cancelled during Capricorn movement;
		private const int		ADDIN_MOVEMENT_CANCEL			= 3013;

		//3014  => Error : The carriage is at the end of the chart; there are no more patches to measure.
		//		   In this case the User clicked on MEASURE button but the initial position of the color
		//		   sensor may not have measure patches on the chart as the chart may be at its end
		private const int		INSTRUMENT_NO_SHEET_EDGE		= 3014;

		// Capricorn error codes (from the device manager resource dll)
		// defined in the Device manager resource dll's Cap_error_ids.xml file
		// 21 => User cancelled during Capricorn movement
		private const int		INSTRUMENT_MOVEMENT_CANCEL      = 21;

		// 22 => User cancelled during Capricorn measure
		private const int		INSTRUMENT_MEASURE_CANCEL       = 22;

		private readonly string 	m_message;
		private readonly string		m_details;

		protected SimpleResultError()
		{
		}

		public SimpleResultError(SimpleResult result)
		{
			
			// Default message carrying the code; the branches below override it for known cases.
			m_message =	ResourceBundleATSIICore.GetResourceBundle().GetString("Instrument Error") + AppendErrorCode(result.Code);

			// if the result of an operation did not succeed
			if (!result.Result)
			{
				m_details = ResourceBundleATSIICore.GetResourceBundle().GetString("Please check the instrument connection.");
				return;
			}

			// Both the add-in code and the instrument code mean the user cancelled, so they show
			// the same message with no details.
			if (result.Code == ADDIN_MEASURE_CANCEL ||
				result.Code == INSTRUMENT_MEASURE_CANCEL)
			{
				m_message = ResourceBundleATSIICore.GetResourceBundle().GetString("Measurement was cancelled");
				m_details = "";
				return;
			}

			if (result.Code == ADDIN_MOVEMENT_CANCEL ||
				result.Code == INSTRUMENT_MOVEMENT_CANCEL)
			{
				m_message = ResourceBundleATSIICore.GetResourceBundle().GetString("Movement was cancelled");
				m_details = "";
				return;
			}
			
			if (result.Code == INSTRUMENT_NO_SHEET_EDGE)
			{
				m_message = ResourceBundleATSIICore.GetResourceBundle().GetString("Sheet edge detection error") + AppendErrorCode(result.Code);
				// No try/catch here, so a missing resource for this code is not caught.
				m_details = ResourceBundleCapAddinErrors.GetResourceBundleCapAddinErrors().GetString(result.Code.ToString());
				return;
			}

			// if there was an error from the cap, this sets the error message accordingly
			if (result.Code > 0 && result.Code < INSTRUMENT_ERROR) // Cap driver error
			{
				// The bundle throws on an unknown key, so the catch supplies a fallback text with
				// the code.
				try
				{
					m_details = ResourceBundleCapErrors.GetResourceBundleCapErrors().GetString(result.Code.ToString());
				}
				catch
				{
					m_details = string.Format("No Details given for instrument error code [{0}]", result.Code);
				}
			}
			else // machine or Addin error
			{
				try
				{
					
					m_details = ResourceBundleCapAddinErrors.GetResourceBundleCapAddinErrors().GetString(result.Code.ToString());
				}
				catch
				{
					m_details = string.Format("Uunexpected Error.  No Description given for error id [{0}]", result.Code);
				}
			}
		}

		private static string AppendErrorCode(int code)
		{
			return string.Format(" [{0}]", code);
		}

		/// <summary>
		/// Get the message of Error Result
		/// </summary>
		public virtual string Message
		{
			get
			{
				return m_message;
			}
		}

		/// <summary>
		/// Get the detail info of Error Result.
		/// </summary>
		public virtual string Details
		{
			get
			{
				return m_details;
			}
		}
	}
}
