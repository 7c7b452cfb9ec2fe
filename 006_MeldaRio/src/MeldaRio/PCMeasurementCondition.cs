/*
 * Wraps a native measurement condition: a name, several enumerated settings and a list of
 * measurements. It uses the same ownership scheme as PCMeasurement, where created instances own
 * and destroy their native object and pointer-built ones do not. The calibration standard and the
 * net-profiled flag share one native integer, with the low byte holding the standard and the top
 * bit holding the flag. Each of their setters reads the other part first, then writes both back.
 * Reading the measurement list wraps each native measurement without ownership, while writing it
 * hands every given measurement to the condition by clearing its ownership and passing an array of
 * raw pointers.
 */
using System;
using System.Collections.Generic;
using WelroLio.Core.Interop;
using System.Runtime.InteropServices;
using System.Linq;

namespace MeldaRio
{
  public class PCMeasurementCondition : PCLDisposableBase
  {
    private nint mClassPtr;
    private bool mOwned;

    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern nint PCConditionCreate();
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionDestroy(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] static extern string PCConditionGetMeasurementConditionName(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionSetMeasurementConditionName(nint ptr, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))][In] string name);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern int PCConditionGetGeometry(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionSetGeometry(nint ptr, int value);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern int PCConditionGetType(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionSetType(nint ptr, int value);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern int PCConditionGetUVFilter(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionSetUVFilter(nint ptr, int value);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern int PCConditionGetStandard(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionSetStandard(nint ptr, int value);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern nint PCConditionGetMeasurementCount(nint ptr);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern nint PCConditionGetMeasurement(nint ptr, nint index);
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)] static extern void PCConditionSetMeasurements(nint ptr, nint count, nint arrayOfMeasurements);

    // ****************************************

    protected internal PCMeasurementCondition(nint ptr)
    {
        // Non-owning wrapper around a pointer obtained elsewhere; disposing it does not destroy
        // the native condition.
        mClassPtr = ptr;
        mOwned = false;
    }

    public PCMeasurementCondition()
        : base()
    {
      mClassPtr = PCConditionCreate();
      mOwned = true;
      // A zero pointer means native creation failed, so no wrapper is left holding nothing.
      if (mClassPtr == IntPtr.Zero)
      {
        throw new ApplicationException("Could not create a measurement condition");
      }
    }

    protected internal void StealOwnership()
    {
      mOwned = false;
    }

    protected override void OnDispose()
    {
      // Only owned objects are destroyed, and zeroing the pointer stops a repeated call from
      // destroying the object twice.
      if (mClassPtr != IntPtr.Zero && mOwned)
      {
        PCConditionDestroy(mClassPtr);
        mClassPtr = IntPtr.Zero;
      }
    }

    protected internal nint GetPtr
    {
      get { return mClassPtr; }
    }

    // ***************** public properties

    public string Name
    {
      get { return PCConditionGetMeasurementConditionName(mClassPtr); }
      set { PCConditionSetMeasurementConditionName(mClassPtr, value); }
    }

    /// <summary>
    /// Members number from 0 in declaration order and must match the integers the native getter and
    /// setter use, because the property casts directly. An unrecognized native value still casts,
    /// to an unnamed member.
    /// </summary>
    public enum PCMeasurementGeometry 
    {
        kGeometryUnknown,
        kGeometrySphericalSpecularIncluded,
        kGeometrySphericalSpecularExcluded,
        kGeometryZeroFortyFive,
        kGeometryFortyFiveZero,
        kGeometryMultiAngle,
        kGeometryOther,
    };

    public PCMeasurementGeometry Geometry
    {
        get { return (PCMeasurementGeometry) PCConditionGetGeometry(mClassPtr); }
        set { PCConditionSetGeometry(mClassPtr, (int) value); }
    }

    public enum PCMeasurementType
    {
        kMeasurementTypeUnknown,
        kMeasurementTypeReflectance,
        kMeasurementTypeDirectTransmittance,
        kMeasurementTypeTotalTransmittance,
        kMeasurementTypeEmissive
    };

    public PCMeasurementType Type
    {
        get { return (PCMeasurementType) PCConditionGetType(mClassPtr); }
        set { PCConditionSetType(mClassPtr, (int) value); }
    }

    public enum PCMeasurementUVFilter
    {
        kUVFilterUnknown,
        kUVFilterIncluded,
        kUVFilterExcluded,
        kUVFilterCalibrated,
        kPolarized
    };

    public PCMeasurementUVFilter UVFilter
    {
        get { return (PCMeasurementUVFilter) PCConditionGetUVFilter(mClassPtr); }
        set { PCConditionSetUVFilter(mClassPtr, (int) value); }
    }

    public enum PCMeasurementCalibrationStandard
    {
        kCalibrationStandardUnknown,
        kCalibrationStandardXRDI,
        kCalibrationStandardGMDI,
        kCalibrationStandardXRGA,
        kCalibrationStandardNIST
    };

    public PCMeasurementCalibrationStandard CalibrationStandard
    {
        // Masking with 0xFF drops the net-profiled bit, so a stored 0x80000002 reads as 2, which
        // is kCalibrationStandardGMDI.
        get { return (PCMeasurementCalibrationStandard) (PCConditionGetStandard(mClassPtr) & 0xFF); }
        // Reads the current flag first so that changing the standard keeps it. For example,
        // setting XRGA (3) while profiled stores 0x80000003, which is negative as an int.
        set { UInt32 net = ((IsNetProfiled) ? 0x80000000 : 0); 
            PCConditionSetStandard(mClassPtr, (int) value | (int)net); }
    }

    public bool IsNetProfiled
    {
      // Tests only the top bit, whatever standard is in the low byte.
      get { return ((0x80000000 & PCConditionGetStandard(mClassPtr)) == 0x80000000); }
      set { UInt32 net = ((value) ? 0x80000000 : 0);
            // Rebuilds the value from the masked standard plus the new bit, so any bits other than
            // the low byte and the top bit are cleared on every write.
            PCConditionSetStandard(mClassPtr, (int) CalibrationStandard | (int)net); }
    }
    
    public IList<PCMeasurement> Measurements
    {
        get {
            var retVal = new List<PCMeasurement>();
            // The pointer-sized native count is narrowed to uint, and the list is rebuilt on every
            // read.
            uint count = (uint) PCConditionGetMeasurementCount(mClassPtr);
            for (uint i = 0; i < count; i++)
            {
                // Each wrapper is non-owning, so disposing the returned items leaves the
                // condition's measurements intact.
                var measurement = new PCMeasurement(PCConditionGetMeasurement(mClassPtr, (IntPtr) i));
                retVal.Add(measurement);
            }
            return retVal;
        }
        set {
            // Raw pointers are gathered first. Each wrapper then stops owning its native object,
            // so disposing it later will not destroy a measurement that was passed to the
            // condition.
            IntPtr[] measurements = value.Select(pcMeasurement => pcMeasurement.GetPtr).ToArray();
            foreach (PCMeasurement measurement in value)
            {
                measurement.StealOwnership();
            }
            {
                // The pointer array is pinned for the single call. For example, two measurements
                // give a two-element array with count 2.
                GCHandle measurementsPtr = GCHandle.Alloc(measurements, GCHandleType.Pinned);
                PCConditionSetMeasurements(mClassPtr, (IntPtr) value.Count, measurementsPtr.AddrOfPinnedObject());
                measurementsPtr.Free();
            }
        }
    }
  }
}
