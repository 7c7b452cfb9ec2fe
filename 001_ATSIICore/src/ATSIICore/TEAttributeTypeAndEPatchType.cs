using ColorBar;

namespace ATSIICore
{
    /// <summary>
	/// Holds one of the valid attribute types and a value/patch type pair
	/// </summary>
	public struct TEAttributeTypeAndEPatchType
	{
		/// <summary>
		/// The type of getting/setting attribute being done
		/// </summary>
		public EAttributeType m_eAttrType;
		/// <summary>
		/// The element id/patch type pair that cooresponds to m_eAttrType
		/// </summary>
		public EPatchType m_ePatchType;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="eAttrType">The type of attribute being set</param>
		/// <param name="ePatchType">The <see cref="EPatchType">patch type/element id pair</see> that corresponds to eAttrType</param>
		public TEAttributeTypeAndEPatchType(EAttributeType eAttrType, EPatchType ePatchType)
		{
			m_eAttrType = eAttrType;
			m_ePatchType = ePatchType;
		}
    }
}
