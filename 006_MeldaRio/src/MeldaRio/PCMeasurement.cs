/*
 * Wraps one native measurement object behind a raw pointer and forwards each property and method
 * to the matching exported function through P/Invoke. A wrapper either creates its native object
 * and owns it, or is built around a pointer obtained elsewhere and does not own it. OnDispose
 * destroys the native object only when the wrapper owns it. StealOwnership lets another owner take
 * over that lifetime, and GetPtr exposes the raw pointer to other wrappers in the assembly. Array
 * data crosses the boundary by pinning a managed array for one call and passing its address
 * together with an element count.
 */
using System;
using WelroLio.Core.Interop;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;

namespace MeldaRio
{ 
    /// <summary>Wrapper which corresponds to PCMeasurement class.</summary>
    public class PCMeasurement : PCLDisposableBase
    {
        /// <summary>
        /// Address of the native measurement; it is set back to zero once an owned object has been
        /// destroyed in OnDispose.
        /// </summary>
        private nint mClassPtr;
        /// <summary>
        /// True only for wrappers that created their native object and have not given it away
        /// through StealOwnership; this flag decides whether OnDispose destroys the object.
        /// </summary>
        private bool mOwned;

        /// PCMeasurementCreate function will create a new Measurement, which then owns its pointer.
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern nint PCMeasurementCreate();
        /// PCMeasurementDestroy function will destroy a measurement whether it owns its pointer or not.
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementDestroy(nint ptr);
        
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern float PCMeasurementGetTintPercentage(nint ptr);
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementSetTintPercentage(nint ptr, float inTint);
        
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern nint PCMeasurementGetSpectralDataCount(nint ptr);
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern double PCMeasurementGetSpectralReflectance(nint ptr, nint index);
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern double PCMeasurementGetSpectralReflectanceForWavelength(nint ptr, int wavelength);
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern int PCMeasurementGetSpectralWavelength(nint ptr, nint index);
        // backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementSetSpectralData(nint ptr, nint count, nint arrayOfWavelengths, nint arrayOfReflectances);
        
        // method of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] [return:MarshalAs(UnmanagedType.I1)] static extern bool PCMeasurementGetColor(nint ptr, PCSwatch.PCColorSpace inColorSpace, nint inCount, nint outValues);

        // method of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementSetColor(nint ptr, PCSwatch.PCColorSpace inColorSpace, nint inCount, nint inValues);

        // string property of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)][return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] static extern String PCMeasurementGetHTML(nint ptr);

        // string property of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementSetHTML(nint ptr, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))][In] String inHTML);

        // string property of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)][return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] static extern String PCMeasurementGetName(nint ptr);

        // string property of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementSetName(nint ptr, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))][In] String inName);

        // string property of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)][return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] static extern String PCMeasurementGetUniqueName(nint ptr);

