using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.ColorLibrary;

namespace ColorLibrary.UI
{
    /// <summary>
    /// Constructs the necessary items for the Ink Color Changer.
    /// </summary>
    public class InkColorChangerConstructor
    {
        /// <summary>
        /// Holds no state. The methods are virtual so tests can override them to return substitute
        /// presenters.
        /// </summary>
        public InkColorChangerConstructor()
        {
        }

        /// <summary>
        /// Gets an instance of the ink color changer presenter.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="model">The model.</param>
        /// <param name="factory">The factory.</param>
        /// <param name="colorLibraryControllerConstructor">The color library controller constructor.</param>
        /// <returns>An instance of the ink color changer presenter.</returns>
        public virtual InkColorChangerPresenter GetInkColorChangerPresenter(ColorBarEditor.FrmInkColorChanger form, InkColorChangerModel model,
                                                                    ColorDataSourceFactory factory, ColorLibraryControllerConstructor colorLibraryControllerConstructor, ATS2IniFile ats2INIFile)
        {
            // Every argument is passed to the presenter unchanged.
            return new InkColorChangerPresenter(form, model, factory, colorLibraryControllerConstructor, ats2INIFile);
        }

        public virtual InkColorChangerPresenter GetInkColorChangerPresenter(ColorBarEditor.FrmInkColorChanger form, InkColorChangerModel model,
                                                                    ColorDataSourceFactory factory, ATS2IniFile ats2INIFile)
        {
            // Convenience overload that supplies a new default color library controller
            // constructor.
            return this.GetInkColorChangerPresenter(form, model, factory,
                new ColorLibraryControllerConstructor(), ats2INIFile);
        }
    }
}
