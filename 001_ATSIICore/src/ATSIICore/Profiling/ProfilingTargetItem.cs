/*
 * Holds the settings of one profiling target and converts them between compact stored numbers and
 * the enums callers use. Colour space, target type and subtype are stored as bytes holding
 * ProfilingColorSpaceHelper, ProfilingTargetTypeHelper and ProfilingTargetSubtypeHelper values.
 * The scramble flag is an int holding a ProfilingTargetScrambledHelper value, and the aperture is
 * the byte of its eApertureType. The properties translate between these and mgColorSpace,
 * mgOutputTargetType, mgOutputTargetSubtype and bool on every get and set. GetColorSpaceStr and
 * GetColorSpaceID turn the stored colour space into a label or a numeric id.
 */
using System;
using System.Collections;

using AlraLio.Utility;
using AlraLio.Localization;
using ProxyPort;

namespace ATSIICore.Profiling
{
	/// <summary>
	/// Settings of a profiling target.
	/// </summary>
    [Serializable()]
    public class ProfilingTargetItem 
	{
        
		#region Member Variables
        /// <summary>
        /// Starts at -1 until ID is set; Equals does not compare it. Because the class is marked
        /// Serializable, these internal fields are what the runtime's field-based serializers write
        /// and read.
        /// </summary>
        internal int m_nID = -1;
        /// <summary>
        /// Starts as an empty string rather than null; ToString returns it directly, and Equals
        /// calls m_strName.Equals on it.
        /// </summary>
        internal string m_strName = "";
        internal string m_strDescription = "None";
        /// <summary>
        /// The aperture is kept as the byte value of an eApertureType, so this default reads back
        /// through Aperture as (eApertureType)1.
        /// </summary>
        internal byte m_nAperture = 1;
        internal double m_dSize = 500.0;
        /// <summary>
        /// These defaults give a CMYK colour space, the standard target type and the TriSpot2
        /// subtype. Through the properties they read back as mgeCsCmyk, mgePstStandard and
        /// mgePssLow.
        /// </summary>
        internal byte  m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace2;
        internal byte  m_nTargetType = (byte)ProfilingTargetTypeHelper.TargetType2;
        internal byte  m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot2;
        /// <summary>
        /// 100 * 4 is a constant expression, so the default ink limit is 400.
        /// </summary>
        internal int   m_nTargetInkLimit = 100 * 4;
        /// <summary>
        /// With this default, TargetScrambled reads as true.
        /// </summary>
        internal int m_nTargetScrambled = (int)ProfilingTargetScrambledHelper.ScrambledTrue; 
        internal double m_dPatchWidth = 3.17646706;
        internal double m_dPatchHeight = 2.1;
        internal byte  m_nPatchNumRows = 5;

        /// <summary>
        /// Filled only through the SpotColors setter here, and not compared by Equals.
        /// </summary>
        internal ArrayList m_lstSpotColors = new ArrayList();
		#endregion //Member Variables

		#region Constructors and Destructors

        public ProfilingTargetItem()
		{
		}

		#endregion //Constructors and Destructors

		#region Member Functions
        /// <summary>
        /// The item is shown by its name, so an item whose name was never set turns into an empty
        /// string.
        /// </summary>
        public override string  ToString()
        {
            return m_strName;
        }
        

