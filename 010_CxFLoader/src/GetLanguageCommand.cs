/*
 * Holds the language the visitor reads from the instrument and maps it to a short language code.
 */
namespace CxFLoader
{
    public class GetLanguageCommand : ICommand
    {
        /// <summary>
        /// Set only inside the assembly, by the visitor; it is eUndefined, the first enum member,
        /// until then.
        /// </summary>
        public Language InstrumentLanguage {get; internal set;}

        /// <summary>
        /// Uses two-letter ISO 639-1 codes, for example eGerman gives "de". eOther gives "...", and
        /// eUndefined, like any unlisted value, falls through to the default "?".
        /// </summary>
        public string ShortLanguage
        {
            get
            {
                switch (InstrumentLanguage)
                {
                    case Language.eBulgarian:
                        return "bg";
                    case Language.eChinese:
                        return "zh";
                    case Language.eCzech:
                        return "cs";
                    case Language.eDanish:
                        return "da";
                    case Language.eDutch:
                        return "nl";
                    case Language.eEnglish:
                        return "en";
                    case Language.eFinnish:
                        return "fi";
                    case Language.eFrench:
                        return "fr";
                    case Language.eGerman:
                        return "de";
                    case Language.eHungarian:
                        return "hu";
                    case Language.eItalian:
                        return "it";
                    case Language.eJapanese:
                        return "ja";
                    case Language.ePolish:
                        return "pl";
                    case Language.ePortuguese:
                        return "pt";
                    case Language.eRussian:
                        return "ru";
                    case Language.eSpanish:
                        return "es";
                    case Language.eSwedish:
                        return "sv";
                    case Language.eOther:
                        return "...";
                    default:
                        return "?";
                }
            }
        }

        public string Identifier
        {
            get { return "Get Language"; }
        }

        /// <summary>
        /// With SpectroEyeExecuteCommandVisitor, InstrumentLanguage is set before this returns, so
        /// ShortLanguage can be read right afterwards.
        /// </summary>
        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitGetLanguageCommand(this);
        }
    }
}
