/*
 * Declares a read-only color specification carrying inherited ID and Name, the measurement setup
 * as strings, illumination and detection angles as integers, a backing and a status.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public interface IColorSpecification : IZenviraLiveNamedIdentifiedBaseObject
    {
        string Standard { get; }
        string Illuminant { get; }
        string Observer { get; }
        string Method { get; }
        string MeasurementType { get; }
        string SphereType { get; }
        string Filter { get; }
        string Aperture { get; }
        string SingleAngleConfiguration { get; }
        int IlluminationAngle { get; }
        int DetectionAngle { get; }
        string Backing { get; }
        ObjectStatuses Status { get; }
    }
}
