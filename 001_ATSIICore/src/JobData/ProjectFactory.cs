using ATSIICore.Util;

namespace JobData
{
	/// <summary>
	/// This class wraps a Project creation routine in a polymorphic class.  This is used so 
	/// that the ProjectOpener/Maker/Saver can be have its behavior changed during testing in a Mock.
	/// </summary>
	public class ProjectFactory
	{
		readonly PressToolGraphOptions _pressToolGraphOptions;

		/// <summary>
		/// Construct the project by passing in the PressToolGraphOptions.  
		/// These options determine whether or not a given graph should be shown to user or not.
		/// </summary>
		/// <param name="pressToolGraphOptions"></param>
		public ProjectFactory(ATSIICore.Util.PressToolGraphOptions pressToolGraphOptions)
		{
			// The options are stored as given and passed to every Project this factory creates, so
			// each created project shares the same graph options.
			_pressToolGraphOptions = pressToolGraphOptions;
		}

		// for mock
		protected ProjectFactory() { }

		/// <summary>
		/// This is the virtual create project method that can be stubbed or Mocked in unit tests.
		/// </summary>
		/// <returns>A Project</returns>
		public virtual Project CreateProject()
		{
			// Always a new Project; the protected constructor leaves the options null, so a mock
			// that does not override this would build a project with null options.
			return new Project(_pressToolGraphOptions);
		}
	}
}
