using System;
using ATSIICore.Targets;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using System.Windows.Forms;
using Util;

namespace ATSIICore.Inks
{
	/// <summary>
	/// Serializable, so renaming or retyping these fields can break data saved earlier.
	/// </summary>
	[Serializable]
	public class Ink : IColorContainer, ICloneable
	{
		private String m_strInkUniqueName;
		private String m_strColorLibraryName;
		private EDensityResponse m_eFilter;
		private ColorData m_ColorData;
		private EStandardType m_eStandardType;

		public Ink(String strInkUniqueName, String strColorLibraryName, EDensityResponse eFilter, ColorData colorData, EStandardType standardType)
		{
			m_strInkUniqueName    = strInkUniqueName;
			m_strColorLibraryName = strColorLibraryName;
			m_eFilter             = eFilter;
			m_ColorData           = colorData;
			m_eStandardType		  = standardType;
		}

		public Ink(TargetColor tc) : this(tc.ColorName, tc.ColorGroupName, tc.DensityResponse, tc.ColorData, tc.StandardType)
		{
            
		}

		protected Ink()
		{
		}

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone shares the color data reference, so it is replaced with its own copy to
		/// keep edits to the clone off the original.
		/// </summary>
		public Object Clone()
		{
			Ink ret = (Ink) MemberwiseClone();

			if (m_ColorData == null)
			{
				ret.m_ColorData = null;
			}
			else
			{
				ret.m_ColorData = (ColorData) m_ColorData.Clone();
			}

			return ret;
		}

		#endregion

		public static Ink CreateDefaultInk(String strColorLibraryName)
		{
			// Thirty-one values, all 100.0, serve as the placeholder color data for a new ink.
			double[] colorArray = new double[] {
				100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0,
				100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0,
				100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0, 100.0,
				100.0 };

			ColorData colorData = new ColorData(colorArray, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

			// The new ink gets the localized default name, the visual density response and no
			// standard type.
			return new Ink(ResourceBundleATSIICore.GetResourceBundle().GetString("New Ink Name"), strColorLibraryName, EDensityResponse.VISUAL_RESPONSE, colorData, EStandardType.NONE);
		}

		#region IAttribute implementation

		public virtual String InkUniqueName
		{
			get
			{
				return m_strInkUniqueName;
			}
			set
			{
				m_strInkUniqueName = value;
			}
		}


		#endregion IAttribute implementation

		#region IColorContainer implementation

		/// <summary>
		/// The color name and the unique ink name are the same value, so renaming the ink also
		/// changes its color name.
		/// </summary>
		public virtual String GetColorName()
		{
			return m_strInkUniqueName;
		}

		public String ColorLibraryName
		{
			get
			{
				return m_strColorLibraryName;
			}
			set
			{
				m_strColorLibraryName = value;
			}
		}

		public String GetColorGroupName()
		{
			return m_strColorLibraryName;
		}

		public virtual ColorData GetInkColor()
		{
			return m_ColorData;
		}

		#endregion IColorContainer implementation

		public virtual System.Drawing.Color GetColor()
		{
			return global::Util.ColorUtility.GetDisplayColor(m_ColorData);
		}

		public EDensityResponse DensityResponse
		{
			get
			{
				return m_eFilter;
			}
		}

		/// <summary>
		/// The standard for which this ink is used, if it's used in any targets.
		/// </summary>
		public virtual EStandardType StandardType
		{
			get
			{
				return this.m_eStandardType;
			}
		}

		/// <summary>
		/// Return the name of this ink.
		/// </summary>
		/// <returns>The name of this ink.</returns>
		override public String ToString()
		{
			return InkUniqueName;
		}

		/// <summary>
		/// Test whether this ink is equal to another object.
		/// </summary>
		/// <param name="obj">Another object to test against.</param>
		/// <returns>True if this ink is equal to the object, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			
			//Only really cares if all members are equal
			Ink otherInk = obj as Ink;
			if (otherInk == null)
			{
				return false;
			}

			// A null or non-Ink argument is not equal. Color data may be null on either side.
			// GetHashCode is not overridden to match, so inks that are equal may still
			// hash differently.
			return  (InkUniqueName.Equals(otherInk.InkUniqueName) &&
				GetColorGroupName() == otherInk.GetColorGroupName() &&
				DensityResponse == otherInk.DensityResponse &&
				object.Equals(GetInkColor(), otherInk.GetInkColor()) &&
				StandardType.Equals(otherInk.StandardType));
		}
	}
}
