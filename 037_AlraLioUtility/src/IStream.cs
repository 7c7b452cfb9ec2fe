/*
 * A disposable stream abstraction that exposes only a settable Position.
 */
using System;

namespace AlraLio.Utility
{
    public interface IStream : IDisposable
    {
        int Position { set; }
    }
}
