using System.Windows.Forms;

namespace ATSIICore.Database.Selection
{
	/// <summary>
	/// Summary description for DatabaseSelectionLauncher.
	/// </summary>
	public class DatabaseSelectionLauncher : IDatabaseSelectionLauncher
	{
		/// <summary>
		/// The builder of the Database Selection GUI.
		/// </summary>
		private DatabaseSelectionBuilder m_builder;

		/// <summary>
		/// Initializes a new instance of the <see cref="DatabaseSelectionLauncher"/> class.
		/// </summary>
		/// <param name="builder">The builder.</param>
		public DatabaseSelectionLauncher(DatabaseSelectionBuilder builder)
		{
			m_builder = builder;
		}
	
		/// <summary>
		/// Launches the <see cref="DlgSelectDatabase"/>.
		/// </summary>
		/// <returns>The selected database; null otherwise.</returns>
		public string ChangeDatabaseSelection(IWin32Window parent)
		{
			// The builder creates the view, the model and the presenter; the presenter ties view
			// and model together, so its return value is not kept.
			IDatabaseSelectionView view = m_builder.CreateIDatabaseSelectionView();
			IDatabaseSelectionItem model = m_builder.CreateDatabaseSelectionModel();
			m_builder.CreateDatabaseSelectionPresenter(view, model);

			DialogResult result = view.ShowDialog(parent);
			// Any result other than OK, including a closed dialog, means no selection and returns
			// null.
			if(result == DialogResult.OK)
			{
				return model.GetSelection();
			}
			return null;
		}
	}
}
