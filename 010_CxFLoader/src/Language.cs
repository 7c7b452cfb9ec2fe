/*
 * Instrument languages. eUndefined comes first, so it is the default value, and GetLanguageCommand
 * maps the rest to short codes.
 */
namespace CxFLoader
{
    public enum Language
    {
        eUndefined,

        eBulgarian,
        eChinese,
        eCzech,
        eDanish,
        eDutch,
        eEnglish,
        eFinnish,
        eFrench,
        eGerman,
        eHungarian,
        eItalian,
        eJapanese,
        ePolish,
        ePortuguese,
        eRussian,
        eSpanish,
        eSwedish,

        eOther
    }
}
