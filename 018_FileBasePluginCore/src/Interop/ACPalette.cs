/*
 * Wraps a native palette handle from AdobeColor.dll so managed code can build, read and save
 * swatch palettes. A constructor creates either an empty palette or one loaded from a file, and
 * throws if the native call hands back a zero handle. Each property and method then forwards to a
 * native function with that handle. Strings cross the boundary as temporary ACString objects that
 * are released as soon as the call returns. Dispose or the finalizer releases the handle at most
 * once and sets Pointer to zero, so every call must come between construction and disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace FileBasePlugin.Core.Interop
{
    public class ACPalette : IACPalette, IDisposable
    {
        /// <summary>
        /// Every import in this class binds to this library name and uses the Cdecl calling
        /// convention.
        /// </summary>
        private const string AdobeColorDllName = "AdobeColor.dll";
        /// <summary>
        /// Set by the first Dispose call, so the handle is released only once even if both Dispose
        /// and the finalizer run.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Nonzero from a successful constructor until Dispose sets it back to zero.
        /// </summary>
        private IntPtr _palettePointer;

        public ACPalette()
        {
            _palettePointer = ACPaletteCreate();
            if (_palettePointer == IntPtr.Zero)
            {
                throw new ApplicationException("Unable to create ACPalette using ACPaletteCreate.");
            }
        }

        /// <summary>
        /// The native filename string lives only inside the using block and is released right after
        /// the load call. A zero handle from a failed load becomes an ApplicationException.
        /// </summary>
        public ACPalette(string filename)
        {
            using (var acFilename = new ACString(filename))
            {
                _palettePointer = ACPaletteCreateWithFile(acFilename.Pointer);
            }
            if (_palettePointer == IntPtr.Zero)
            {
                throw new ApplicationException("Unable to create ACPalette using ACPaletteCreateWithFile.");
            }
        }

        /// <summary>
        /// Runs only if the caller never called Dispose, so the native palette is still released.
        /// </summary>
        ~ACPalette() { Dispose(false); }
        public void Dispose() { Dispose(true); }

        /// <summary>
        /// disposing is true when called from Dispose and false from the finalizer; either way the
        /// handle is released once and then zeroed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (_palettePointer != IntPtr.Zero)
                {
                    ACPaletteRelease(Pointer);
                    _palettePointer = IntPtr.Zero;
                }

                _disposed = true;

                if (disposing)
                {
                    // Called after the release, so the finalizer will not run a second, redundant
                    // dispose.
                    GC.SuppressFinalize(this);
                }
            }
        }

        #region Private Static Method Declarations

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteCreate", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACPaletteCreate();

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteCreateWithFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACPaletteCreateWithFile(IntPtr filenamePointer);

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteRelease", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ACPaletteRelease(IntPtr palettePointer);

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteGetBookId", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ACPaletteGetBookId(IntPtr palettePointer);
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteSetBookId", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ACPaletteSetBookId(IntPtr palettePointer, int bookId);

        /// <summary>
        /// The Copy functions return a new native string. The getters pass it to
        /// ACString.GetStringFromPointer, which reads it and then releases it.
        /// </summary>
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteCopyPrefix", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACPaletteCopyPrefix(IntPtr palettePointer);
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteSetPrefix", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ACPaletteSetPrefix(IntPtr palettePointer, IntPtr valuePointer);

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteCopyPostfix", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACPaletteCopyPostfix(IntPtr palettePointer);
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteSetPostfix", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ACPaletteSetPostfix(IntPtr palettePointer, IntPtr valuePointer);

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteAddColor", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ACPaletteAddColor(IntPtr palettePointer, IntPtr colorPointer);

        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteGetColorCount", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ACPaletteGetColorCount(IntPtr palettePointer);
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteGetColorAtIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ACPaletteGetColorAtIndex(IntPtr palettePointer, int index);

        /// <summary>
        /// The Boolean results use the default marshalling for DllImport, a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteWriteACBToFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Boolean ACPaletteWriteACBToFile(IntPtr palettePointer, IntPtr filenamePointer);
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteWriteACOToFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Boolean ACPaletteWriteACOToFile(IntPtr palettePointer, IntPtr filenamePointer);
        [DllImport(AdobeColorDllName, EntryPoint = "ACPaletteWriteASEToFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Boolean ACPaletteWriteASEToFile(IntPtr palettePointer, IntPtr filenamePointer);
        #endregion

        #region IACPalette Members

        /// <summary>
        /// Other wrappers read this raw handle to pass it to native calls. It is zero after
        /// Dispose.
        /// </summary>
        public IntPtr Pointer { get { return _palettePointer; } }

        public int BookId
        {
            get { return ACPaletteGetBookId(Pointer); }
            set { ACPaletteSetBookId(Pointer, value); }
        }

        public string Prefix
        {
            // Returns null when the native copy returns a zero pointer, because
            // GetStringFromPointer checks for that first.
            get { return ACString.GetStringFromPointer(ACPaletteCopyPrefix(Pointer)); }
            set
            {
                using (var acValue = new ACString(value))
                {
                    ACPaletteSetPrefix(Pointer, acValue.Pointer);
                }
            }
        }

        public string Postfix
        {
            get { return ACString.GetStringFromPointer(ACPaletteCopyPostfix(Pointer)); }
            set
            {
                using (var acValue = new ACString(value))
                {
                    ACPaletteSetPostfix(Pointer, acValue.Pointer);
                }
            }
        }

        /// <summary>
        /// Passes only the color's native pointer. The palette keeps no reference to the managed
        /// color.
        /// </summary>
        public void AddColor(IACColor color) { ACPaletteAddColor(Pointer, color.Pointer);}

        public int ColorCount { get { return ACPaletteGetColorCount(Pointer); } }
        /// <summary>
        /// Every call wraps the returned pointer in a new ACColor. The index should lie in
        /// 0..ColorCount-1.
        /// </summary>
        public IACColor GetColor(int index) { return new ACColor(ACPaletteGetColorAtIndex(Pointer, index)); }

        /// <summary>
        /// The three writers share one pattern: the filename becomes a temporary native string, and
        /// the native success flag is returned as is.
        /// </summary>
        public Boolean WriteAcbToFile(string filename)
        {
            using (var acFilename = new ACString(filename))
            {
                return ACPaletteWriteACBToFile(Pointer, acFilename.Pointer);
            }
        }
        public Boolean WriteAcoToFile(string filename)
        {
            using (var acFilename = new ACString(filename))
            {
                return ACPaletteWriteACOToFile(Pointer, acFilename.Pointer);
            }
        }
        public Boolean WriteAseToFile(string filename)
        {
            using (var acFilename = new ACString(filename))
            {
                return ACPaletteWriteASEToFile(Pointer, acFilename.Pointer);
            }
        }

        #endregion
    }
}
