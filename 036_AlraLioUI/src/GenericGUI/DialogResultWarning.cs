namespace GenericGUI
{
	/// <summary>
	/// Possible answers to a warning about unsaved changes.
	/// </summary>
	public enum DialogResultWarning
	{
		/// <summary>
		/// Ordinals count from 0, so reordering changes any stored or compared integer.
		/// </summary>
		SaveAndClose,
		SaveAndOpenTargets,
		DoNotSave,
		Cancel
	}
}
