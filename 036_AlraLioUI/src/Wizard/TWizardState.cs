namespace AlraLio.UI.Wizard
{
	/// <summary>
	/// Summary description for TWizardState.
	/// </summary>
	public struct TWizardState
	{
		/// <summary>
		/// This is a struct, so changing a copy leaves the caller's state unchanged.
		/// </summary>
		public bool bForward;
		public bool bIsModified;
	}
}
