namespace ATSIICore
{
    /// <summary>
    /// A strongly-typed resource class for looking up localized strings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class ColorLibStrings
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal ColorLibStrings()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ATSIICore.ColorLibStrings", typeof(ColorLibStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ColorData_does_not_contain_density_data_for_this_ColorData_instance
        {
            get
            {
                return ResourceManager.GetString("ColorData does not contain density data for this ColorData instance", resourceCulture);
            }
        }

        internal static string ColorData_does_not_contain_LAB_data_for_this_ColorData_instance
        {
            get
            {
                return ResourceManager.GetString("ColorData does not contain LAB data for this ColorData instance", resourceCulture);
            }
        }

        internal static string ColorData_does_not_contain_reflectances_for_this_ColorData_instance
        {
            get
            {
                return ResourceManager.GetString("ColorData does not contain reflectances for this ColorData instance", resourceCulture);
            }
        }

        internal static string ColorData_does_not_contain_Visual_Density_data_for_this_ColorData_instance
        {
            get
            {
                return ResourceManager.GetString("ColorData does not contain Visual Density data for this ColorData instance", resourceCulture);
            }
        }

        internal static string Density_data_for_this_ColorData_was_calculated_using_a_different_DensityStatus_than_atsii_system_settings_
        {
            get
            {
                return ResourceManager.GetString("Density data for this ColorData was calculated using a different DensityStatus than atsii system settings.", resourceCulture);
            }
        }

        internal static string LAB_data_for_this_ColorData_was_calculated_using_a_different_illuminant_and_observer_than_atsii_system_settings_
        {
            get
            {
                return ResourceManager.GetString("LAB data for this ColorData was calculated using a different illuminant and observer than atsii system settings.", resourceCulture);
            }
        }
    }
}
