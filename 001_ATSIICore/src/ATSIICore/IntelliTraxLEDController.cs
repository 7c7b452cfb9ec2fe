namespace ATSIICore
{
	/// <summary>
	/// IntelliTraxLEDController performs no LED actions; every state
	/// request reports success.
	/// </summary>
	public class IntelliTraxLEDController :ILEDController
	{
		public bool SetMeasurementErrorState()
		{
			return true;
		}

		public bool SetCalibrationErrorState()
		{
			return true;
		}

		public bool SetDefaultState()
		{
			return true;
		}
	}
}
