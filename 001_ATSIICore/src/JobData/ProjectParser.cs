/*
 * Reads names out of a Project into flat arrays: color bar names, paper color keys and ink color
 * keys. Each method visits the Project's fields in a fixed front-then-back order and drops null
 * names, so the length of each result depends on what the Project holds.
 */
using System;

namespace JobData
{
	public class ProjectParser
	{
		private Project m_jt;

		public ProjectParser(Project jt) 
		{
			if (jt == null)
			{
				throw new ArgumentNullException("jt");
			}
			
			m_jt = jt;		     
		}

		public string GetPressName()
		{
			return m_jt.StrPress;
		}

		public string[] GetColorBarNames()
		{		      
			// The order is front bottom, front top, back bottom, back top; a one-sided project
			// with a single bar yields one name.
			System.Collections.ArrayList arr = new System.Collections.ArrayList();
			if (m_jt.StrColorBarFrontBottom != null)
				arr.Add(m_jt.StrColorBarFrontBottom);
			if (m_jt.StrColorBarFrontTop != null)
				arr.Add(m_jt.StrColorBarFrontTop);
			if (m_jt.StrColorBarBackBottom != null)
				arr.Add(m_jt.StrColorBarBackBottom);
			if (m_jt.StrColorBarBackTop != null)
				arr.Add(m_jt.StrColorBarBackTop);

			return (string[])(arr.ToArray(typeof(string)));
		}

		public ATSIICore.ColorKey[] GetPaperNames()
		{
			System.Collections.ArrayList arr = new System.Collections.ArrayList();
			// Each key pairs a color name with its library, front paper first; a side whose color
			// name is null is left out.
			if (m_jt.StrPaperReflColName != null)
				arr.Add(new ATSIICore.ColorKey(m_jt.StrPaperReflColName, m_jt.StrPaperReflLibName));
			if (m_jt.StrBackPaperReflColName != null)
				arr.Add(new ATSIICore.ColorKey(m_jt.StrBackPaperReflColName, m_jt.StrBackPaperReflLibName));
			return (ATSIICore.ColorKey[])(arr.ToArray(typeof(ATSIICore.ColorKey)));
		}

		public ATSIICore.ColorKey[] GetColorNames()
		{
			System.Collections.ArrayList arr = new System.Collections.ArrayList();
			
			// Name and library arrays are paired by index, so each library array must be at least
			// as long as its name array. Both name arrays must be non-null, since their Length is
			// read.
			for (int i = 0; i < m_jt.ArrStrFrontInkColorNames.Length; i++)
			{
				if (m_jt.ArrStrFrontInkColorNames[i] != null)
					arr.Add(new ATSIICore.ColorKey(m_jt.ArrStrFrontInkColorNames[i], m_jt.ArrStrFrontColorLibraryNames[i]));
			}

			for (int i = 0; i < m_jt.ArrStrBackInkColorNames.Length; i++)
			{
				if (m_jt.ArrStrBackInkColorNames[i] != null)
					arr.Add(new ATSIICore.ColorKey(m_jt.ArrStrBackInkColorNames[i], m_jt.ArrStrBackColorLibraryNames[i]));
			}

			return (ATSIICore.ColorKey[])(arr.ToArray(typeof(ATSIICore.ColorKey)));
		}
	}
}