        /// <summary>
        /// For the default CMYK item this gives "CMYK". Any stored value not listed, such as a
        /// number written straight into the internal field, gives "None".
        /// </summary>
        public string GetColorSpaceStr()
        {
            switch (m_nTargetColorSpace)
            {
                case (int)ProfilingColorSpaceHelper.Colorspace1:
                    return "RGB";
                case (int)ProfilingColorSpaceHelper.Colorspace2:
                    return "CMYK";
                case (int)ProfilingColorSpaceHelper.Colorspace5:
                    return "5 Color";
                case (int)ProfilingColorSpaceHelper.Colorspace6:
                    return "6 Color";
                case (int)ProfilingColorSpaceHelper.Colorspace7:
                    return "7 Color";
                case (int)ProfilingColorSpaceHelper.Colorspace8:
                    return "8 Color";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Uses the same six cases as GetColorSpaceStr: RGB gives 100, CMYK 101, and 5 to 8 colours
        /// give 103 to 106. 102 is never returned, and an unlisted value gives 0.
        /// </summary>
        public int GetColorSpaceID()
        {
            switch (m_nTargetColorSpace)
            {
                case (int)ProfilingColorSpaceHelper.Colorspace1:
                    return 100;
                case (int)ProfilingColorSpaceHelper.Colorspace2:
                    return 101;
                case (int)ProfilingColorSpaceHelper.Colorspace5:
                    return 103;
                case (int)ProfilingColorSpaceHelper.Colorspace6:
                    return 104;
                case (int)ProfilingColorSpaceHelper.Colorspace7:
                    return 105;
                case (int)ProfilingColorSpaceHelper.Colorspace8:
                    return 106;
                default:
                    return 0; //NA
            }
        }

		#endregion //Member Functions

		#region Accessor Methods
        /// <summary>
        /// Two items are equal when name, description, aperture, size, colour space, type, subtype,
        /// ink limit, scramble flag, patch width, patch height and row count all match. Because ID
        /// and spot colours are left out, items with different IDs can still be equal. An argument
        /// that is null or not a ProfilingTargetItem fails the first check and returns false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (!(obj is ProfilingTargetItem))
                return false;
            // If parameter is null return false:
            if (obj == null)
            {
                return false;
            }

            ProfilingTargetItem p = (ProfilingTargetItem)obj;
            // String.Equals here is ordinal and case-sensitive, so "Target" and "target" are
            // different names.
            if (!this.m_strName.Equals(p.m_strName))
                return false;
            if (!this.m_strDescription.Equals(p.m_strDescription))
                return false;
            if (m_nAperture != p.m_nAperture)
                return false;
            // Size and the patch dimensions are compared with exact floating-point equality, so
            // 500.0 and 500.0000001 count as different.
            if (this.m_dSize != p.m_dSize)
                return false;
            if (m_nTargetColorSpace != p.m_nTargetColorSpace)
                return false;
            if (m_nTargetType != p.m_nTargetType)
                return false;
            if (m_nTargetSubtype != p.m_nTargetSubtype)
                return false;
            if (m_nTargetInkLimit != p.m_nTargetInkLimit)
                return false;
            if (m_nTargetScrambled != p.m_nTargetScrambled)
                return false;
            if (m_dPatchWidth != p.m_dPatchWidth)
                return false;
            if (m_dPatchHeight != p.m_dPatchHeight)
                return false;
            if (m_nPatchNumRows != p.m_nPatchNumRows)
                return false;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		/// <summary>
		/// Gets or sets the ID of the target item.
		/// </summary>
        public int ID
		{
            get
            {
                return m_nID;
            }
            set
            {
                m_nID = value;
            }
		}
		
		/// <summary>
		/// Gets or sets the name of the target item.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return m_strName;
			}
			set
			{
				m_strName = value;
			}
		}

		/// <summary>
		/// Gets or sets the description of the target item.
		/// </summary>
        public string Description
		{
			get
			{
				return m_strDescription;
			}
			set
			{
                m_strDescription = value;
			}
		}

        public virtual eApertureType Aperture
        {
            set
            {
                // The enum value is narrowed to a byte here and cast back to eApertureType on get.
                m_nAperture = (byte)value;
            }
            get
            {
                return (eApertureType)m_nAperture;
            }
        }

        public double Size
        {
            get
            {
                return m_dSize;
            }
            set
            {
                m_dSize = value;
            }
        }

