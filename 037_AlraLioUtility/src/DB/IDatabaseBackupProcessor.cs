/*
 * Backs up a database, deletes that backup and reports its filename, each call taking the same
 * filename prefix.
 */
namespace AlraLio.Utility.DB
{
    /// <summary>
    /// Summary description for IDatabaseBackupProcessor.
    /// </summary>
    public interface IDatabaseBackupProcessor
    {
        void DoDatabaseBackup(string strBackupFilenamePrefix);
        void DeleteBackupFile(string strBackupFilenamePrefix);
        string GetBackupFilename(string strBackupFilenamePrefix);
    }
}
