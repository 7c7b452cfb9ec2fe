/*
 * Callback type for log lines; Connection subscribes its Log method.
 */
namespace CxFLoader
{
    public delegate void InstrumentLogHandler(string log);
}
