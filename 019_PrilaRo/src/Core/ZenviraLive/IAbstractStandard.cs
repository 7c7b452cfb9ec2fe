/*
 * Declares a read-only view of one standard color. It exposes identifying Guids, names, status,
 * and creation and modification dates. It also carries the measurement-condition fields that
 * IColorSpecification has, minus Backing, plus an RGB triple and an HTML color string. Every
 * member is a getter, and it does not extend IZenviraLiveNamedIdentifiedBaseObject, so its
 * identity comes from its own Guids.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IAbstractStandard
    {
        Guid LibraryID { get; }
        Guid MasterStandardID { get; }
        Guid ColorOID { get; }
        Guid IQCID { get; }
        Guid XColorOID { get; }

        string Name { get; }
        string LibraryName { get; }
        string Coding { get; }
        ObjectStatuses ColorStatus { get; }
        DateTime CreationDate { get; }
        DateTime ModificationDate { get; }

        Guid ColorSpecificationOID { get; }
        string ColorSpecificationName { get; }
        string Standard { get; }
        string Illuminant { get; }
        string Observer { get; }
        string Method { get; }
        string MeasurementType { get; }
        string SphereType { get; }
        string Filter { get; }
        string Aperture { get; }
        string SingleAngleConfiguration { get; }
        int  IlluminationAngle { get; }
        int  DetectionAngle { get; }

        int  RGBR { get; }
        int RGBG { get; }
        int RGBB { get; }

        string HTMLColor { get; }
    }
}
