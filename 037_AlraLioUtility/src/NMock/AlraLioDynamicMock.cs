/*
 * Extends NMock's dynamic mock so that event subscriptions on the mocked type are captured and can
 * be fired from a test. Calls whose name starts with the add or remove prefix are treated as event
 * accessors, and their delegate is stored or removed under the event name. RaiseEvent later
 * invokes whatever is stored for that name.
 */
namespace AlraLio.Utility.NMock
{
    public class AlraLioDynamicMock : global::NMock.DynamicMock
    {
        System.ComponentModel.EventHandlerList handlers = new System.ComponentModel.EventHandlerList();
        string m_addPrefix;
        string m_removePrefix;
        bool m_expectAddAndRemove;

        System.Type mockedType;

        public AlraLioDynamicMock(System.Type type, string addPrefix, string removePrefix, bool expectAddAndRemove)
            : base(type)
        {
            m_addPrefix = addPrefix;
            m_removePrefix = removePrefix;
            m_expectAddAndRemove = expectAddAndRemove;
            mockedType = type;
        }

        public AlraLioDynamicMock(System.Type mockedType)
            : this(mockedType, "add_", "remove_", false)
        {
        }

        public override object Invoke(string methodName, params object[] args)
        {
            // In strict mode, a parameterless Finalize call is answered here with null instead of
            // reaching the base mock.
            if ("Finalize".Equals(methodName) && args.Length == 0 && Strict)
            {
                return null;
            }
            if (methodName.StartsWith(m_addPrefix))
            {
                // add event handler
                handlers.AddHandler(GetKey(methodName, m_addPrefix), (System.Delegate)args[0]);
                // Unless add/remove calls are expected, the accessor call is answered here.
                // Otherwise it also goes to the base mock and must be set up there like any other
                // call.
                if (!m_expectAddAndRemove)
                    return null;
            }
            if (methodName.StartsWith(m_removePrefix))
            {
                // remove event handler
                handlers.RemoveHandler(GetKey(methodName, m_removePrefix), (System.Delegate)args[0]);
                if (!m_expectAddAndRemove)
                    return null;
            }

            return base.Invoke(methodName, args);
        }

        public void RaiseEvent(string eventName, params object[] args)
        {
            System.Delegate del = handlers[eventName];
            if (del == null)
            {
                // With no stored handler, a name that is not a public event of the mocked type
                // throws. A real but unsubscribed event throws only in strict mode and is
                // otherwise ignored.
                if (mockedType.GetEvent(eventName) == null)
                    throw new System.MissingMemberException("Event " + eventName + " is not defined");

                if (Strict)
                    throw new System.ApplicationException("Event " + eventName + " is not handled");
            }
            else
            {
                del.DynamicInvoke(args);
            }
        }

        static string GetKey(string methodName, string prefix)
        {
            // The name is interned so the key matches a literal event name passed to RaiseEvent,
            // since EventHandlerList compares keys by reference.
            return string.Intern(methodName.Substring(prefix.Length));
        }
    }
}
