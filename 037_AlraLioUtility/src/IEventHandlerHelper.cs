/*
 * Adds and removes delegates by event name, against the object set as View.
 */
using System;

namespace AlraLio.Utility
{
    public interface IEventHandlerHelper
    {
        void AddHandler(string eventName, Delegate theDelegate);
        void RemoveHandler(string eventName, Delegate theDelegate);
        object View { get; set; }
    }
}
