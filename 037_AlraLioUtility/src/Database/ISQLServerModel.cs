using System.Collections.Generic;
using AlraLio.Utility.DB;

namespace AlraLio.Utility.Database
{
    /// <summary>
    /// Defines DAO type functions for all querries to and from the database
    /// in a generic form so that the database can be swapped
    /// without changing the DAO Module and the talking
    /// the the database that goes on in it.
    /// </summary>
    public interface ISQLServerModel
    {
        List<string> GetServerList();
        bool IsConnected();
        /// <summary>
        /// fullServerName carries server and instance together, while the next overload takes them
        /// separately.
        /// </summary>
        void Connect(string fullServerName);
        void Connect(string serverName, string instanceName);
        void Connect(string serverName, SqlServerService serverService);
        void Disconnect();
        void InitServer();

        List<string> GetUsersLogin(string databaseName);
        /// <summary>
        /// loginRoles apply to the server login, and userRoles to the user inside strDatabaseName.
        /// </summary>
        void AddUser(string strLoginName, string strDatabaseName, string[] loginRoles, string[] userRoles);
        void RemoveUser(string databaseName, string loginName);
        string GetRootDirectory();

        /// <summary>
        /// databaseNameStart selects databases whose names begin with it.
        /// </summary>
        DatabaseNameAndDataFileItem[] GetDatabaseAndDataFileNameList(string databaseNameStart);

        /// <summary>
        /// Records database backup at the remote location
        /// </summary>
        /// <param name="strDatabaseName"></param>
        /// <param name="strRemoteFileName"></param>
        void Backup(string strDatabaseName, string strRemoteFileName);

        /// <summary>
        /// Restore entire database 
        /// </summary>
        /// <param name="strDatabaseName"></param>
        /// <param name="strRemoteFileName"></param>
        void Restore(string strDatabaseName, string strRemoteFileName);

        /// <summary>
        /// Unlike the two-argument Restore, this names the backup file and the restored files
        /// separately.
        /// </summary>
        void Restore(string strDatabaseName, string backupFileName, string strRestoreFilesName);
    }
}
