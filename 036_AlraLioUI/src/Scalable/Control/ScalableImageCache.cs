/*
 * Scales images once per combination of control type, control state and transparent colour, and
 * keeps each result in a hashtable. Later requests for the same combination get the stored image
 * back.
 */
namespace AlraLio.UI.Scalable.Control
{
using System;
using System.Collections;
using System.Drawing;

 //---------------------------------------------------------------------------
/// <summary>
///    This class holds cached scalable images.
/// </summary>
//---------------------------------------------------------------------------
public class ScalableImageCache
{
	/// <summary>
	/// Used as a hashtable key through default struct equality, which compares all three fields.
	/// </summary>
	private struct ScalableImageKey
	{
		private Type m_Type ;
		private ScalableControl.EState m_State ;
		private Color m_ClrTransparent ;

		public ScalableImageKey(Type type,
		                        ScalableControl.EState state,
		                        Color clrTransparent)
		{
			m_Type = type ;
			m_State = state ;
			m_ClrTransparent = clrTransparent ;
		}
	}

	private Hashtable m_hash ;

	//------------------------------------------------------------------
	/// <summary>
	///    Basic Constructor.
	/// </summary>
	//------------------------------------------------------------------
	public ScalableImageCache()
	{
		m_hash = new Hashtable() ;
	}

	public virtual Image GetScaledImage(Type type,
	                                    ScalableControl.EState eImageState,
	                                    Image rawImage,
	                                    Color clrTransparent)
	{
		// The lookup and the insert happen under one lock. Otherwise two threads could both miss
		// the cache, and the second Add would throw on the duplicate key.
		lock(m_hash.SyncRoot)
		{
			ScalableImageKey key =
			    new ScalableImageKey(type, eImageState, clrTransparent) ;

			// On a hit, rawImage is ignored, so the first image scaled for a key is the one
			// returned for it.
			if (m_hash.ContainsKey(key))
			{
				return (Image)m_hash[key] ;
			}

			Image thisImage = ScreenResolution.ScaleImage(rawImage,
			                                              clrTransparent) ;
			m_hash.Add(key, thisImage) ;
			return thisImage ;
		}
	}
}  // public class ScalableImageCache

} // module ScalableControl
