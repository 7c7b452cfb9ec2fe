/*
 * Declares XML-to-object conversion for ten server object kinds. Each kind has a FromElement
 * method for one XElement and a FromDocument method that turns a whole XDocument into a list. The
 * kinds are brand owners, color specifications, working standards, finishes, palettes, printing
 * conditions, substrates, workflows, users and dependent standard conditions. These are the same
 * ten types that IPLSDKWrapper returns parsed.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Extended after we siphoned the factory methods out of ZenviraLiveWebService to limit the 
    /// responsibilities of that object, which is supposed to build .NET objects ( IFinishes etc. )
    /// 
    /// real work is done in ZenviraLiveWebService.FromXElement
    /// </summary>
    public interface IZenviraLiveWebServiceObjectFactory
    {
        IBrandOwner BrandOwnerFromElement(XElement element);
        IList<IBrandOwner> BrandOwnersFromDocument(XDocument xmlDocument);

        IColorSpecification ColorSpecificationFromElement(XElement element);
        IList<IColorSpecification> ColorSpecificationsFromDocument(XDocument xmlDocument);

        IWorkingStandard WorkingStandardFromElement(XElement element);
        IList<IWorkingStandard> WorkingStandardsFromDocument(XDocument xmlDocument);

        IFinish FinishFromElement(XElement element);
        IList<IFinish> FinishesFromDocument(XDocument xmlDocument);

        IZenviraLivePalette PaletteFromElement(XElement element);
        IList<IZenviraLivePalette> PalettesFromDocument(XDocument xmlDocument);

        IPrintingCondition PrintingConditionFromElement(XElement element);
        IList<IPrintingCondition> PrintingConditionsFromDocument(XDocument xmlDocument);

        ISubstrate SubstrateFromElement(XElement element);
        IList<ISubstrate> SubstratesFromDocument(XDocument xmlDocument);

        IWorkflow WorkflowFromElement(XElement element);
        IList<IWorkflow> WorkflowsFromDocument(XDocument xmlDocument);

        /// <summary>
        /// Users also come as a list here, though IPLSDKWrapper.GetUser returns a single user.
        /// </summary>
        IZenviraLiveUser UserFromElement(XElement element);
        IList<IZenviraLiveUser> UsersFromDocument(XDocument xmlDocument);

        IDependentStandardCondition DependentStandardConditionFromElement(XElement element);
        IList<IDependentStandardCondition> DependentStandardConditionsFromDocument(XDocument xmlDocument);
    }
}
