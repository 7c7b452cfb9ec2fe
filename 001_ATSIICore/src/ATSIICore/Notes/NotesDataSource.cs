using System.Collections;

namespace ATSIICore.Notes
{
	/// <summary>
	/// Base for stores of job and sheet notes; the shown factory hands out template and per-job
	/// database implementations.
	/// </summary>
	public abstract class NotesDataSource
	{
		#region ctor
		protected NotesDataSource()
		{
		}
		#endregion ctor

		#region abstract members
		
		public abstract ArrayList GetSheetNotes();

		public abstract ArrayList GetJobNotes();

		/// <summary>
		/// Stores the note in the database.
		/// </summary>
		/// <param name="note">The note to store.</param>
		/// <returns>
		///		The ID of the stored note.
		/// </returns>
		public abstract int StoreNote(Note note);

		/// <summary>
		/// Gets the job note with the specified text.
		/// </summary>
		public abstract Note GetJobNoteByNoteText(string strNoteText);

		/// <summary>
		/// Gets the sheet note with the specified text.
		/// </summary>
		public abstract Note GetSheetNoteByNoteText(string strNoteText);
				
		/// <summary>
		/// Removes the specified note from the data store.
		/// </summary>
		public abstract void RemoveNote(Note note);


		#endregion abstract members
	}
}
