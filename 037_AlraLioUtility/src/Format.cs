using System.Text;
using AlraLio.Localization;
using System;

namespace AlraLio.Utility
{
	/// <summary> 
	/// Provides the static utilities to format a double value and Mask a string.
	/// </summary>
	public class Format
	{
		/// <summary> 
		/// Method that returns a ushort equal to dVal with digits imediately 
		/// following the decimal point removed. 
		/// </summary> 
		/// <param name="dVal"> 
		/// The double which is to be trancated. 
		/// </param> 
		/// <param name="iuShiftAmount"> 
		/// number of decimal places to be retained
		/// </param> 
		public static ushort FormatDoubleAsUShort(double dVal, uint iuShiftAmount)
		{
			// Shifts the decimal point right and truncates. Example: 1.2345 with 2 gives 123.
			// Results above 65535 do not fit in a ushort.
			return (
					   (ushort) ( dVal * (uint) ( Math.Pow ((double)10, (double)iuShiftAmount ) ) )
				   );
		}

		////<summary>
		/// This method returns a string on its bit pattern replacing 
		/// string character with 'mask' character.
		///</summary>
		///<param name="str">String on which masking is needed.</param>
		///<param name="mask">Character with which the string should be masked.</param>
		public static string MaskString( string str, char mask)
		{
			// Means no masking required
			if( mask == 0 )
				return str;
			
			// The result keeps the input length but none of its characters. Example: "abc" with
			// '*' gives "***".
			StringBuilder sbuilder = new StringBuilder();
			for ( int i = 0, iLength = str.Length; i < iLength; i++ )
			{
				sbuilder.Append(mask);
			}	

			return sbuilder.ToString();
		}

		/// <summary>
		/// FormatDoubleString: Format to the format configure to the culture
		/// Neutral Culture: "en-US" 
		/// </summary>
		public static string FormatDoubleString(double d )
		{
			//Get the culture info from the regional settings 
			//Note - do not get the culture thread info from the current UI, rather
			//			culture info from the regional control panel is used, to 
			//			maintain consistency b/w PCs with same regional settings
			//			(different UI cultures)
			System.Globalization.CultureInfo ci = CultureManager.Culture;	

			// Check the neutral culture. If yes, Cultureinfo.NumberFormate will throw an exception.
			if (ci.IsNeutralCulture)
				return String.Format("{0:0.00}", d);
			else
				return String.Format(ci.NumberFormat,"{0:0.00}", d);
		}

		public static string FormatCharacterArray(char[] arrChar)
		{
			if (arrChar == null)
				throw new ArgumentNullException("arrChar");

			// Treats the array as a null-terminated buffer: everything from the first '\0' onward
			// is dropped. Example: {'a','b','\0','x'} gives "ab".
			if (arrChar.Length <= 0)
				return "";

			string strFormatedString = new string(arrChar);

			int terminationChar = strFormatedString.IndexOf( '\0' );

			//If the first character is termiantion character - return empty String.
			if( terminationChar == 0 )
				return "";

				//Trim the termniation character from the string if the index is greater 
				//then 0. 
			else if ( terminationChar > 0 )
				strFormatedString = strFormatedString.Remove( terminationChar , strFormatedString.Length - terminationChar );

			return strFormatedString;
		}
	}
}
