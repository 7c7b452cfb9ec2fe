/*
 * Base for every managed wrapper of a native reference-counted object; it holds the pointer and
 * ties its lifetime to Dispose or the finalizer. Setting Pointer retains any non-zero new value
 * and releases any non-zero old one, so the wrapper holds its own retain on whatever it points at.
 * Dispose clears the pointer through that setter. When the release flag is set, Dispose first
 * releases once more, taking over the reference the caller handed in. Subclasses use OnDispose to
 * dispose their cached child wrappers, and equality goes by the wrapped pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public abstract class XRBase : IXRBase
    {
        public const string AlraLioDeviceDllName = "AlraLioDevice.dll";

        readonly bool _releasePointerOnDispose;
        bool _disposed;
        IntPtr _pointer;

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRRetain", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRRetain(IntPtr xr);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRRelease", CallingConvention = CallingConvention.Cdecl)]
        protected static extern void XRRelease(IntPtr pointer);
        
        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRCopyDescription", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRCopyDescription(IntPtr pointer);
        
        [Conditional("DEBUG")]
        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRShow", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRShow(IntPtr pointer);

        protected XRBase(IntPtr pointer, bool releasePointerOnDispose)
        {
            Pointer = pointer;
            _releasePointerOnDispose = releasePointerOnDispose;
        }

        ~XRBase()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Runs at most once because of _disposed. The order matters: OnDispose runs while Pointer
        /// is still valid, then the optional extra release happens, then setting Pointer to zero
        /// releases the constructor's retain. With the flag true a non-zero pointer is released
        /// twice in total; with false, once.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (this._disposed)
                return;

            OnDispose();

            if (_releasePointerOnDispose)
                this.Release();

            this.Pointer = IntPtr.Zero;
            this._disposed = true;

            if (disposing)
                GC.SuppressFinalize(this);
        }

        protected virtual void OnDispose()
        { }

        public IntPtr Pointer
        {
            get { return this._pointer; }
            // Zero is never retained or released. So subclasses can construct with IntPtr.Zero and
            // assign the real pointer afterwards without any native call being made for the zero.
            protected set
            {
                if (this._pointer != IntPtr.Zero)
                    this.Release();

                _pointer = value;

                if (this._pointer != IntPtr.Zero)
                    this.Retain();
            }
        }

        void Retain()
        {
            XRRetain(this.Pointer);
        }

        void Release()
        {
            XRRelease(this.Pointer);
        }

        public string? DebugDescription
        {
            get
            {
                // XRCopyDescription hands back its own reference, so the string wrapper is told to
                // release it on dispose.
                using (XRStringWrapper descriptionStringWrapper = new XRStringWrapper(XRCopyDescription(this.Pointer), true))
                {
                    return descriptionStringWrapper.StringValue;
                }
            }
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;

            var other = obj as XRBase;
            if (other == null)
                return false;

            return Equals(other);
        }

        public bool Equals(XRBase? other)
        {
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Two wrappers are equal when they wrap the same native pointer, even if they are
            // separate managed objects; GetHashCode hashes that same pointer to match.
            return other.Pointer.Equals(this.Pointer);
        }

        public override int GetHashCode()
        {
            return this.Pointer.GetHashCode();
        }

        public static bool operator ==(XRBase? left, XRBase? right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(XRBase? left, XRBase? right)
        {
            return !Equals(left, right);
        }

        [Conditional("DEBUG")]
        public void DebugToConsole()
        {
        }

        #region Private Methods

        protected static T TryCall<T>(Func<IntPtr, T> method, IntPtr arg)
        {
            return TryCall<IntPtr, T>(method, arg);
        }

        /// <summary>
        /// Runs the call and turns an AccessViolationException into default(TResult): null for
        /// reference types, zero for numbers, and IntPtr.Zero for pointers. Other exceptions still
        /// propagate.
        /// </summary>
        protected static TResult TryCall<T, TResult>(Func<T, TResult> method, T arg)
        {
            try
            {
                return method(arg);
            }
            catch (AccessViolationException)
            {
                return default(TResult);
            }
        }

        #endregion
    }
}