        // string property of backed class
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCMeasurementSetUniqueName(nint ptr, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))][In] String inName);

        
        // ****************************************
        
        protected internal PCMeasurement(nint inPtr)
        {
            // Wraps a pointer obtained elsewhere, such as an entry of a condition's measurement
            // list, without owning it, so disposing this wrapper leaves the native object alive.
            mClassPtr = inPtr;
            mOwned = false;
        }
        
        // create a measurement, which owns it
        public PCMeasurement()
            : base()
        {
            // wrapper for PCMeasurementCreate
            mClassPtr = PCMeasurementCreate();
            mOwned = true;

            // A zero pointer means native creation failed; throwing here stops a wrapper from
            // existing with no object behind it.
            if (mClassPtr == IntPtr.Zero)
            {
                throw new ApplicationException("Could not create a measurement");
            }
        }
        
        protected override void OnDispose()
        {
            // Non-owning wrappers leave the pointer untouched. Clearing it after destruction means
            // a repeated call here does not destroy the same object again.
            if (mClassPtr != IntPtr.Zero && mOwned)
            {
                PCMeasurementDestroy(mClassPtr);
                mClassPtr = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Called after the native object has been handed to another owner, such as a condition's
        /// measurement list, so this wrapper's dispose no longer destroys it.
        /// </summary>
        protected internal void StealOwnership()
        {
            mOwned = false;
        }
        
        protected internal nint GetPtr
        {
            get { return mClassPtr; }
        }
        
    // public properties
        public float TintPercentage 
        { 
            get { return PCMeasurementGetTintPercentage(mClassPtr); } 
            set { PCMeasurementSetTintPercentage(mClassPtr, value); }
        }

        //   Ok, gotta append the data together in one call . . .
        public IDictionary<int, double> SpectralValues
        {
            get {
                Dictionary<int, double> spectralValues = new Dictionary<int, double>();
                // The pointer-sized native count is narrowed to uint, and each index is widened
                // back to a pointer-sized value for the per-entry calls. The wavelength and
                // reflectance at the same index form one entry.
                uint count = (uint)PCMeasurementGetSpectralDataCount(mClassPtr);
                for (uint i = 0; i < count; i++)
                {
                    int wavelength = PCMeasurementGetSpectralWavelength(mClassPtr, (IntPtr)i);
                    double reflectance = PCMeasurementGetSpectralReflectance(mClassPtr, (IntPtr)i);
                    // Dictionary.Add throws ArgumentException if the native data repeats a
                    // wavelength.
                    spectralValues.Add(wavelength, reflectance);
                }
                
                return spectralValues;
            }
            set {
                // For a Dictionary, Keys and Values enumerate in the same order, so wavelengths[i]
                // pairs with reflectances[i]. For example, {400: 0.12, 410: 0.15} becomes two
                // two-element arrays passed with count 2.
                int[] wavelengths = value.Keys.ToArray();
                double[] reflectances = value.Values.ToArray();
                // Pinning stops the garbage collector from moving the arrays while native code
                // reads them through raw addresses; both handles are freed right after the call
                // returns.
                GCHandle wavePtr = GCHandle.Alloc(wavelengths, GCHandleType.Pinned);
                GCHandle reflPtr = GCHandle.Alloc(reflectances, GCHandleType.Pinned);
                PCMeasurementSetSpectralData(mClassPtr, (IntPtr) value.Count, wavePtr.AddrOfPinnedObject(), reflPtr.AddrOfPinnedObject());
                wavePtr.Free();
                reflPtr.Free();
            }
        }

        /// <summary>
        /// The caller's array is pinned and its length passed as the count, so it must already have
        /// room for the color space's components. Values arrive in that same array, since outValue
        /// is never reassigned, and the native bool result is returned unchanged.
        /// </summary>
        public bool GetColor(PCSwatch.PCColorSpace inColorSpace, ref double[] outValue)
        {
            GCHandle outPtr = GCHandle.Alloc(outValue, GCHandleType.Pinned);
            bool retVal = PCMeasurementGetColor(mClassPtr, inColorSpace, (IntPtr) outValue.Length, outPtr.AddrOfPinnedObject());
            outPtr.Free();
            return retVal;
        }

        /// <summary>
        /// The array length is passed as the count, so it sets how many components native code
        /// receives for the chosen color space.
        /// </summary>
        public void SetColor(PCSwatch.PCColorSpace inColorSpace, double[] inValues)
        {
            GCHandle inPtr = GCHandle.Alloc(inValues, GCHandleType.Pinned);
            PCMeasurementSetColor(mClassPtr, inColorSpace, (IntPtr) inValues.Length, inPtr.AddrOfPinnedObject());
            inPtr.Free();
        }
        

        /// <summary>
        /// Strings cross the boundary as UTF-8 through UTF8Marshaler in both directions; Name and
        /// UniqueName below work the same way.
        /// </summary>
        public String HTML
        {
          get { return PCMeasurementGetHTML(mClassPtr); }
          set { PCMeasurementSetHTML(mClassPtr, value); }
        }

        public String Name
        {
          get { return PCMeasurementGetName(mClassPtr); }
          set { PCMeasurementSetName(mClassPtr, value); }
        }

        public String UniqueName
        {
          get { return PCMeasurementGetUniqueName(mClassPtr); }
          set { PCMeasurementSetUniqueName(mClassPtr, value); }
        }
        
    }

}
