using System;

namespace AlraLio.Utility
{
	/// <summary>
	/// Provides utilities to compare numbers, arrays etc...
	/// </summary>
	public class Compare
	{
		protected Compare()
		{
		}

		/// <summary> Returns true if both doubles are considered to be numerically equal. </summary>
		/// <remarks>
		/// <p>
		/// The values are considered equal if the absolute value of their diference is less 
		/// than System.Double.Epsilon.
		/// </p>
		/// </remarks>
		/// <param name="d1"> First value to compare. </param>
		/// <param name="d2"> Second value to compare. </param>
		/// <returns>
		/// Returns true when the values are equal, false otherwise.
		/// </returns>
		/// <seealso cref="IsEqual(double,double,double)"/>
		public static bool IsEqual(double d1, double d2)
		{
			// double.Epsilon is the smallest positive double, so this is true only when the
			// difference is exactly zero.
			if (IsEqual(d1, d2, double.Epsilon))
				return true;

			return false;
		}


		/// <summary> 
		/// Returns true if both doubles are considered to be numerically equal. 
		/// </summary>
		/// <remarks>
		/// The values are considered equal if the absolute value of their difference is less 
		/// than the specified maxDelta.
		/// </remarks>
		/// <param name="d1">First value to compare.</param>
		/// <param name="d2">Second value to compare.</param>
		/// <param name="dMaxDelta">Maximum difference required for the two values to be considered equal.</param>
		/// <returns>
		/// Returns true when the values are equal, false otherwise.
		/// </returns>
		/// <seealso cref="IsEqual(double,double)"/>
		public static bool IsEqual(double d1, double d2,double dMaxDelta)
		{
			// The sign of the tolerance is ignored; a difference equal to the tolerance counts as
			// not equal.
			if (System.Math.Abs(d1 - d2) < System.Math.Abs(dMaxDelta))
				return true;

			return false;
		}


		/// <summary>
		/// Two nulls are equal. Elements are compared with Equals, and two null elements count as
		/// equal.
		/// </summary>
		public static bool ArrayOneDimension(System.Array Array1, System.Array Array2)
		{
			// if both are null then equal 
			if(null == Array1 && null == Array2)
				return true;

			// If any one is null return false
			if(null == Array1 || null == Array2)
				return false;

			if ( Array1.Length != Array2.Length )
				return false;

			for( int iCount = 0; iCount < Array1.GetLength(0); iCount++ )
			{
				// If any one is null return false
				if( ( null != Array1.GetValue(iCount) || null != Array2.GetValue(iCount) ) &&	  
					( null == Array1.GetValue(iCount) || null == Array2.GetValue(iCount) ) )
					return false;

				if( null != Array1.GetValue(iCount) && !Array1.GetValue(iCount).Equals(Array2.GetValue(iCount)) )
					return false;
			}

			// if the above checks passed return true
			return true;
		}

		/// <summary>
		/// Hashes a double array by its contents (zero and negative zero alike), so arrays that
		/// ArrayOneDimension finds equal hash alike. A null array hashes to 0.
		/// </summary>
		public static int ArrayHash(double[] values)
		{
			if (values == null)
			{
				return 0;
			}
			unchecked
			{
				int hash = values.Length;
				foreach (double value in values)
				{
					hash = (hash*397) ^ (value == 0 ? 0 : value.GetHashCode());
				}
				return hash;
			}
		}

		/// <summary>
		/// Compares jagged arrays row by row, each row with ArrayOneDimension.
		/// </summary>
		public static bool ArrayTwoDimension(System.Array[] Array1, System.Array[] Array2)
		{
			// if both are null then equal 
			if(null == Array1 && null == Array2)
				return true;

			// If any one is null return false
			if(null == Array1 || null == Array2)
				return false;

			if ( Array1.Length != Array2.Length )
				return false;

			for( int iCount = 0; iCount < Array1.GetLength(0); iCount++ )
			{
				// If any one is null return false
				if( ( null != Array1.GetValue(iCount) || null != Array2.GetValue(iCount) ) &&	  
					( null == Array1.GetValue(iCount) || null == Array2.GetValue(iCount) ) )
					return false;

				// A row that is not an Array becomes null through the 'as' cast, so it is only
				// equal to another such row.
				if( null != Array1.GetValue(iCount) && !Compare.ArrayOneDimension(Array1.GetValue(iCount) as Array, Array2.GetValue(iCount) as Array) )
					return false;
			}

			// if the above checks passed return true
			return true;
		}
	}
}
