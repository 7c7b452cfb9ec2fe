using AlraLio.Utility.Calculators;

namespace AlraLio.Utility.Convertors
{
	/// <summary>
	/// Summary description for ScreenConvertor.
	/// </summary>
	public class ScreenConvertor
	{
		private double m_dConvertorFactorFromScreenPixelToWeight = -1;
		public ScreenConvertor(int iScreenSizeInPixels, double dElementWeight)
		{
			SetFactor(iScreenSizeInPixels, dElementWeight);
		}

		/// <summary>
		/// This method has to be run, if the dWeight is changed.
		/// </summary>
		/// <param name="iScreenSizeInPixels"></param>
		/// <param name="dElementWeight"></param>
		public void SetFactor(int	iScreenSizeInPixels, double dElementWeight)
		{
			// Weight per pixel. Example: 200 pixels for a weight of 50 gives 0.25, so 10 weight is
			// 40 pixels.
			m_dConvertorFactorFromScreenPixelToWeight = dElementWeight/iScreenSizeInPixels;
		}
		
		public int ConvertToScreenPixel(double dElementWeight)
		{								  
			// The pixel count is rounded to whole pixels.
			return (int) MathEx.Round((double)(dElementWeight/m_dConvertorFactorFromScreenPixelToWeight), 0);
		}

		public double ConvertToWeight(int iScreenSizeInPixels)
		{			
			return m_dConvertorFactorFromScreenPixelToWeight * ((double)iScreenSizeInPixels);
		}		
	}
}
