/*
 * Receives instrument log lines; Connection calls AddLog only when an interface is set.
 */
namespace CxFLoader
{
    public interface ILogInterface
    {
        void AddLog(string log);
        void AddDebugLog(string who, string log);
    }
}
