/*
 * Receives the progress updates that the visitor passes to instrument operations.
 */
namespace CxFLoader
{
    public interface IProgressListener
    {
        void CurrentProgress(double progress);
    }
}
