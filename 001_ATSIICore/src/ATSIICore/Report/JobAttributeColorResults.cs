using System;
using System.Collections.Generic;

namespace ATSIICore.Report
{
	/// <summary>
	/// The Color results for the various attribute types
	/// There should only be one instance of this per report
	/// </summary>
	public class JobAttributeColorResults
	{
		#region Public methods

		/// <summary>
		/// Construct a new JobAttributeColorResults instance
		/// </summary>
		public JobAttributeColorResults()
		{
			// Keyed by attribute type, so each attribute type has exactly one JobColorResult that
			// collects every value added for it.
			attributeToColorResults = new Dictionary<EAttributeType, JobColorResult>();
		}

		/// <summary>
		/// Adds a new value for a given attribute type
		/// </summary>
		public void AddColorResult(EAttributeType attributeType, double actualValue, bool controlExceeded)
		{
			// The first value for an attribute type creates its result holder; later values
			// accumulate into the same holder.
			if (!attributeToColorResults.ContainsKey(attributeType))
			{
				attributeToColorResults.Add(attributeType, new JobColorResult());
			}
			attributeToColorResults[attributeType].AddResult(actualValue, controlExceeded);
		}

		/// <summary>
		/// Adds a premade JobColorResult for a given attribute type.
		/// </summary>
		public void SetJobColorResult(EAttributeType attributeType, JobColorResult jobColorResult)
		{
			// Unlike AddColorResult, this does not merge: a second premade result for the same
			// attribute type throws rather than replacing the first.
			if (!attributeToColorResults.ContainsKey(attributeType))
			{
				attributeToColorResults.Add(attributeType, jobColorResult);
			}
			else
			{
				throw new ApplicationException("The " + nameof(EAttributeType) + " " + attributeType + " has already been added to this object");
			}
		}

		/// <summary>
		/// List of all EAttributeTypes found in the report
		/// </summary>
		public List<EAttributeType> AttributeTypes
		{
			// Returns a new list each call, so callers can modify it without affecting the
			// dictionary; order follows the dictionary's key enumeration.
			get { return new List<EAttributeType>(attributeToColorResults.Keys); }
		}
		
		/// <summary>
		/// Returns the CWD results for a given attribute type.
		/// </summary>
		/// <param name="attributeType">attribute type to return the CWD results for</param>
		/// <returns>The color with pass results for the attribute type.</returns>
		public virtual JobColorResult GetColorResultFor(EAttributeType attributeType)
		{
			// Throws KeyNotFoundException for an attribute type that was never added; check
			// AttributeTypes first when unsure.
			return attributeToColorResults[attributeType];
		}


		#endregion

		#region private methods and members

		/// <summary>
		/// Only ever assigned in the constructor, so it is never null.
		/// </summary>
		private readonly Dictionary<EAttributeType, JobColorResult> attributeToColorResults;

		#endregion
	}
}
