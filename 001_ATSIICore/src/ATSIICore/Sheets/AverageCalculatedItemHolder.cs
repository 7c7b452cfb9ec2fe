/*
 * Holds a list of averaged calculation items and can reset every item in it. The setter rejects
 * null, but the getter returns null until a list has been set.
 */
using System;
using System.Collections.Generic;

namespace ATSIICore.Sheets
{
	public class AverageCalculatedItemHolder
	{
		private IList<AveragedCalculationItem> _averagedCalculationItems;
		public void SetAveragedCalculationItems(IList<AveragedCalculationItem> averagedCalculationItems)
		{
			if (averagedCalculationItems == null)
			{
				throw new ArgumentNullException("averagedCalculationItems");
			}

			_averagedCalculationItems = averagedCalculationItems;
		}

		public virtual IList<AveragedCalculationItem> GetAveragedCalculationItems()
		{
			return _averagedCalculationItems;
		}

		public virtual void ResetAverageCalculatedItems()
		{
			// Goes through the virtual getter, so a subclass supplying its own list has that list
			// reset. A null list is skipped.
			if (GetAveragedCalculationItems() != null)
			{
				foreach (AveragedCalculationItem averagedCalculationItem in GetAveragedCalculationItems())
				{
					averagedCalculationItem.Reset();
				}
			}
		}
	}
}
