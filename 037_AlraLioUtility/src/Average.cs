using System.Collections;
using System.Collections.Generic;

namespace AlraLio.Utility
{
	/// <summary> 
	/// averaging a double array collection together
	/// </summary>
	public class Average
	{
		/// <summary>
		/// Only static members; the protected constructor lets subclasses exist but stops direct
		/// instances.
		/// </summary>
		protected Average()
		{
		}

		/// <summary>
		/// Returns null for a null or empty list, or when any array differs in length from the
		/// first. Every item must be a double[].
		/// </summary>
		public static double[] AverageArrayListofDoubleArrays( ArrayList doubleArrays) 
		{
			if ( doubleArrays == null || doubleArrays.Count == 0 ) return null;

			//Initialize averaged array length
			int iAveragedArrayLength = ((double[])doubleArrays[0]).Length; 
			double[] dAveragedArray = new double[iAveragedArrayLength] ;

			for ( int i = 0; i < doubleArrays.Count; i++ )
			{
				//Make sure all the arrays have the same length
				if (((double[])doubleArrays[i]).Length != iAveragedArrayLength ) 
				{
					return null;
				}

				for ( int j = 0; j < iAveragedArrayLength; j ++)
				{
					// Sums each element position across all the arrays; it is divided by the count
					// afterwards.
					dAveragedArray[j] =  dAveragedArray[j] + ((double[])doubleArrays[i])[j];
				}
			}
			//Averaging values
			for ( int j = 0; j < iAveragedArrayLength; j ++)
			{
				// Example: the arrays {1,2} and {3,6} give the sums {4,8} and the average {2,4}.
				dAveragedArray[j]  = dAveragedArray[j] / doubleArrays.Count;
			}
			
			return dAveragedArray;
		}


		/// <summary>
		/// The same rules as the ArrayList overload: null for empty input or unequal lengths.
		/// </summary>
		public static double[] AverageArrayListofDoubleArrays( List<double[]> doubleArrays)
		{
			if (doubleArrays == null || doubleArrays.Count == 0) return null;

			//Initialize averaged array length
			int iAveragedArrayLength = doubleArrays[0].Length;
			double[] dAveragedArray = new double[iAveragedArrayLength];

			for (int i = 0; i < doubleArrays.Count; i++)
			{
				//Make sure all the arrays have the same length
				if (doubleArrays[i].Length != iAveragedArrayLength)
				{
					return null;
				}

				for (int j = 0; j < iAveragedArrayLength; j++)
				{
					dAveragedArray[j] = dAveragedArray[j] + doubleArrays[i][j];
				}
			}
			//Averaging values
			for (int j = 0; j < iAveragedArrayLength; j++)
			{
				dAveragedArray[j] = dAveragedArray[j] / doubleArrays.Count;
			}

			return dAveragedArray;
		}
	}
}