        public mgColorSpace TargetColorSpace
        {
            set
            {
                // A value outside the six cases leaves the stored colour space as it was.
                switch (value)
                {
                    case mgColorSpace.mgeCsRgb://(mgColorSpace)'RGB '
                        m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace1;
                        break;
                    case mgColorSpace.mgeCsCmyk: //(mgColorSpace)'CMYK'
                        m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace2;
                        break;
                    case mgColorSpace.mgeCs5color://(mgColorSpace)'5CLR'
                        m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace5;
                        break;
                    case mgColorSpace.mgeCs6color://(mgColorSpace)'6CLR'
                        m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace6;
                        break;
                    case mgColorSpace.mgeCs7color://(mgColorSpace)'7CLR'
                        m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace7;
                        break;
                    case mgColorSpace.mgeCs8color://(mgColorSpace)'8CLR'
                        m_nTargetColorSpace = (byte)ProfilingColorSpaceHelper.Colorspace8;
                        break;
                }
            }
            get
            {
                // If the stored byte matches none of the six cases, the getter returns
                // (mgColorSpace)(-1).
                mgColorSpace retVal = (mgColorSpace)(-1);
                switch (m_nTargetColorSpace)
                {
                    case (int)ProfilingColorSpaceHelper.Colorspace1:
                        retVal = mgColorSpace.mgeCsRgb;
                        break;
                    case (int)ProfilingColorSpaceHelper.Colorspace2:
                        retVal = mgColorSpace.mgeCsCmyk;
                        break;
                    case (int)ProfilingColorSpaceHelper.Colorspace5:
                        retVal = mgColorSpace.mgeCs5color;
                        break;
                    case (int)ProfilingColorSpaceHelper.Colorspace6:
                        retVal = mgColorSpace.mgeCs6color;
                        break;
                    case (int)ProfilingColorSpaceHelper.Colorspace7:
                        retVal = mgColorSpace.mgeCs7color;
                        break;
                    case (int)ProfilingColorSpaceHelper.Colorspace8:
                        retVal = mgColorSpace.mgeCs8color;
                        break;
                }

                return retVal;
            }
        }

        public mgOutputTargetType TargetType
        {
            set
            {
                // Any value other than these four leaves m_nTargetType as it was.
                switch (value)
                {
                    case mgOutputTargetType.mgePstStandard: //2
                        m_nTargetType = (byte)ProfilingTargetTypeHelper.TargetType2;
                        break;
                    case mgOutputTargetType.mgePstIT8_3://3
                        m_nTargetType = (byte)ProfilingTargetTypeHelper.TargetType3;
                        break;
                    case mgOutputTargetType.mgePstIT8_4://4
                        m_nTargetType = (byte)ProfilingTargetTypeHelper.TargetType4;
                        break;
                    case mgOutputTargetType.mgePstECI://5
                        m_nTargetType = (byte)ProfilingTargetTypeHelper.TargetType5;
                        break;
                }


            }
            get
            {
                // An unrecognized stored type reads back as mgePstStandard.
                mgOutputTargetType retVal = mgOutputTargetType.mgePstStandard;
                switch ((ProfilingTargetTypeHelper)m_nTargetType)
                {
                    case ProfilingTargetTypeHelper.TargetType2://2
                        retVal = mgOutputTargetType.mgePstStandard;
                        break;
                    case ProfilingTargetTypeHelper.TargetType3://3
                        retVal = mgOutputTargetType.mgePstIT8_3;
                        break;
                    case ProfilingTargetTypeHelper.TargetType4://4
                        retVal = mgOutputTargetType.mgePstIT8_4;
                        break;
                    case ProfilingTargetTypeHelper.TargetType5://5
                        retVal = mgOutputTargetType.mgePstECI;
                        break;
                }
                return retVal;
            }
        
        }

