/*
 * Describes the read-only name, version and service-pack file path of a running application.
 */
namespace AlraLio.Utility.Application
{
	public interface IApplicationInformation
	{
		string ApplicationVersion { get; }
		string ApplicationName { get; }
		string ServicePackNumberFilePath { get; }
	}
}
