namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// coupled to "Server" tables, table-column mapping and SaveServerCommand,
    /// maintained in config.nhibernate.hbm.xml
    /// </summary>
    public interface IServer
    {
        /// <summary>
        /// Has a setter so the address can be filled in when it is loaded.
        /// </summary>
        string Address { get; set; }
    }
}
