using System;

using AlraLio.Utility;

namespace ATSIICore.ColorLookUp
{
    /// <summary>
    /// Pairs a color key with its color data; the data must not be null, but the key may be.
    /// </summary>
    public class ColorKeyColorDataItem
    {
    	private ColorKey m_ck;
    	private ColorData m_cd;
    	
    	public ColorData ColorData
    	{
    		get
    		{
    			return m_cd;
    		}
    	}
    	
    	public ColorKey ColorKey
    	{
    		get
    		{
    			return m_ck;
    		}
    	}

		public ColorKeyColorDataItem(ColorKey ck, ColorData cd)
        {
        	if (cd == null)
        	{
        		throw new ArgumentNullException("cd");
        	}
        	
    		m_ck = ck;
    		m_cd = cd;
    	}
    
		public override int GetHashCode()
		{
			// The hash code stays the object's own: two "equal" items would land
			// at the same index in a hashtable, although they may not be
			// referring to the same object.
			
			// For most purposes Object.GetHashCode is fine.
			
			return base.GetHashCode();
		}

		/// <summary>
		/// Equality uses the values of both key and data. Two null keys count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			ColorKeyColorDataItem item = obj as ColorKeyColorDataItem;
			
			if (item == null)
			{
				return false;
			}
			
			if (!object.Equals(this.ColorKey, item.ColorKey))
			{
				return false;
			}
			
			if (!this.ColorData.Equals(item.ColorData))
			{
				return false;
			}
			
			return true;
		}
	}
}
