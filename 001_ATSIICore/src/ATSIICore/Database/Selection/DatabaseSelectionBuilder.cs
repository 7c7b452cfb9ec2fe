using AlraLio.Utility;
using System.Windows.Forms.Design;
using GenericGUI;

namespace ATSIICore.Database.Selection
{
	/// <summary>
	/// Summary description for DatabaseSelectionBuilder.
	/// </summary>
	public class DatabaseSelectionBuilder
	{

		/// <summary>
		/// The new database restorer.
		/// </summary>
		private IDatabaseRestorer m_dbRestorer;

		/// <summary>
		/// The factory that creates the database selection dialog.
		/// </summary>
		private TypeConstructorFactory m_databaseSelectionType;

		/// <summary>
		/// Initializes a new instance of the <see cref="DatabaseSelectionBuilder"/> class.
		/// </summary>
		/// <param name="dbRestorer">The db restorer.</param>
		/// <param name="shower">The shower.</param>
		public DatabaseSelectionBuilder(DatabaseRestorer dbRestorer, ShowerWaitDialog shower)
		{
			m_shower = shower;
			m_dbRestorer = dbRestorer;
			// The factory builds the dialog type with culture-specific resources; Initialize must
			// run before GetCreatedType is called.
			m_databaseSelectionType = new TypeConstructorFactoryCultureSpecific(typeof (DlgDatabaseSelection));
			m_databaseSelectionType.Initialize();
		}

		protected DatabaseSelectionBuilder(){}

		/// <summary>
		/// Creates the IDatabaseSelectionGUI view.
		/// </summary>
		/// <returns></returns>
		public virtual IDatabaseSelectionView CreateIDatabaseSelectionView()
		{
			return  (DlgDatabaseSelection)m_databaseSelectionType.GetCreatedType();
		}

		/// <summary>
		/// Creates the <see cref="DatabaseSelectionPresenter"/> which is the Presenter for the MVC model.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="model">The model.</param>
		/// <returns></returns>
		public virtual DatabaseSelectionPresenter CreateDatabaseSelectionPresenter(IDatabaseSelectionView view, IDatabaseSelectionItem model)
		{
			// The model is cast to IDatabaseSelectionModel, so a model from an overridden
			// CreateDatabaseSelectionModel must implement that interface too.
			return new DatabaseSelectionPresenter(view, (IDatabaseSelectionModel)model, m_shower);
		}

		/// <summary>
		/// Creates the the <see cref="DatabaseSelectionModel"/> which represents the Model in the MVC model.
		/// </summary>
		/// <returns></returns>
		public virtual IDatabaseSelectionItem CreateDatabaseSelectionModel()
		{
			return new DatabaseSelectionModel(m_dbRestorer);
		}

		/// <summary>
		/// The Shower used to display wait messages.
		/// </summary>
		private ShowerWaitDialog m_shower;
	}
}
