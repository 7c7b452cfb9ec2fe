using System;
using System.Reflection;


namespace AlraLio.Utility
{
    /// <summary>
    /// Subscribes and unsubscribes delegates on a view object by event name, so callers can wire
    /// handlers without a compile-time reference to the view's type.
    /// </summary>
    public class EventHandlerHelper : IEventHandlerHelper
    {
        #region Constructors
        public EventHandlerHelper(Object view)
        {
            View = view;
        }

        #endregion

        #region IEventHandlerHelper Members

        public virtual void AddHandler(string eventName, Delegate theDelegate)
        {
            // GetEvent returns null for an unknown name, so a misspelt event name fails on the
            // next line rather than here.
            EventInfo theMemberInfo = m_ViewType.GetEvent(eventName);
            
            theMemberInfo.AddEventHandler(m_View, theDelegate);
        }

        public virtual void RemoveHandler(string eventName, Delegate theDelegate) 
        {
            EventInfo theMemberInfo = m_ViewType.GetEvent(eventName);

            theMemberInfo.RemoveEventHandler(m_View, theDelegate);
        }

        #endregion

        #region Properties

        public Object View 
        {
            get {return m_View;}
            // Caching the runtime type keeps the lookups cheap; a null view throws here because
            // GetType is called on it.
            set 
            {
                m_View = value;
                m_ViewType = value.GetType();
            }
        }
        #endregion
    
        #region Member Variables
        private Object m_View;
        private Type m_ViewType;
        #endregion
    }
}
