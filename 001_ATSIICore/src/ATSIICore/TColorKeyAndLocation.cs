/*
 * Pairs a ColorKey with a side flag and an ink well number, and the two-argument constructor sets
 * the well number to -1.
 */
namespace ATSIICore
{
	public struct TColorKeyAndLocation
	{
		public ColorKey			m_ColorKey;
		public bool				m_Side;
		public int				m_InkWellNumber;

		public TColorKeyAndLocation(ColorKey ck, bool bSide, int iInkWellNumber)
		{
			m_ColorKey = ck;
			m_Side = bSide;
			m_InkWellNumber = iInkWellNumber;
		}
		
		public TColorKeyAndLocation(ColorKey ck, bool bSide) : this(ck, bSide, -1)
		{
		}
	}
}
