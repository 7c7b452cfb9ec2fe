using System;

namespace ATSII
{
	public class FormatterUtility
	{
		protected FormatterUtility()
		{}
		
		public static string ConvertToDBString(string strRaw)
		{
            string strPostInternalCleanup = strRaw;

            // internal cleanup so that we can do CV_AUTO instead of CV_AUTO_
            int nIndexOfCVOffset = strRaw.IndexOf("_");

            if (nIndexOfCVOffset >= 0)
            {
                strPostInternalCleanup = strRaw.Substring(nIndexOfCVOffset + 1);
            }

            // Take string in the form CV_STUFF_CV and turn it into Stuffcv
            string lower = strPostInternalCleanup.ToLower();
			string removedUnderScore = lower.Replace("_", "");
			char[] singleCharBuff = removedUnderScore.ToCharArray();
			// Capitalizes the first character of lower, not of removedUnderScore. If the remainder
			// starts with "_", "_" is written over the first letter. An empty remainder throws
			// IndexOutOfRangeException.
			singleCharBuff[0]= lower[0].ToString().ToUpper().ToCharArray()[0];
			return new String(singleCharBuff);
		}
	}
}
