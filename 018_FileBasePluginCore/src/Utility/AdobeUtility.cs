/*
 * Moves palettes between the application's palette model and the native ACPalette. For export,
 * ConvertPalette builds a new ACPalette from the company name, the book id and the value chosen
 * for each color, with GetExportCoordinates normalizing the coordinates through
 * IAdobeColorUtility. For import, SetColorsFromAdobeFile loads a file and copies its prefix and
 * book id. It then turns each native color into an application color by color space, naming it
 * with the file's postfix appended. The caller owns the palette that ConvertPalette returns and
 * must dispose it.
 */
using System;
using FileBasePlugin.Core.Interop;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;

namespace FileBasePlugin.Core.Utility
{
    [InjectedSingleton]
    public class AdobeUtility : IAdobeUtility
    {
        private readonly IColorFactory _colorFactory;
        private readonly IAdobeColorUtility _colorUtility;
        private readonly IExportColorValueGetter _exportColorValueGetter;
        private readonly IExportColorNameGetter _exportColorNameGetter;

        public AdobeUtility(IColorFactory colorColorConverter, IAdobeColorUtility colorUtility, 
            IExportColorNameGetter exportColorNameGetter, IExportColorValueGetter exportColorValueGetter)
        {
            _colorFactory = colorColorConverter;
            _colorUtility = colorUtility;
            _exportColorValueGetter = exportColorValueGetter;
            _exportColorNameGetter = exportColorNameGetter;
        }

        #region ACPalette Conversions

        /// <summary>
        /// The prefix is the company name followed by a space, which the import trims off again.
        /// The book id is set only when it is positive, otherwise the native default stays.
        /// </summary>
        public IACPalette ConvertPalette(IPalette palette, IPaletteExportSettings exportSettings)
        {
            var acPalette = new ACPalette();
            if (!string.IsNullOrEmpty(palette.CompanyName))
            {
                acPalette.Prefix = string.Format("{0} ", palette.CompanyName);
            }
            var bookId = palette.AdobeBookId;
            if (bookId > 0)
            {
                acPalette.BookId = bookId;
            }
            string colorName;
            foreach (var color in palette.Colors)
            {
                // colorName receives the raw name chosen with the value. The name getter below
                // then turns that raw name into the exported name.
                var colorValue = _exportColorValueGetter.GetColorValueByKey(color, exportSettings, palette.IsMasterStandard, out colorName);

                ACColorSpace adobeColorSpace;
                var coordinates = GetExportCoordinates(colorValue, out adobeColorSpace);
                colorName = _exportColorNameGetter.GetColorNameForExport(colorName, exportSettings.ColorExportType, palette.IsMasterStandard, 
                    exportSettings.ShouldStripZenviraFromColorNames);

                var acColor = new ACColor(colorName, adobeColorSpace, coordinates);
                acPalette.AddColor(acColor);
            }
            return acPalette;
        }

