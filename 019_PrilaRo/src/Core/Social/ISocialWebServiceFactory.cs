/*
 * Asynchronous web service client using the Begin/End IAsyncResult pattern to get a customer id
 * from credentials, list a customer's binary files and fetch one file's bytes, plus a factory
 * exposing one client.
 */
namespace PrilaRo.Core.Social
{
	public interface ISocialWebServiceClient
	{
		string EndpointAddress { get; }
		System.IAsyncResult BeginGetCustomerID(string Username, string Password, System.AsyncCallback callback, object asyncState);
		int EndGetCustomerID(System.IAsyncResult result);
		System.IAsyncResult BeginGetBinaryFileFromDB(int ownerID, int fileID, System.AsyncCallback callback, object asyncState);
		/// <summary>
		/// Each Begin call is finished by the End method of the same name: the list ends as
		/// string[] and the file as byte[].
		/// </summary>
		string[] EndGetBinaryFileList(System.IAsyncResult result);
		System.IAsyncResult BeginGetBinaryFileList(string Customer_ID, System.AsyncCallback callback, object asyncState);
		byte[] EndGetBinaryFileFromDB(System.IAsyncResult result);
	}

	public interface ISocialWebServiceFactory
	{
		ISocialWebServiceClient SocialWebServiceClient { get; }
	}
}
