using WelroLio.Core.TaskProcessing;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// This worker is responsible for processing palette.xml and brandowner.xml data, and then
    /// calling the model in AvailableUpdateListModel to add the updates that are available.
    /// </summary>
    public interface IAvailableUpdateBackgroundWorker : IBackgroundWorkerBase
    {
        /// <summary>
        /// This overload works online and signs in with the given credentials.
        /// </summary>
        void Configure(             
            bool canShowSignInPrompt,
            bool shouldShowErrorMessages,
            Credentials credentials );

        /// <summary>
        /// This overload reads stored response files instead of calling the service.
        /// </summary>
        void Configure( string brandOwnerResponseFilePath,
            string paletteResponseFilePath );

        /// <summary>
        /// Returns true if the object signed (or was already signed) in without needing
        /// input from the user.  Returns false if the user canceled, or if the provided
        /// credentials failed.
        /// </summary>
        bool SignedInSuccessfully { get; }
    }
}
