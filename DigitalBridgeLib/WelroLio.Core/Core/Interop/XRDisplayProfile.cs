using System;
using System.Collections.Generic;

namespace WelroLio.Core.Interop
{
    public enum XRColorSpace
    {
        XYZ
    }

    /// <summary>
    /// A colour handed to the native colour engine: a colour space and its coordinates.
    /// </summary>
    public interface IXRColor
    {
        XRColorSpace ColorSpace { get; }
        double[] Coords { get; }
    }

    public class XRColor : IXRColor
    {
        public XRColor(XRColorSpace colorSpace, double[] coords)
        {
            ColorSpace = colorSpace;
            Coords = coords;
        }

        public XRColorSpace ColorSpace { get; private set; }
        public double[] Coords { get; private set; }
    }

    /// <summary>
    /// The settings a display profile is built with.
    /// </summary>
    public class XRProfileDisplayParams
    {
        /// <summary>Whether the display's own (measured) white point is kept.</summary>
        public bool UseNativeWhitePoint { get; private set; }

        public void SetNativeWhitePoint()
        {
            UseNativeWhitePoint = true;
        }
    }

    /// <summary>
    /// A native object could not be created.
    /// </summary>
    public class InteropObjectCreationException : Exception
    {
        public InteropObjectCreationException(string message)
            : base(message)
        {
        }
    }
}
