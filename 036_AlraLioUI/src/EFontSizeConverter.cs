using System;
using System.ComponentModel;

namespace AlraLio.UI
{
    #region EFontSizeConverter Class
    /// <summary>
    /// Offers the names of the EFontSize values as standard values
    /// </summary>
    public class EFontSizeConverter : TypeConverter
    {
        /// <summary>
        /// Built once from the enum names, so it holds the names as strings, not EFontSize values.
        /// </summary>
        private static StandardValuesCollection defaultRelations =
            new StandardValuesCollection(Enum.GetNames(typeof(EFontSize)));

        /// <summary>
        /// Returns the base converter's answer
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Standard values are always supported
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Standard values are not exclusive
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning false lets the grid also accept text that is not one of the listed names.
            return false;
        }

        /// <summary>
        /// Gets the standard values of the enum
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Every call returns the same shared collection.
            return defaultRelations;
        }
    }
    #endregion
}
