/*
 * Wraps one native color result of a measurement. Color space, numeric values, spectral ranges,
 * illuminant and observer come from dedicated native getters. Further metadata comes through a
 * private by-name attribute lookup. Nothing is cached, so every property read calls the native
 * library. The two illumination flags classify the measurement from the text of the "Illumination"
 * attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRMeasurementColorWrapper : XRBase, IXRMeasurementColorWrapper
    {
        /// <summary>
        /// Attribute keys used with the private attribute lookup by the properties below.
        /// </summary>
        private const string DeviceFileIdAttributeName = "DeviceFileID";
        private const string ColorIdAttributeName = "ColorId";
        private const string AudioFileNameAttributeName = "AudioFileName";
        private const string TextTagAttributeName = "TextTag";
        private const string MeasurementDateSecondsSince1970AttributeName = "DateSince1970";
        private const string IlluminationModeString = "Illumination";

        public XRMeasurementColorWrapper(IntPtr colorPointer, bool releasePointerOnDispose)
            : base(colorPointer, releasePointerOnDispose)
        {
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementColorGetColorSpace(IntPtr colorPointer);
        public string ColorSpace
        {
            get
            {
                using (var stringWrapper = new XRStringWrapper(XRMeasurementColorGetColorSpace(this.Pointer)))
                {
                    return stringWrapper.StringValue;
                }
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementColorCopyValues(IntPtr colorPointer); // returns CFDoubleArray
        public double[] NumericValues
        {
            get
            {
                // The array wrapper receives true as its release flag and is disposed before the
                // getter returns, so callers only get the array read from DoubleValues.
                using (var arrayWrapper = new XRArrayWrapper(XRMeasurementColorCopyValues(this.Pointer), true))
                {
                    return arrayWrapper.DoubleValues;
                }
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementColorCopySpectralRange(IntPtr colorPointer); // returns CFIntArray
        public int[] SpectralRanges
        {
            get
            {
                // Same pattern as NumericValues, but the native array is read as integers.
                using (var arrayWrapper = new XRArrayWrapper(XRMeasurementColorCopySpectralRange(this.Pointer), true))
                {
                    return arrayWrapper.IntValues;
                }
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementColorGetIlluminant(IntPtr colorPointer);
        public string IlluminantName
        {
            get
            {
                using (var stringWrapper = new XRStringWrapper(XRMeasurementColorGetIlluminant(this.Pointer)))
                {
                    return stringWrapper.StringValue;
                }
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementColorGetObserver(IntPtr colorPointer);
        public string Observer
        {
            get
            {
                using (var stringWrapper = new XRStringWrapper(XRMeasurementColorGetObserver(this.Pointer)))
                {
                    return stringWrapper.StringValue;
                }
            }
        }


        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementColorGetAttribute(IntPtr colorPointer, IntPtr attribNamePointer);
        /// <summary>
        /// Same key-wrapping pattern as the device wrapper's attribute lookup, but against this
        /// color object. It is private, so only the named properties here use it.
        /// </summary>
        private string GetAttributeStringValue(string attributeName)
        {
            using (var keyStringWrapper = new XRStringWrapper(attributeName))
            {
                using (var wrapper = new XRStringWrapper(XRMeasurementColorGetAttribute(Pointer, keyStringWrapper.Pointer)))
                {
                    return wrapper.StringValue;
                }
            }
        }

        /// <summary>
        /// Double counterpart of GetAttributeStringValue, using the value wrapper's DoubleValue
        /// conversion.
        /// </summary>
        private double? GetAttributeDoubleValue(string attributeName)
        {
            using (var keyStringWrapper = new XRStringWrapper(attributeName))
            {
                using (var wrapper = new XRStringWrapper(XRMeasurementColorGetAttribute(Pointer, keyStringWrapper.Pointer)))
                {
                    return wrapper.DoubleValue; // return numeric representation
                }
            }
        }

        public string DeviceFileId
        {
            get
            {
                return GetAttributeStringValue(DeviceFileIdAttributeName);
            }
        }
        
        public string ColorId
        {
            get
            {
                return GetAttributeStringValue(ColorIdAttributeName);
            }
        }

        public string AudioFileName
        {
            get
            {
                return GetAttributeStringValue(AudioFileNameAttributeName);
            }
        }
        
        public string TextTag
        {
            get
            {
                return GetAttributeStringValue(TextTagAttributeName);
            }
        }

        /// <summary>
        /// Nullable. The attribute is converted by XRStringWrapper.DoubleValue and passed through
        /// as a number, without being turned into a date.
        /// </summary>
        public double? MeasurementDateSecondsSince1970
        {
            get
            {
                return GetAttributeDoubleValue(MeasurementDateSecondsSince1970AttributeName);
            }
        }

        /// <summary>
        /// Defaults to true: a null or empty Illumination attribute counts as M2, and any other
        /// text only has to contain "M2", compared case-sensitively. For example, "M0,M2" makes
        /// both this flag and IsM0Measurement true. An empty value makes this flag true and
        /// IsM0Measurement false.
        /// </summary>
        public bool IsM2Measurement
        {
            get
            {
                var value = GetAttributeStringValue(IlluminationModeString);
                return string.IsNullOrEmpty(value) || value.Contains("M2");
            }
        }

        /// <summary>
        /// Unlike IsM2Measurement, a missing or empty attribute gives false; only a value
        /// containing "M0" gives true.
        /// </summary>
        public bool IsM0Measurement
        {
            get
            {
                var value = GetAttributeStringValue(IlluminationModeString);
                return !string.IsNullOrEmpty(value) && value.Contains("M0");
            }
        }
    }
}
