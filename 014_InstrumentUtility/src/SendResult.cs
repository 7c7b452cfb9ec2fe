/*
 * Callback signature that reports data text and a bool send-and-receive result.
 */
namespace InstrumentUtility
{
    public delegate void SendResultDelegate(string data, bool sendReceiveResult);   
}
