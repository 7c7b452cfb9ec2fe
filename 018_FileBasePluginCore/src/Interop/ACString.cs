using System;
using System.Runtime.InteropServices;

namespace FileBasePlugin.Core.Interop
{
    /// <summary>
    /// Owns one native string handle from the colour library and releases it on Dispose or in the
    /// finalizer.
    /// </summary>
    public class ACString : IDisposable
    {
        private bool _disposed;

        private IntPtr _stringPointer;

        /// <summary>
        /// Takes a pointer to a memory location that contains a native string (or <c>IntPtr.Zero</c>) and returns
        /// the corresponding managed <see cref="System.String"/>.
        /// </summary>
        /// <param name="pointer">A pointer to a memory location that contains a native string (or <c>IntPtr.Zero</c>).</param>
        /// <returns>The corresponding managed <see cref="System.String"/>.</returns>
        /// <remarks>Wraps the given <see cref="IntPtr"/> in a temporary ACString, which is released with
        /// <c>ACStringRelease</c> once the native string value has been read.</remarks>
        public static string GetStringFromPointer(IntPtr pointer)
        {
            // A zero pointer maps to null here, because the IntPtr constructor would throw on it.
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            // The wrapper takes ownership of the copied native string, so it is released after
            // Value has been read.
            using (var acString = new ACString(pointer))
            {
                return acString.Value;
            }
        }

        /// <summary>
        /// The managed string is passed as UTF-16, as the Unicode CharSet on the import declares.
        /// </summary>
        public ACString(string value)
        {
            _stringPointer = ACStringCreateWithWideString(value);

            if (_stringPointer == IntPtr.Zero)
            {
                throw new ApplicationException("Unable to create ACString using ACStringCreateWithWideString.");
            }
        }

        /// <summary>
        /// Adopts a pointer the library already allocated; this object becomes responsible for
        /// releasing it.
        /// </summary>
        internal ACString(IntPtr stringPointer)
        {
            _stringPointer = stringPointer;

            if (_stringPointer == IntPtr.Zero)
            {
                throw new ApplicationException("Unable to create ACString using pointer.");
            }
        }

        #region IDisposable Members

        ~ACString()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Same once-only release pattern as ACPalette: the flag blocks double release and the
        /// handle is zeroed afterwards.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (_stringPointer != IntPtr.Zero)
                {
                    // release our unmanged resources...
                    ACStringRelease(Pointer);
                    _stringPointer = IntPtr.Zero;
                }

                _disposed = true;

                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
            }
        }

        #endregion

        #region Private Static Function Declarations

        [DllImport("AdobeColor.dll", EntryPoint = "ACStringCreateWithWideString", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACStringCreateWithWideString(string value);

        [DllImport("AdobeColor.dll", EntryPoint = "ACStringRelease", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ACStringRelease(IntPtr stringPointer);

        [DllImport("AdobeColor.dll", EntryPoint = "ACStringCopyWideString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACStringCopyWideString(IntPtr stringPointer);

        #endregion

        public IntPtr Pointer { get { return _stringPointer; } }
        public string Value
        {
            get
            {
                // Reads the wide-character copy of the native string and marshals it up to its
                // terminating null.
                var stringPointer = ACStringCopyWideString(Pointer);
                return Marshal.PtrToStringUni(stringPointer);
            }
        }
    }
}