        public mgOutputTargetSubtype TargetSubtype
        {

            set
            {
                // mgePssNone is stored as NA, and any value not listed leaves the stored subtype
                // as it was.
                switch (value)
                {
                    case mgOutputTargetSubtype.mgePssNone://-1
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.NA;
                        break;
                    case mgOutputTargetSubtype.mgePssBelowLow: //1
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot1;
                        break;
                    case mgOutputTargetSubtype.mgePssLow://2;
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot2;
                        break;
                    case mgOutputTargetSubtype.mgePssBelowNormal://3;
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot3;
                        break;
                    case mgOutputTargetSubtype.mgePssNormal://4;
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot4;
                        break;
                    case mgOutputTargetSubtype.mgePssAboveNormal://5;
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot5;
                        break;
                    case mgOutputTargetSubtype.mgePssHigh://6;
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot6;
                        break;
                    case mgOutputTargetSubtype.mgePssAboveHigh://7;
                        m_nTargetSubtype = (byte)ProfilingTargetSubtypeHelper.TriSpot7;
                        break;
                }


            }
            get
            {
                // A stored subtype that matches no case reads back as mgePssBelowNormal, not as
                // mgePssNone.
                mgOutputTargetSubtype retVal = mgOutputTargetSubtype.mgePssBelowNormal;
                switch ((ProfilingTargetSubtypeHelper)m_nTargetSubtype)
                {
                    case ProfilingTargetSubtypeHelper.NA://-1
                        retVal = mgOutputTargetSubtype.mgePssNone;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot1://1
                        retVal = mgOutputTargetSubtype.mgePssBelowLow;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot2://2;
                        retVal = mgOutputTargetSubtype.mgePssLow;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot3://3;
                        retVal = mgOutputTargetSubtype.mgePssBelowNormal;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot4://4;
                        retVal = mgOutputTargetSubtype.mgePssNormal;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot5://5;
                        retVal = mgOutputTargetSubtype.mgePssAboveNormal;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot6://6;
                        retVal = mgOutputTargetSubtype.mgePssHigh;
                        break;
                    case ProfilingTargetSubtypeHelper.TriSpot7://7;
                        retVal = mgOutputTargetSubtype.mgePssAboveHigh;
                        break;
                }
                return retVal;
            }
        }

        public int TargetInkLimit
        {

            set
            {
                // Stored as given; no range is checked.
                m_nTargetInkLimit = value;
            }
            get
            {
                return m_nTargetInkLimit;
            }
        }

        public virtual bool TargetScrambled
        {

            set
            {
                // This setter only ever writes ScrambledTrue or ScrambledFalse.
                if (value)
                    m_nTargetScrambled = (int)ProfilingTargetScrambledHelper.ScrambledTrue;
                else
                    m_nTargetScrambled = (int)ProfilingTargetScrambledHelper.ScrambledFalse;
            }
            get
            {
                // The result starts at true, so only a stored ScrambledFalse gives false; any
                // other stored number, known or not, reads as true.
                bool retVal = true;
                switch (m_nTargetScrambled)
                {
                    case (int)ProfilingTargetScrambledHelper.ScrambledFalse:
                        retVal = false;
                        break;
                    case (int)ProfilingTargetScrambledHelper.ScrambledTrue:
                        retVal = true;
                        break;
                }
                return retVal;
            }

        }

        
        public double PatchWidth
        {
            set
            {
                m_dPatchWidth = value;
            }
            get
            {
                return m_dPatchWidth;
            }
        }

        public double PatchHeight
        {

            set
            {
                m_dPatchHeight = value;
            }
            get
            {
                return m_dPatchHeight;
            }
        }

        public byte PatchNumRows
        {

            set
            {
                // A byte, so the row count can only be from 0 to 255.
                m_nPatchNumRows = value;
            }
            get
            {
                return m_nPatchNumRows;
            }
        }

        public SpotColor[] SpotColors
        {
            set
            {
                // Replaces the whole list: it is cleared, then each element of value is copied in
                // order, so later changes to the caller's array do not reach this item.
                m_lstSpotColors.Clear();
                for (int i = 0; i < value.GetLength(0); i++)
                    m_lstSpotColors.Add(value[i]);
            }
            get
            {
                // Builds a new SpotColor array on every read; writing into that array does not
                // change the stored list.
                return (SpotColor[])m_lstSpotColors.ToArray(typeof(SpotColor));
            }
        }
		#endregion //Accessor Methods

	}
}
