/*
 * Declares general delegate types for events with no argument, one or two generic arguments, an
 * exception, a string or a bool.
 */
using System;
namespace AlraLio.Utility
{
    public delegate void GenericEventWithTwoArgumentsHandler<T, V> (T arg, V arg2);
    public delegate void GenericEventWithArgumentHandler<T>(T arg);
    public delegate void GenericEventHandler();
    public delegate void GenericErrorEventHandler(System.Exception exception);
    public delegate void GenericEventWithStringHandler(string str);
    public delegate void GenericEventWithBoolHandler(bool b);
}
