/*
 * Lists project names in an untyped ArrayList and stores Project objects.
 */
using System.Collections;

using JobData;

namespace ProjectLibrary
{
	public interface ITemplateProjectDataSource
	{
		ArrayList ListProjectNames();

		void StoreProject(Project project);
	}
}
