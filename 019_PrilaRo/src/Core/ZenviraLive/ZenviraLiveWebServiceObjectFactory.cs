using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Builds the library objects from the service's XML. A list document holds one element per
    /// object, named after its ObjectTypes member (for example &lt;Palettes&gt;&lt;Palette&gt;...),
    /// and each object element holds one child per property, named as the property. Other
    /// elements, such as the children of an Error document, are passed over, and a missing
    /// document or root gives an empty list.
    /// </summary>
    [InjectedSingleton]
    public class ZenviraLiveWebServiceObjectFactory : IZenviraLiveWebServiceObjectFactory
    {
        public IBrandOwner BrandOwnerFromElement(XElement element)
        {
            BrandOwner brandOwner = new BrandOwner
            {
                MainContactName = element.ChildString("MainContactName"),
                MainContactEmail = element.ChildString("MainContactEmail"),
                AliasFormat = element.ChildString("AliasFormat"),
                Status = element.ChildStatus("Status"),
                UserID = element.ChildString("UserID"),
                Created = element.ChildDate("Created"),
                Modified = element.ChildDate("Modified")
            };
            SetIdAndName(brandOwner, element);
            return brandOwner;
        }

        public IList<IBrandOwner> BrandOwnersFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.BrandOwner, BrandOwnerFromElement);
        }

        public IColorSpecification ColorSpecificationFromElement(XElement element)
        {
            ColorSpecification colorSpecification = new ColorSpecification
            {
                Standard = element.ChildString("Standard"),
                Illuminant = element.ChildString("Illuminant"),
                Observer = element.ChildString("Observer"),
                Method = element.ChildString("Method"),
                MeasurementType = element.ChildString("MeasurementType"),
                SphereType = element.ChildString("SphereType"),
                Filter = element.ChildString("Filter"),
                Aperture = element.ChildString("Aperture"),
                SingleAngleConfiguration = element.ChildString("SingleAngleConfiguration"),
                IlluminationAngle = ChildIntOrZero(element, "IlluminationAngle"),
                DetectionAngle = ChildIntOrZero(element, "DetectionAngle"),
                Backing = element.ChildString("Backing"),
                Status = element.ChildStatus("Status")
            };
            SetIdAndName(colorSpecification, element);
            return colorSpecification;
        }

        public IList<IColorSpecification> ColorSpecificationsFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.ColorSpecification, ColorSpecificationFromElement);
        }

        public IWorkingStandard WorkingStandardFromElement(XElement element)
        {
            WorkingStandard workingStandard = new WorkingStandard { Status = element.ChildStatus("Status") };
            SetIdAndName(workingStandard, element);
            return workingStandard;
        }

        public IList<IWorkingStandard> WorkingStandardsFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.WorkingStandard, WorkingStandardFromElement);
        }

        public IFinish FinishFromElement(XElement element)
        {
            Finish finish = new Finish { Status = element.ChildStatus("Status") };
            SetIdAndName(finish, element);
            return finish;
        }

        public IList<IFinish> FinishesFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.Finish, FinishFromElement);
        }

        public IZenviraLivePalette PaletteFromElement(XElement element)
        {
            ZenviraLivePalette palette = new ZenviraLivePalette
            {
                BrandOwnerID = ChildGuid(element, "BrandOwnerID"),
                CreationDate = element.ChildDate("CreationDate"),
                ModificationDate = element.ChildDate("ModificationDate"),
                LibraryRevisionNumber = ChildIntOrZero(element, "LibraryRevisionNumber"),
                Status = element.ChildStatus("Status"),
                SimpleName = element.ChildString("SimpleName"),
                ShouldObfuscateZenviraIdentify = ChildBool(element, "ShouldObfuscateZenviraIdentify"),
                ShouldUseFQName = ChildBool(element, "ShouldUseFQName"),
                IsMasterPalette = ChildBool(element, "IsMasterPalette"),
                ParentPaletteID = ChildGuid(element, "ParentPaletteID"),
                Expiration = element.ChildString("Expiration"),
                PaletteType = element.ChildString("PaletteType"),
                CoverPageUrl = element.ChildString("CoverPageUrl")
            };
            SetIdAndName(palette, element);
            return palette;
        }

        public IList<IZenviraLivePalette> PalettesFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.Palette, PaletteFromElement);
        }

        public IPrintingCondition PrintingConditionFromElement(XElement element)
        {
            PrintingCondition printingCondition = new PrintingCondition
            {
                Process = element.ChildString("Process"),
                Engraving = element.ChildString("Engraving"),
                FilmWeight = element.ChildString("FilmWeight"),
                InkSystemID = ChildGuid(element, "InkSystemID"),
                Status = element.ChildStatus("Status")
            };
            SetIdAndName(printingCondition, element);
            return printingCondition;
        }

        public IList<IPrintingCondition> PrintingConditionsFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.PrintingCondition, PrintingConditionFromElement);
        }

        public ISubstrate SubstrateFromElement(XElement element)
        {
            Substrate substrate = new Substrate { Status = element.ChildStatus("Status") };
            SetIdAndName(substrate, element);
            return substrate;
        }

        public IList<ISubstrate> SubstratesFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.Substrate, SubstrateFromElement);
        }

        public IWorkflow WorkflowFromElement(XElement element)
        {
            Workflow workflow = new Workflow { Status = element.ChildStatus("Status") };
            SetIdAndName(workflow, element);
            return workflow;
        }

        public IList<IWorkflow> WorkflowsFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.Workflow, WorkflowFromElement);
        }

        public IZenviraLiveUser UserFromElement(XElement element)
        {
            ZenviraLiveUser user = new ZenviraLiveUser
            {
                FirstName = element.ChildString("FirstName"),
                LastName = element.ChildString("LastName"),
                Email = element.ChildString("Email"),
                LanguageCode = element.ChildString("LanguageCode"),
                LastLoginDate = element.ChildDate("LastLoginDate")
            };
            SetIdAndName(user, element);
            return user;
        }

        public IList<IZenviraLiveUser> UsersFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.User, UserFromElement);
        }

        public IDependentStandardCondition DependentStandardConditionFromElement(XElement element)
        {
            DependentStandardCondition condition = new DependentStandardCondition
            {
                Code = element.ChildString("Code"),
                SubstrateOID = ChildGuid(element, "SubstrateOID"),
                PrintingConditionOID = ChildGuid(element, "PrintingConditionOID"),
                FinishOID = ChildGuid(element, "FinishOID"),
                WorkflowOID = ChildGuid(element, "WorkflowOID"),
                Status = (int)element.ChildStatus("Status")
            };
            SetIdAndName(condition, element);
            return condition;
        }

        public IList<IDependentStandardCondition> DependentStandardConditionsFromDocument(XDocument xmlDocument)
        {
            return ObjectsFromDocument(xmlDocument, ObjectTypes.DependentStandardCondition, DependentStandardConditionFromElement);
        }

        private static IList<T> ObjectsFromDocument<T>(XDocument xmlDocument, ObjectTypes objectType, Func<XElement, T> fromElement)
        {
            if (xmlDocument == null || xmlDocument.Root == null)
            {
                return new List<T>();
            }
            return xmlDocument.Root.Elements(objectType.ToString()).Select(fromElement).ToList();
        }

        private static void SetIdAndName(ZenviraLiveNamedIdentifiedBaseObject item, XElement element)
        {
            item.ID = ChildGuid(element, "ID");
            item.Name = element.ChildString("Name");
        }

        /// <summary>
        /// A missing or empty child gives Guid.Empty.
        /// </summary>
        private static Guid ChildGuid(XElement element, string childName)
        {
            string value = element.ChildString(childName);
            return string.IsNullOrEmpty(value) ? Guid.Empty : new Guid(value);
        }

        /// <summary>
        /// "1" or "true" (any case) is true; anything else, or no child, is false.
        /// </summary>
        private static bool ChildBool(XElement element, string childName)
        {
            string value = element.ChildString(childName);
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static int ChildIntOrZero(XElement element, string childName)
        {
            int value;
            return int.TryParse(element.ChildString(childName), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
