/*
 * Describes a file received from another customer: its ids, URL, sender name and email, and a
 * settable local file path.
 */
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.Social
{
	public interface ISocialFileReference : INamedIdentifiedItem
	{
		int FileId { get; }
		string Url { get; }
		int FromCustomerId { get; }
		string FromCustomerName { get; }
		string FromCustomerEmail { get; }
		string LocalDataFilePath { get; set; }
	}
}
