namespace ATSIICore
{
	/// <summary>
	/// Determines whether the application runs in Belrero mode.
	/// </summary>
	public class BelreroApplicationMode
	{
	    /// <summary>
	    /// Created on the first call and then reused, so later calls ignore their applicationType.
	    /// </summary>
	    private static AUIUtility AUIUtility;

        public static bool IsBelreroApplication(EApplicationType applicationType)
        {
            if (AUIUtility == null)
            {
                AUIUtility = new AUIUtility(new BelreroApplicationLevel(), applicationType);
            }

            return AUIUtility.IsBelreroApplication();
        }
	}

    public class AUIUtility
    {
        private readonly BelreroApplicationLevel _belreroAppLevel;
        private readonly EApplicationType _applicationType;

        public AUIUtility(BelreroApplicationLevel belreroAppLevel, EApplicationType applicationType)
        {
            _belreroAppLevel = belreroAppLevel;
            _applicationType = applicationType;
        }

        public virtual bool IsBelreroApplication()
        {
            // A level of -1 means not Belrero. Any other value, including 0, counts as Belrero.
            if (GetBelreroApplicationLevel() != -1) return true;
            return false;
        }

        public virtual int GetBelreroApplicationLevel()
        {
            return _belreroAppLevel.GetBelreroApplicationLevel();
        }

        /// <summary>
        /// CTX and ITX both require a Belrero level and the matching application type.
        /// </summary>
        public virtual bool IsBelreroCTX()
        {
            return IsBelreroApplication() && _applicationType == EApplicationType.EASYTRAX;
        }

        public virtual bool IsBelreroITX()
        {
            return IsBelreroApplication() && _applicationType == EApplicationType.INTELLITRAX;
        }
    }
}
