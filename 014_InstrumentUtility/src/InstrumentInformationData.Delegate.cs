/*
 * Callback signature that passes an InstrumentInformationData object.
 */
namespace InstrumentUtility
{
    public delegate void InstrumentInformationDataDelegate(InstrumentInformationData data);
}
