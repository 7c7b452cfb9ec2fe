/*
 * Supplies the count, names and CMYK bytes of a color list to the mobile upload. Each method
 * receives that list as an untyped user state and casts it to IList<IColor>. Any other user state,
 * or an index past the end, yields 0, an empty string or all-zero CMYK rather than an exception.
 */
using System.Collections.Generic;
using MobileCommunications;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.ImportExport
{
    public class CmykExportToDeviceColorProvider : ICmykExportToDeviceColorProvider
    {
        public uint GetColorCount(object userState)
        {
            var colorList = userState as IList<IColor>;

            if (colorList != null)
            {
                return (uint)colorList.Count;
            }

            return 0;
        }

        public string GetColorName(uint index, object userState)
        {
            var colorList = userState as IList<IColor>;

            if (colorList == null || index >= colorList.Count) return string.Empty;

            return colorList[(int)index].Name;
        }

        public void GetColorCmyk(uint index, out byte c, out byte m, out byte y, out byte k, object userState)
        {
            // The out values are zeroed first, so every early return reports 0,0,0,0.
            c = m = y = k = 0;

            var colorList = userState as IList<IColor>;

            if (colorList == null || index >= colorList.Count) return;
            
            var color = colorList[(int)index];
            // A color without a bridge info key is sent as all zeros. This covers colors from
            // palettes that have no bridge and colors that lacked values during bridging.
            if (!color.HasBridgeInfoKey) return;

            if (color.BridgeColor.ColorValues.HasCmyk)
            {
                var colorValueCmyk = color.BridgeColor.ColorValues.Cmyk;

                // The explicit byte casts drop any fractional part of the display values.
                c = (byte)colorValueCmyk.DisplayC;
                m = (byte)colorValueCmyk.DisplayM;
                y = (byte)colorValueCmyk.DisplayY;
                k = (byte)colorValueCmyk.DisplayK;
            }
        }
    }
}
