/*
 * Implements the keep-alive timer interface with empty members, so it never raises
 * InstrumentDisconnectEvent. Stop always returns true, and the other members do nothing.
 */
using AlraLio.Utility;

namespace InstrumentUtility {
  class DoNothingKeepAlive : ATSIICore.Measurement.IKeepAliveTimer {
    public event GenericEventWithBoolHandler InstrumentDisconnectEvent;

    public void SetInstrument(ATSIICore.Measurement.ThreadSafeInstrument instrument)
    {
    }

    public void Start()
    {
    }

    public bool Stop()
    {
      return true;
    }

    public void StopTimer()
    {
    }

    public bool EnableKeepAliveEvent
    {
      set { }
    }
  }
}