        /// <summary>
        /// Lab stays Lab, both RgbVelvet and Srgb export as RGB, and Cmyk exports as CMYK. Any
        /// other space throws ArgumentOutOfRangeException.
        /// </summary>
        private double[] GetExportCoordinates(IColorValue colorValue, out ACColorSpace exportColorSpace)
        {
            double[] exportCoordinates;
            switch (colorValue.ColorSpace)
            {
                case ColorSpaces.Lab:
                    var labColorValue = (IColorValueLab) colorValue;
                    exportCoordinates = _colorUtility.GetAdobeValuesFromLab(labColorValue.L, labColorValue.A, labColorValue.B);
                    exportColorSpace = ACColorSpace.Lab;
                    break;
                case ColorSpaces.RgbVelvet:
                case ColorSpaces.Srgb:
                    var rgbColorValue = (IColorValueRgb) colorValue;
                    exportCoordinates = _colorUtility.GetAdobeValuesFromRgb(rgbColorValue.R, rgbColorValue.G, rgbColorValue.B);
                    exportColorSpace = ACColorSpace.RGB;
                    break;
                case ColorSpaces.Cmyk:
                    var cmykColorValue = (IColorValueCmyk) colorValue;
                    exportCoordinates = _colorUtility.GetAdobeValuesFromCmyk(cmykColorValue.C, cmykColorValue.M, cmykColorValue.Y, cmykColorValue.K);
                    exportColorSpace = ACColorSpace.CMYK;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return exportCoordinates;
        }
        #endregion

        #region Import Conversions

        /// <summary>
        /// The ACPalette constructor throws if the file cannot be loaded. The prefix may be null,
        /// and a null postfix becomes an empty string so it can be appended. The book id is copied
        /// even when it is zero.
        /// </summary>
        public void SetColorsFromAdobeFile(string filePath, IPalette palette)
        {
            using (var acPalette = new ACPalette(filePath))
            {
                var prefixName = acPalette.Prefix;
                var postfixName = acPalette.Postfix ?? string.Empty;
                // Trim removes the space that ConvertPalette puts after the company name.
                palette.CompanyName = prefixName.IsNullOrEmpty() ? null : prefixName.Trim(); //Get rid of the trailing space.
                palette.AdobeBookId = acPalette.BookId;

                var count = acPalette.ColorCount;
                for (var i = 0; i < count; ++i)
                {
                    // Each native color wrapper is disposed at the end of its own iteration.
                    using (var acColor = acPalette.GetColor(i))
                    {
                        var coordinates = acColor.Coordinates;
                        IColor newColor;
                        switch (acColor.ColorSpace)
                        {
                            case ACColorSpace.CMYK:
                            case ACColorSpace.WideCMYK:
                                // WideCMYK is handled the same way as CMYK: each channel is scaled
                                // to 0..100.
                                var cmykValues = _colorUtility.GetCmykValuesFromAdobe(coordinates);
                                newColor = _colorFactory.CreateFromCmyk(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec,
                                    cmykValues[0], cmykValues[1], cmykValues[2], cmykValues[3]);
                                break;
                            case ACColorSpace.Grayscale:
                                // A grayscale color has one coordinate, repeated across the three
                                // channels. Example: 0.5 gives 127.5, which the byte cast
                                // truncates to 127.
                                var grayValues = _colorUtility.GetRgbFromAdobeValues(coordinates[0], coordinates[0], coordinates[0]);
                                newColor = _colorFactory.CreateFromSrgb(ColorValueGenerated.True,
                                    (byte)grayValues[0], (byte)grayValues[1], (byte)grayValues[2]);
                                break;
                            case ACColorSpace.HSB:
                                // Hue, saturation and brightness are turned into sRGB, the space
                                // they are a model of.
                                var hsbRgbValues = GetRgbFromHsb(coordinates);
                                newColor = _colorFactory.CreateFromSrgb(ColorValueGenerated.True,
                                    (byte)hsbRgbValues[0], (byte)hsbRgbValues[1], (byte)hsbRgbValues[2]);
                                break;
                            case ACColorSpace.Lab:
                                // Lab coordinates are read under the default D50 color spec.
                                var labValues = _colorUtility.GetLabFromAdobeValues(coordinates[0], coordinates[1], coordinates[2]);
                                newColor = _colorFactory.CreateFromLab(ColorValueGenerated.True, ColorSpecListModel.DefaultD50ColorSpec,
                                    labValues[0], labValues[1], labValues[2]);
                                break;
                            case ACColorSpace.RGB:
                                var rgbValues = _colorUtility.GetRgbFromAdobeValues(coordinates[0], coordinates[1], coordinates[2]);
                                newColor = _colorFactory.CreateFromSrgb(ColorValueGenerated.True,
                                    (byte)rgbValues[0], (byte)rgbValues[1], (byte)rgbValues[2]);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException(string.Format("Found unsupported colorspace {0} in Adobe file {1}.", acColor.ColorSpace, filePath));
                        }
                        ((INamedIdentifiedItem)newColor).Name = acColor.ShortName + postfixName;
                        newColor.CompanyName = palette.CompanyName;
                        palette.Colors.Add(newColor);
                    }
                }
            }
        }

        /// <summary>
        /// Hue, saturation and brightness on 0..1 scales to RGB on 0..255: the brightness is the
        /// largest channel, brightness x (1 - saturation) the smallest, and the sixth of the hue
        /// circle decides which channel is which and where the middle one lies between them.
        /// </summary>
        private double[] GetRgbFromHsb(double[] hsbCoordinates)
        {
            var max = hsbCoordinates[2];
            var min = max * (1 - hsbCoordinates[1]);
            // Multiplying by 6 modulo 6 puts hue 1.0 back into sector 0, red. Example: hue 0.25,
            // saturation 0.5, brightness 0.8 gives max 0.8, min 0.4, sector 1.5 and mid 0.6.
            // Sector 1 then yields (0.6, 0.8, 0.4), which becomes RGB (153, 204, 102).
            var sector = hsbCoordinates[0] * 6 % 6;
            var mid = min + (max - min) * (1 - Math.Abs(sector % 2 - 1));
            switch ((int)sector)
            {
                case 0:
                    return _colorUtility.GetRgbFromAdobeValues(max, mid, min);
                case 1:
                    return _colorUtility.GetRgbFromAdobeValues(mid, max, min);
                case 2:
                    return _colorUtility.GetRgbFromAdobeValues(min, max, mid);
                case 3:
                    return _colorUtility.GetRgbFromAdobeValues(min, mid, max);
                case 4:
                    return _colorUtility.GetRgbFromAdobeValues(mid, min, max);
                default:
                    // With hue in 0..1, this arm covers sector 5, where red is largest and blue
                    // lies between.
                    return _colorUtility.GetRgbFromAdobeValues(max, min, mid);
            }
        }

        #endregion
    }
}
