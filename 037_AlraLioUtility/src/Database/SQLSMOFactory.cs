/*
 * Wraps construction of SMO logins, users, backups and restores behind one object. The login and
 * user creators are virtual and can be overridden, but the backup and restore creators cannot.
 */
using Microsoft.SqlServer.Management.Smo;

namespace AlraLio.Utility.Database
{
    public class SQLSMOFactory
    {
        public virtual Login CreateNewLogin(Server sqlSMOServerInstance, string userName)
        {
            return new Login(sqlSMOServerInstance, userName);
        }

        public virtual User CreateNewUser(Microsoft.SqlServer.Management.Smo.Database db, string name)
        {
            return new User(db, name);
        }

        public Backup CreateBackup()
        {
            return new Backup();
        }

        public Restore CreateRestore()
        {
            return new Restore();
        }
    }
}
