/*
 * Lists the model's selection choices in the view and applies the user's pick. The constructor
 * registers the selection handler, then fills the list from the model. When a selection is made,
 * the handler wraps the model's SetSelection call in a long task and runs it under a wait dialog.
 * The view closes only if that call returns. If it throws, an error box is shown instead.
 */
using GenericGUI;
using AlraLio.Utility;

namespace ATSIICore.Database.Selection
{
	public class DatabaseSelectionPresenter
	{
		private IDatabaseSelectionView m_view;
		private IDatabaseSelectionModel m_model;
		private	ShowerWaitDialog	m_shower;
		
		public DatabaseSelectionPresenter(IDatabaseSelectionView view, IDatabaseSelectionModel model, ShowerWaitDialog shower)
		{
			m_view = view;
			m_model = model;
			m_shower = shower;

			AttachListeners();
			InitializeView();
		}

		private void AttachListeners()
		{
			m_view.AddListSelectionEventHandler(new GenericEventHandler(OnListSelection));
		}

		private void InitializeView()
		{
			string[] list = m_model.GetSelectionList();
			m_view.SetSelectionList(list);
		}

		private void OnListSelection()
		{
			string selection = m_view.GetSelection();
			// The selected string is read now and stored in the task, so the task applies the
			// value chosen at this moment.
			SetSelectionLongTask	longTask = new SetSelectionLongTask(m_model, selection);
			try
			{	
				//we show wait dialog with long task
				m_shower.ShowWaitDialog(longTask, this, ResourceBundleATSIICore.GetResourceBundle().GetString("PREPARING REPORTING DATABASE"));
				// Reached only when ShowWaitDialog returns without throwing; on an exception the
				// view stays open.
				m_view.Close();
			}
			catch(System.Exception e) //if error, we need to show message box
			{
				m_shower.PopupErrorMessageBox(e);
			}
		}

		private class SetSelectionLongTask	:	ILongTask
		{
			private	IDatabaseSelectionModel	m_selectionModel;
			private	string					m_selection;

			public	SetSelectionLongTask(IDatabaseSelectionModel model, string selection)
			{
				m_selectionModel = model;
				m_selection = selection;
			}

			/// <summary>
			/// The obj argument is ignored; only the stored model and selection are used.
			/// </summary>
			public	void DoTask(object obj)
			{
				m_selectionModel.SetSelection(m_selection);
			}
		}
	}
}
