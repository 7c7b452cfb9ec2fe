/*
 * A PressLoader that always returns the press given at construction, whatever press name is
 * requested.
 */
using System;
using PressInterface;

namespace ATSIICore.JobLoading
{
	public class PressLoaderFromMemory : PressLoader
	{
		private Press m_Press;

		public PressLoaderFromMemory(Press press)
		{
			if (press == null)
				throw new ArgumentNullException("press");

			m_Press = press;
		}

		public override Press LoadPress(string strPressName)
		{
			return m_Press;
		}
	}
}
