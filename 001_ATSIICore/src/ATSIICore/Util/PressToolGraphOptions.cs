/*
 * Answers whether a graph is shown for an attribute and patch type by passing the question
 * straight to the wrapped ini-file options object.
 */
namespace ATSIICore.Util
{
    public class PressToolGraphOptions
    {
        private readonly PressToolOptionsFromIniFile _iniFile;

        public PressToolGraphOptions(PressToolOptionsFromIniFile iniFile)
        {
            _iniFile = iniFile;
        }

        public virtual bool ShowGraphFor(EAttributeType attributeType, ColorBar.EPatchType patchType)
        {
            return _iniFile.ShowGraphFor(attributeType, patchType);
        }
    }
}
