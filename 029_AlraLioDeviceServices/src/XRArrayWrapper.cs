/*
 * Reads elements out of a native array by index, either one at a time or all at once into a
 * managed array of strings, doubles or ints. Each typed read fetches the element pointer, wraps it
 * in a short-lived string wrapper for the conversion, and disposes that wrapper before returning.
 * So the bulk properties cost one native call for the count plus one per element.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRArrayWrapper : XRBase, IXRArrayWrapper
    {
        #region Native Methods

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRArrayGetCount", CallingConvention = CallingConvention.Cdecl)]
        static extern int XRArrayGetCount(IntPtr arrayPointer);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRArrayGetValueAtIndex", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRArrayGetValueAtIndex(IntPtr targetArray, int index);

        #endregion

        public XRArrayWrapper(IntPtr pointer, bool releasePointerOnDispose) : base(pointer, releasePointerOnDispose)
        { }

        public int Count
        {
            get
            {
                return XRArrayGetCount(Pointer);
            }
        }

        public string[] StringValues
        {
            get
            {
                var count = this.Count;
                var results = new string[count];
                for (int index = 0; index < count; index++)
                {
                    results[index] = GetStringValue(index);
                }

                return results;
            }
        }

        public string GetStringValue(int index)
        {
            // The temporary wrapper is disposed on leaving the block, after the value has been
            // taken out as a managed string.
            using (var stringWrapper = new XRStringWrapper(XRArrayGetValueAtIndex(Pointer, index)))
            {
                string? value = stringWrapper.StringValue;
                return value;
            }
        }

        public double[] DoubleValues
        {
            get
            {
                int count = this.Count;
                var results = new double[count];
                for (int index = 0; index < count; index++)
                {
                    double? value = GetDoubleValue(index);
                    // An element whose conversion gives null is left at the default 0. For
                    // example, three elements where only the middle one has no numeric value yield
                    // { x, 0, z }, so callers can't tell that slot from a real zero.
                    if (value.HasValue)
                    {
                        results[index] = value.Value;
                    }
                }

                return results;
            }
        }

        public double? GetDoubleValue(int index)
        {
            using (var stringWrapper = new XRStringWrapper(XRArrayGetValueAtIndex(Pointer, index)))
            {
                double? value = stringWrapper.DoubleValue;
                return value;
            }
        }

        public int[] IntValues
        {
            get
            {
                int count = this.Count;
                var results = new int[count];
                for (int index = 0; index < count; index++)
                {
                    int? value = GetIntValue(index);
                    // Same rule as DoubleValues: elements that give no int value stay 0.
                    if (value.HasValue)
                    {
                        results[index] = value.Value;
                    }
                }

                return results;
            }
        }

        public int? GetIntValue(int index)
        {
            using (var stringWrapper = new XRStringWrapper(XRArrayGetValueAtIndex(Pointer, index)))
            {
                int? value = stringWrapper.IntValue;
                return value;
            }
        }

        /// <summary>
        /// Passing false means that disposing the returned wrapper only gives back the retain its
        /// own base constructor took. The array's reference to the element is left untouched.
        /// </summary>
        public IXRDictionaryWrapper GetDictionaryValue(int index)
        {
            return new XRDictionaryWrapper(XRArrayGetValueAtIndex(Pointer, index), false);
        }
    }
}
