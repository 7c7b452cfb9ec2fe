/*
 * Provides small utilities. Process and XmlDocument wrappers sit behind interfaces, factories
 * create them, and there are a list-backed set, event-counting catchers, a mock manager, an INI
 * file factory, an inch unit and directory helpers. The largest part turns a CxF3 document into
 * one palette of color samples. Cxf3PaletteReader first builds a map from each color specification
 * Id to its geometry, calibration standard, wavelength range and illuminant/observer. It then
 * walks every object, picks one Lab or spectral value per object, builds a sample from it and
 * keeps the sample only once a calibration space is known. Spectral values win over Lab values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using AlraLio.ColorEnumerations;
using XML3 = com.privilio.v3;
using AlraLio.Localization;
using AlraLio.Utility.CxF2;
using AlraLio.Utility.NMock;


namespace AlraLio.Utility
{
	/// <summary>
	/// Adapts a System.Diagnostics.Process to IProcess by forwarding each member to the wrapped
	/// instance. The process's Exited event is re-raised through this class's own event.
	/// </summary>
	public class ProcessImplementation : IProcess
	{
		private readonly Process m_process;
		public bool EnableRaisingEvents
		{
			set
			{
				m_process.EnableRaisingEvents = value;
			}
		}
		public IntPtr MainWindowHandle
		{
			get
			{
				return m_process.MainWindowHandle;
			}
		}
		/// <summary>
		/// Holds the combined Exited subscribers. The add and remove accessors are marked
		/// Synchronized, so each Combine or Remove and its assignment run under a lock on this
		/// instance and two concurrent subscriptions cannot overwrite each other.
		/// </summary>
		private GenericEventHandler m_exited;
		public event GenericEventHandler Exited
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_exited = (GenericEventHandler)System.Delegate.Combine(m_exited, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_exited = (GenericEventHandler)System.Delegate.Remove(m_exited, value);
			}
		}
		public void Refresh()
		{
			m_process.Refresh();
		}
		public ProcessImplementation(Process process)
		{
			m_process = process;
			// Hooks the wrapped process once, at construction, and reads m_exited only when the
			// exit happens. Handlers added after construction are therefore still called. Process
			// raises Exited only after EnableRaisingEvents has been set to true.
			m_process.Exited += delegate(object sender, EventArgs e)
			{
				GenericEventHandlerHelper.FireEvent(m_exited);
			};
		}
		public ProcessStartInfo StartInfo
		{
			get
			{
				return m_process.StartInfo;
			}
			set
			{
				m_process.StartInfo = value;
			}
		}
		public int ExitCode
		{
			get
			{
				return m_process.ExitCode;
			}
		}
		public void Start()
		{
			m_process.Start();
		}
		/// <summary>
		/// Blocks the calling thread with no timeout until the started process exits, so ExitCode
		/// can be read right after this returns.
		/// </summary>
		public void StartAndWait()
		{
			m_process.Start();
			m_process.WaitForExit();
		}
		/// <summary>
		/// Returns the main window handle, the same value as MainWindowHandle.
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				return m_process.MainWindowHandle;
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Each Create call wraps a brand-new Process. The start-info helpers only build
	/// ProcessStartInfo objects, and nothing runs until the caller assigns one as StartInfo and
	/// calls Start.
	/// </summary>
	public class ProcessFactory : IProcessFactory
	{
		public IProcess Create()
		{
			return new ProcessImplementation(new Process());
		}
		public ProcessStartInfo CreateStartInfo(string fileName)
		{
			return new ProcessStartInfo(fileName);
		}
		public ProcessStartInfo CreateStartInfo(string fileName, string arguments)
		{
			return new ProcessStartInfo(fileName, arguments);
		}
	}
}


namespace AlraLio.Utility.AUI
{
	public class RegistrationException : System.Exception
	{
		public RegistrationException(string strError)
			: base(strError)
		{
		}
	}
}


namespace AlraLio.IO
{
	/// <summary>
	/// Creates directories in two ways: subdirectories under a base directory given at
	/// construction, or the parent folder of a file path. The protected constructor leaves
	/// m_dirInfo null, so a subclass built through it must override EnsureSubDirectory.
	/// </summary>
	public class DirectoryEnsurer
	{
		private DirectoryInfo m_dirInfo;
		public DirectoryEnsurer(DirectoryInfo dirInfo)
		{
			m_dirInfo = dirInfo;
		}
		protected DirectoryEnsurer()
		{
		}
		/// <summary>
		/// CreateSubdirectory does not fail when the directory already exists and creates any
		/// intermediate folders in a nested path. The full path is returned either way.
		/// </summary>
		public virtual string EnsureSubDirectory(string strSubDir)
		{
			DirectoryInfo dirInfo = m_dirInfo.CreateSubdirectory(strSubDir);
			return dirInfo.FullName;
		}
		/// <summary>
		/// Takes a file path, not a directory path. Only the file's parent directory is created,
		/// together with any missing ancestors, and the file itself is not touched.
		/// </summary>
		public static void EnsureDirectory(string strFileName)
		{
			FileInfo fi = new FileInfo(strFileName);
			DirectoryInfo parentDir = fi.Directory;
			if (!parentDir.Exists)
			{
				parentDir.Create();
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Reads a parsed CxF3 document into CxfSample objects and wraps them in a palette. Samples
	/// whose calibration space cannot be determined from the document are resolved by asking the
	/// injected prompt.
	/// </summary>
	public class Cxf3PaletteReader
	{
		private readonly IPromptForUnknownCalStandard _promptForUnknownCalStandard;
		public Cxf3PaletteReader(IPromptForUnknownCalStandard unknownCalStandardPrompt)
		{
			_promptForUnknownCalStandard = unknownCalStandardPrompt;
		}
		/// <summary>
		/// Returns an empty array when the document yields no samples. Otherwise it returns exactly
		/// one palette named libraryName, holding all kept samples in document order.
		/// </summary>
		public CxfPalette[] ConvertFromDoc(XML3.CxF doc, string libraryName)
		{
			List<CxfSample> cxfSamples = ConvertCxfToSamples(doc);
			if (cxfSamples.Count == 0)
			{
				return new CxfPalette[0];
			}

			return new CxfPalette[] {new CxfPalette(libraryName, cxfSamples.ToArray())};
		}
		/// <summary>
		/// A document without Resources or without an ObjectCollection gives an empty list rather
		/// than an error.
		/// </summary>
		private List<CxfSample> ConvertCxfToSamples(XML3.CxF cxf)
		{
			List<CxfSample> cxfSamples = new List<CxfSample>();
			if (!cxf.isset_Resources())
			{
				return cxfSamples;
			}
			XML3.Resources resources = cxf.get_Resources();
			if (!resources.isset_ObjectCollection())
			{
				return cxfSamples;
			}
			// The map is built before the objects are walked because each color value names its
			// specification by Id, and the geometry filter and sample builders look it up there.
			Dictionary<string, CxF3ColorSpecification> colorSpecifications = BuildColorSpecifications(resources);
			XML3.ObjectCollection objectCollection = resources.get_ObjectCollection();
			for (uint objectIndex = 0; objectIndex < objectCollection.size_Object(); ++objectIndex)
			{
				XML3.Object objectCxf = objectCollection.get_Object(objectIndex);
				string sampleName = objectCxf.get_Name();

				// A value of -1 means none found. The loop overwrites these indexes, so when an
				// object has several accepted values of the same kind, the last one wins.
				int labColorValueIndex = -1;
				int reflectanceSpectrumColorValueIndex = -1;
				XML3.ColorValues colorValues = objectCxf.get_ColorValues();
				for (uint colorValueIndex = 0; colorValueIndex < colorValues.size_inner_ColorValues(); ++colorValueIndex)
				{
					XML3.inner_ColorValues colorValue = colorValues.get_inner_ColorValues(colorValueIndex);
					// A value counts only if its specification has an accepted geometry. A value
					// whose specification Id is missing from the map gets a null spec and is
					// accepted.
					if (colorValue.getchosen() == XML3.inner_ColorValues.elmx_chosen.EColorCIELab && IsColorSpecification045or450Geometry(GetCIELabCxF3ColorSpecForColorIndex(colorSpecifications, objectCxf, colorValueIndex)))
					{
						labColorValueIndex = (int) colorValueIndex;
					}
					else if (colorValue.getchosen() == XML3.inner_ColorValues.elmx_chosen.EReflectanceSpectrum && IsColorSpecification045or450Geometry(GetReflectanceSpectrumCxF3ColorSpecForColorIndex(colorSpecifications, objectCxf, colorValueIndex)))
					{
						reflectanceSpectrumColorValueIndex = (int) colorValueIndex;
					}
				}

				// When an object has both kinds, the spectral value is used and the Lab value is
				// ignored. A sample whose calibration space stays unknown after the prompt is left
				// out without an error.
				if (reflectanceSpectrumColorValueIndex >= 0)
				{
					CxfSample sample = GetSpectralCxFSample(colorSpecifications, sampleName, reflectanceSpectrumColorValueIndex, objectCxf);
					if (VerifyCalSpaceType(sample))
					{
						cxfSamples.Add(sample);
					}
				}
				else if (labColorValueIndex >= 0)
				{
					CxfSample sample = GetLabCxFSample(colorSpecifications, sampleName, labColorValueIndex, objectCxf);
					if (VerifyCalSpaceType(sample))
					{
						cxfSamples.Add(sample);
					}
				}
				else
				{
					// An object with no accepted Lab or spectral value aborts the whole
					// conversion, and none of the samples collected so far are returned. The
					// message is formatted with the sample name.
					throw new System.ApplicationException(String.Format(ResourceBundleAlraLioUtility.GetResourceBundle().GetString("CxF3NoSpectralOrLabData"), sampleName));
				}
			}
			return cxfSamples;
		}
		/// <summary>
		/// Accepts 45/0, 0/45 and Unknown geometries, and a missing spec or measurement spec. For
		/// example, a single angle of 45/10 maps to Unknown and is accepted, while a sphere
		/// geometry with specular included is rejected.
		/// </summary>
		private bool IsColorSpecification045or450Geometry(CxF3ColorSpecification colorSpecification)
		{
			if (colorSpecification == null || colorSpecification.MeasurementSpec == null)
			{
				return true;
			}
			return colorSpecification.MeasurementSpec.Geometry == Cxf3MeasurementGeometries.FortyFiveZero || colorSpecification.MeasurementSpec.Geometry == Cxf3MeasurementGeometries.ZeroFortyFive || colorSpecification.MeasurementSpec.Geometry == Cxf3MeasurementGeometries.Unknown;
		}
		/// <summary>
		/// Finds the specification referenced by the Lab value at colorIndex, or returns null when
		/// that Id is not in the map. The reflectance variant below does the same for spectral
		/// values.
		/// </summary>
		private CxF3ColorSpecification GetCIELabCxF3ColorSpecForColorIndex(IDictionary<string, CxF3ColorSpecification> colorSpecifications, XML3.Object colorObject, uint colorIndex)
		{
			XML3.inner_ColorValues colorValue = colorObject.get_ColorValues().get_inner_ColorValues(colorIndex);
			if (colorSpecifications.ContainsKey(colorValue.get_ColorCIELab().get_ColorSpecification()))
			{
				return colorSpecifications[colorValue.get_ColorCIELab().get_ColorSpecification()];
			}
			return null;
		}
		private static CxF3ColorSpecification GetReflectanceSpectrumCxF3ColorSpecForColorIndex(IDictionary<string, CxF3ColorSpecification> colorSpecifications, XML3.Object colorObject, uint colorIndex)
		{
			XML3.inner_ColorValues colorValue = colorObject.get_ColorValues().get_inner_ColorValues(colorIndex);
			if (colorSpecifications.ContainsKey(colorValue.get_ReflectanceSpectrum().get_ColorSpecification()))
				return colorSpecifications[colorValue.get_ReflectanceSpectrum().get_ColorSpecification()];
			return null;
		}
		/// <summary>
		/// Mutates the sample. The prompt's answer is stored in CalSpaceType even when it is still
		/// UNKNOWN, and in that case false tells the caller to drop the sample.
		/// </summary>
		private bool VerifyCalSpaceType(CxfSample cxfSample)
		{
			if (cxfSample.CalSpaceType == ECalSpaceType.UNKNOWN)
			{
				cxfSample.CalSpaceType = _promptForUnknownCalStandard.PromptForColor(cxfSample.SampleName);
				if (cxfSample.CalSpaceType == ECalSpaceType.UNKNOWN)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Maps the CxF geometry choice to Cxf3MeasurementGeometries. Emissive mode and sphere
		/// modes other than specular included or excluded become Other. A single angle is
		/// recognized only by exact double equality, so an illumination angle of 45.0001 with
		/// measurement 0 becomes Unknown.
		/// </summary>
		private static Cxf3MeasurementGeometries GetMeasurementGeometry(XML3.MeasurementSpec measurementSpecCxf)
		{
			XML3.GeometryChoiceType geometryChoice = (XML3.GeometryChoiceType) measurementSpecCxf.get_GeometryChoice();
			XML3.GeometryChoiceType.elmx_chosen chosen = geometryChoice.getchosen();
			switch (chosen)
			{
				case XML3.GeometryChoiceType.elmx_chosen.EEmissiveMode:
				{
					return Cxf3MeasurementGeometries.Other;
				}
				case XML3.GeometryChoiceType.elmx_chosen.EMultiAngle:
				{
					return Cxf3MeasurementGeometries.MultiAngle;
				}
				case XML3.GeometryChoiceType.elmx_chosen.ESphereGeometry:
				{
					switch (geometryChoice.getenum_SphereGeometry())
					{
						case XML3.GeometryChoiceType.Eenum_SphereGeometry.ESphereGeometry__Specular_Included:
						{
							return Cxf3MeasurementGeometries.SphericalSpecularIncluded;
						}
						case XML3.GeometryChoiceType.Eenum_SphereGeometry.ESphereGeometry__Specular_Excluded:
						{
							return Cxf3MeasurementGeometries.SphericalSpecularExcluded;
						}
						default:
						{
							return Cxf3MeasurementGeometries.Other;
						}
					}
				}
				case XML3.GeometryChoiceType.elmx_chosen.ESingleAngle:
				{
					XML3.SingleAngleType sa = geometryChoice.get_SingleAngle();
					double illuminationAngle = sa.get_IlluminationAngle();
					double measurementAngle = sa.get_MeasurementAngle();
					if (illuminationAngle == 45 && measurementAngle == 0)
					{
						return Cxf3MeasurementGeometries.FortyFiveZero;
					}
					else if (illuminationAngle == 0 && measurementAngle == 45)
					{
						return Cxf3MeasurementGeometries.ZeroFortyFive;
					}
					return Cxf3MeasurementGeometries.Unknown;
				}
				case XML3.GeometryChoiceType.elmx_chosen.EUnknownGeometry:
				default:
				{
				return Cxf3MeasurementGeometries.Unknown;
				}
			}
		}
		/// <summary>
		/// Keys each specification by its Id. Dictionary.Add throws ArgumentException on a
		/// duplicate Id, which ends the read. Without a ColorSpecificationCollection the map is
		/// empty and every color value resolves to a null spec.
		/// </summary>
		private static Dictionary<string, CxF3ColorSpecification> BuildColorSpecifications(XML3.Resources cxfResources)
		{
			Dictionary<string, CxF3ColorSpecification> colorSpecifications = new Dictionary<string, CxF3ColorSpecification>();
			if (cxfResources.isset_ColorSpecificationCollection())
			{
				uint colorSpecificationSize = cxfResources.get_ColorSpecificationCollection().size_ColorSpecification();
				for (uint colorSpecificationIndex = 0; colorSpecificationIndex < colorSpecificationSize; ++colorSpecificationIndex)
				{
					XML3.ColorSpecification colorSpecCxf = cxfResources.get_ColorSpecificationCollection().get_ColorSpecification(colorSpecificationIndex);
					XML3.MeasurementSpec measurementSpecCxf = colorSpecCxf.get_MeasurementSpec();
					Cxf3MeasurementGeometries alraLioGeometry = GetMeasurementGeometry(measurementSpecCxf);
					CxF3MeasurementSpec measurementSpec = new CxF3MeasurementSpec(alraLioGeometry);
					if (measurementSpecCxf.isset_CalibrationStandard())
					{
						measurementSpec.SetCalibrationStandard(measurementSpecCxf.get_CalibrationStandard());
					}
					// The range is stored so that GetSpectralCxFSample can take the start
					// wavelength and increment from it when a spectrum omits its own.
					if (measurementSpecCxf.isset_WavelengthRange())
					{
						measurementSpec.WavelengthRangeValue = new Cxf3WavelengthRange();
						measurementSpec.WavelengthRangeValue.StartWL = measurementSpecCxf.get_WavelengthRange().get_StartWL();
						measurementSpec.WavelengthRangeValue.Increment = measurementSpecCxf.get_WavelengthRange().get_Increment();
					}

					// Stays null when the specification has no TristimulusSpec, and the sample
					// builders then fall back to ILLUMINANT_MAX.
					CxF3TristimulusSpec tristimulusSpec = null;
					if (colorSpecCxf.isset_TristimulusSpec())
					{
						XML3.TristimulusSpec tristimulusSpecCxf = colorSpecCxf.get_TristimulusSpec();
						// Combines the illuminant and the observer into a single EIllumObs value.
						tristimulusSpec = new CxF3TristimulusSpec(Cxf3PaletteUtil.GetIllumObsEnum(tristimulusSpecCxf.get_anon_Illuminant().get_Illuminant().getenum_Illuminant(), tristimulusSpecCxf.get_Observer().getenum_Observer()));
					}
					colorSpecifications.Add(colorSpecCxf.get_Id(), new CxF3ColorSpecification(measurementSpec, tristimulusSpec));
				}
			}
			return colorSpecifications;
		}
		/// <summary>
		/// Copies L, a and b directly. When the referenced specification is missing, both the
		/// measurement spec and the calibration space end up null or UNKNOWN, which later triggers
		/// the prompt.
		/// </summary>
		private static CxfSample GetLabCxFSample(IDictionary<string, CxF3ColorSpecification> colorSpecifications, string sampleName, int colorValueIndex, XML3.Object colorObject)
		{
			XML3.inner_ColorValues colorValue = colorObject.get_ColorValues().get_inner_ColorValues((uint) colorValueIndex);
			CxF3MeasurementSpec measurementSpec = null;
			// Kept as the value when no tristimulus spec is found for this color value.
			EIllumObs illumObs = EIllumObs.ILLUMINANT_MAX;
			if (colorSpecifications.ContainsKey(colorValue.get_ColorCIELab().get_ColorSpecification()))
			{
				CxF3ColorSpecification cxfColorSpecification = colorSpecifications[colorValue.get_ColorCIELab().get_ColorSpecification()];
				measurementSpec = cxfColorSpecification.MeasurementSpec;
				if (cxfColorSpecification.TristimulusSpec != null)
				{
					illumObs = cxfColorSpecification.TristimulusSpec.IllumObs;
				}
			}
			ECalSpaceType calSpaceType = GetCalSpaceTypeForColorSpecification(measurementSpec);
			return new CxfSample(sampleName, colorValue.get_ColorCIELab().get_L(), colorValue.get_ColorCIELab().get_A(), colorValue.get_ColorCIELab().get_B(), calSpaceType, illumObs);
		}
		/// <summary>
		/// Builds a 31-slot reflectance array from a spectrum using its start wavelength and
		/// increment. It throws when no start wavelength is available or the spectrum has fewer
		/// than 31 entries.
		/// </summary>
		private static CxfSample GetSpectralCxFSample(IDictionary<string, CxF3ColorSpecification> colorSpecifications, string sampleName, int colorValueIndex, XML3.Object colorObject)
		{
			XML3.inner_ColorValues colorValue = colorObject.get_ColorValues().get_inner_ColorValues((uint) colorValueIndex);
			XML3.ReflectanceSpectrum reflectanceSpectrum = colorValue.get_ReflectanceSpectrum();
			CxF3MeasurementSpec measurementSpec = null;
			EIllumObs illumObs = EIllumObs.ILLUMINANT_MAX;
			if (colorSpecifications.ContainsKey(reflectanceSpectrum.get_ColorSpecification()))
			{
				CxF3ColorSpecification cxfColorSpecification = colorSpecifications[reflectanceSpectrum.get_ColorSpecification()];
				measurementSpec = cxfColorSpecification.MeasurementSpec;
				if (cxfColorSpecification.TristimulusSpec != null)
				{
					illumObs = cxfColorSpecification.TristimulusSpec.IllumObs;
				}
			}
			ECalSpaceType calSpaceType = GetCalSpaceTypeForColorSpecification(measurementSpec);

			ushort startWaveLength;
			// The increment defaults to 10 and is taken from the measurement spec whenever the
			// spec declares a wavelength range.
			short increment = (measurementSpec != null && measurementSpec.WavelengthRangeValue != null) ? measurementSpec.WavelengthRangeValue.Increment : (short)10;
			// The start wavelength is taken from the spectrum element first, then from the
			// measurement spec's range. Without either, reading stops with an exception.
			if (reflectanceSpectrum.isset_StartWL())
			{
				startWaveLength = reflectanceSpectrum.get_StartWL();
			}
			else if (measurementSpec != null && measurementSpec.WavelengthRangeValue != null)
			{
				startWaveLength = measurementSpec.WavelengthRangeValue.StartWL;
			}
			else
			{
				throw new System.ApplicationException(ResourceBundleAlraLioUtility.GetResourceBundle().GetString("The Reflectance Spectrum element is malformed because it does not contain a starting wave length element."));
			}
			// The minimum applies to the total number of entries, not to the entries kept. For
			// example, 31 entries from 380 nm at 10 nm cover 380..680, so only 29 slots are filled
			// and the last two remain 0.
			uint spectrumSize = reflectanceSpectrum.size_ReflectanceSpectrum();
			if (spectrumSize < 31)
			{
				throw new System.ApplicationException(ResourceBundleAlraLioUtility.GetResourceBundle().GetString("The Reflectance Spectrum element contains less than 31 reflectance values."));
			}
			double[] reflectances = new double[31];
			int wavelength = startWaveLength;
			uint count = 0;
			// Each entry's wavelength is StartWL + index × increment. Only entries from 400 to 700
			// nm inclusive on the 10 nm grid are kept, and at most 31. For example, StartWL 380 at
			// 10 nm skips the first two entries and keeps 400..700, and at 5 nm every other entry
			// is skipped. Slots not reached stay 0.
			for (uint sampleIndex = 0; sampleIndex < spectrumSize; ++sampleIndex)
			{
				if (wavelength >= 400 && wavelength <= 700 && (wavelength - 400) % 10 == 0 && count < 31)
				{
					// Each kept value is multiplied by 100 and rounded to five decimals. For
					// example, 0.123456789 becomes 12.34568.
					reflectances[count] = System.Math.Round(reflectanceSpectrum.get_ReflectanceSpectrum(sampleIndex) * 100, 5);
					++count;
				}
				wavelength += increment;
			}
			return new CxfSample(sampleName, reflectances, calSpaceType, illumObs);
		}
		/// <summary>
		/// A missing measurement spec yields UNKNOWN, which makes VerifyCalSpaceType ask the
		/// prompt.
		/// </summary>
		private static ECalSpaceType GetCalSpaceTypeForColorSpecification(CxF3MeasurementSpec measurementSpec)
		{
			if (measurementSpec == null)
			{
				return ECalSpaceType.UNKNOWN;
			}

			return measurementSpec.CalSpaceType;
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Orders FileInfo objects by CreationTime, earliest first. Anything that is not a FileInfo,
	/// including null, throws ArgumentException. The DateTime overload is virtual so a subclass can
	/// change the ordering, for example by swapping the arguments.
	/// </summary>
	public class ComparerFileInfoCreationTime : IComparer
	{
		public ComparerFileInfoCreationTime()
		{
		}
		public int Compare(object x, object y)
		{
			if (!(x is FileInfo))
				throw new ArgumentException("First Argument is not a FileInfo object.");
			if (!(y is FileInfo))
				throw new ArgumentException("Second Argument is not a FileInfo object.");
			FileInfo fi_x = (FileInfo) x;
			FileInfo fi_y = (FileInfo) y;
			return Compare(fi_x.CreationTime, fi_y.CreationTime);
		}
		/// <summary>
		/// DateTime.Compare compares ticks only, so the DateTimeKind of the two values is ignored.
		/// </summary>
		protected virtual int Compare(DateTime timeStamp1, DateTime timeStamp2)
		{
			return DateTime.Compare(timeStamp1, timeStamp2);
		}
	}
}


namespace AlraLio.Utility
{
	public class XRCFileParserException : System.Exception
	{
		public XRCFileParserException(string msg)
			: base(msg)
		{
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// CreateElement makes an element owned by the parent's document but does not attach it. The
	/// caller must still pass it to AppendChildToNode to place it in the tree.
	/// </summary>
	public class XmlHelper : IXmlHelper
	{
		public XmlNode AppendChildToNode(XmlNode parent, XmlNode child)
		{
			return parent.AppendChild(child);
		}
		public XmlElement CreateElement(XmlElement parent, string name)
		{
			return parent.OwnerDocument.CreateElement(name);
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// CreateXmlTextWriter casts the stream to TestableStream and writes to its inner stream. Any
	/// other IStream implementation therefore throws InvalidCastException.
	/// </summary>
	public class XmlFactory : IXmlFactory
	{
		public IXmlDocument CreateDocument()
		{
			return new TestableXmlDocument(new XmlDocument());
		}
		public IXmlWriter CreateXmlTextWriter(IStream stream, System.Text.Encoding encoding)
		{
			return new TestableXmlWriter(new XmlTextWriter(((TestableStream)stream)._Stream, encoding));
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Wraps an XmlDocument behind IXmlDocument. Every DocumentElement access creates a new
	/// wrapper, so two reads do not return the same object.
	/// </summary>
	public class TestableXmlDocument : IXmlDocument
	{
		private readonly XmlDocument document;
		public TestableXmlDocument(XmlDocument document)
		{
			this.document = document;
		}
		public void Load(string filename)
		{
			document.Load(filename);
		}
		public IXmlElement DocumentElement
		{
			get
			{
				return new TestableXmlElement(document.DocumentElement);
			}
		}
		public IXmlElement CreateElement(string name)
		{
			return new TestableXmlElement(document.CreateElement(name));
		}
		public IXmlAttribute CreateAttribute(string name, string value)
		{
			XmlAttribute attribute = document.CreateAttribute(name);
			attribute.Value = value;
			return new TestableXmlAttribute(attribute);
		}
		/// <summary>
		/// Writes only when the writer is a TestableXmlWriter. Any other IXmlWriter receives
		/// nothing and no error is raised. Nothing is flushed here, so the caller should call Flush
		/// afterwards.
		/// </summary>
		public void WriteContentTo(IXmlWriter writer)
		{
			TestableXmlWriter testWriter = writer as TestableXmlWriter;
			if (testWriter != null)
			{
				document.WriteContentTo(testWriter._Writer);
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Exposes the wrapped XmlWriter through _Writer so that TestableXmlDocument can write into it.
	/// </summary>
	public class TestableXmlWriter : IXmlWriter
	{
		private readonly XmlWriter writer;
		public TestableXmlWriter(XmlWriter writer)
		{
			this.writer = writer;
		}
		public XmlWriter _Writer { get { return writer; } }
		public void Flush()
		{
			writer.Flush();
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// FirstChild always returns a wrapper. When the element has no children the wrapped node is
	/// null, so a null check on the result never fails, and using its members throws
	/// NullReferenceException.
	/// </summary>
	public class TestableXmlElement : IXmlElement
	{
		private readonly XmlElement _element;
		public TestableXmlElement(XmlElement element)
		{
			_element = element;
		}
		public IXmlNode FirstChild
		{
			get
			{
				return new TestableXmlNode(_element.FirstChild);
			}
		}
		public IXmlAttributeCollection Attributes
		{
			get
			{
				return new TestableXmlAttributeCollection(_element.Attributes);
			}
		}
		public string InnerText
		{
			set
			{
				_element.InnerText = value;
			}
		}
		/// <summary>
		/// Returns the wrapped element so that TestableXmlNode.PrependChild can insert it.
		/// </summary>
		public XmlNode _Element
		{
			get
			{
				return _element;
			}
		}
	}
}


namespace AlraLio.Utility
{
	public class TestableXmlNode : IXmlNode
	{
		private readonly XmlNode node;
		public TestableXmlNode(XmlNode node)
		{
			this.node = node;
		}
		public IXmlNodeList ChildNodes
		{
			get
			{
				return new TestableXmlNodeList(node.ChildNodes);
			}
		}
		/// <summary>
		/// Elements that are not TestableXmlElement are ignored. An element created by a different
		/// XmlDocument makes XmlNode.PrependChild throw ArgumentException.
		/// </summary>
		public void PrependChild(IXmlElement element)
		{
			TestableXmlElement testableElement = element as TestableXmlElement;
			if (testableElement != null)
			{
				node.PrependChild(testableElement._Element);
			}
		}
		public string Name
		{
			get
			{
				return node.Name;
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Wraps the node-list enumerator so that each Current is an IXmlNode. A new TestableXmlNode is
	/// created on every read of Current.
	/// </summary>
	public class TestableXmlNodeListEnumerator : IEnumerator
	{
		private readonly IEnumerator enumerator;
		public TestableXmlNodeListEnumerator(IEnumerator enumerator)
		{
			this.enumerator = enumerator;
		}
		public bool MoveNext()
		{
			return enumerator.MoveNext();
		}
		public void Reset()
		{
			enumerator.Reset();
		}
		public object Current
		{
			get
			{
				return new TestableXmlNode((XmlNode) enumerator.Current);
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// XmlNodeList.Item returns null for an index out of range, so Item here then returns a wrapper
	/// around null instead of throwing.
	/// </summary>
	public class TestableXmlNodeList : IXmlNodeList
	{
		private readonly XmlNodeList list;
		public TestableXmlNodeList(XmlNodeList list)
		{
			this.list = list;
		}
		public IEnumerator GetEnumerator()
		{
			return new TestableXmlNodeListEnumerator(list.GetEnumerator());
		}
		public IXmlNode Item(int index)
		{
			return new TestableXmlNode(list.Item(index));
		}
		public int Count
		{
			get
			{
				return list.Count;
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// The value can only be set through the interface. _Attribute hands the inner XmlAttribute to
	/// TestableXmlAttributeCollection.Append.
	/// </summary>
	public class TestableXmlAttribute : IXmlAttribute
	{
		private readonly XmlAttribute attribute;
		public TestableXmlAttribute(XmlAttribute attribute)
		{
			this.attribute = attribute;
		}
		public string Value
		{
			set
			{
				attribute.Value = value;
			}
		}
		public XmlAttribute _Attribute
		{
			get
			{
				return attribute;
			}
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Unlike the node list, enumeration yields the raw XmlAttribute objects without wrapping them.
	/// Append casts its argument, so any IXmlAttribute that is not a TestableXmlAttribute throws
	/// InvalidCastException.
	/// </summary>
	public class TestableXmlAttributeCollection : IXmlAttributeCollection
	{
		private readonly XmlAttributeCollection attributes;
		public TestableXmlAttributeCollection(XmlAttributeCollection attributes)
		{
			this.attributes = attributes;
		}
		public IEnumerator GetEnumerator()
		{
			return attributes.GetEnumerator();
		}
		public void Append(IXmlAttribute attribute)
		{
			attributes.Append(((TestableXmlAttribute)attribute)._Attribute);
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Counts handler calls in updates, which starts at 0. Both Update overloads add one regardless
	/// of the argument, and subclasses also record the last payload.
	/// </summary>
	public class EventCatcher
	{
		public int updates = 0;
		public virtual void Update()
		{
			updates++;
		}
		public virtual void Update(bool arg)
		{
			updates++;
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// AllStrings returns the live list typed as object, holding every string received in arrival
	/// order, while lastString holds only the most recent one.
	/// </summary>
	public class StringEventCatcher : EventCatcher
	{
		public string lastString;
		private readonly List<string> m_strings = new List<string>();
		public object AllStrings
		{
			get
			{
				return m_strings;
			}
		}
		public void StringCatcher(string data)
		{
			updates++;
			lastString = data;
			m_strings.Add(data);
		}
	}
}


namespace AlraLio.Utility
{
	public class IntEventCatcher : EventCatcher
	{
		public int lastInt;
		public void IntCatcher(int data)
		{
			updates++;
			lastInt = data;
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// This Update(bool) starts a new virtual slot instead of overriding the base one. A call
	/// through an EventCatcher reference runs the base method, which counts but leaves lastBool
	/// unchanged. A call through this type counts via base.Update() and records the flag.
	/// </summary>
	public class BoolEventCatcher : EventCatcher
	{
		public bool lastBool;
		public virtual void Update(bool flag)
		{
			base.Update();
			lastBool = flag;
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Each call counts once and returns returnValue, which is false until the caller assigns it.
	/// </summary>
	public class ReturnBoolEventCatcher : EventCatcher
	{
		public bool returnValue = false;
		public bool ReturnBoolCatcher()
		{
			Update();
			return returnValue;
		}
	}
}


namespace AlraLio.Utility
{
	public class VoidEventCatcher : EventCatcher
	{
		public void CatchEvent()
		{
			Update();
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Keeps every mock it creates, so one Verify call checks all of them in creation order. Each
	/// mock is strict. The one-argument Create uses the "Subscribe" and "Unsubscribe" prefixes and
	/// expects add/remove calls.
	/// </summary>
	public class MockManager
	{
		private ArrayList m_mocks;
		public MockManager()
		{
			m_mocks = new ArrayList();
		}
		public AlraLioDynamicMock Create(System.Type type,
		                               string addPrefix,
		                               string removePrefix,
		                               bool expectAddRemove)
		{
			AlraLioDynamicMock mock = new AlraLioDynamicMock(type,
			                                             addPrefix,
			                                             removePrefix,
			                                             expectAddRemove);
			mock.Strict = true;
			m_mocks.Add(mock);
			return mock;
		}
		public AlraLioDynamicMock Create(System.Type type)
		{
			return Create(type, "Subscribe", "Unsubscribe", true);
		}
		public void Verify()
		{
			foreach (AlraLioDynamicMock mock in m_mocks)
			{
				mock.Verify();
			}
		}
	}
}


namespace AlraLio.Collections
{
	/// <summary>
	/// A set backed by an ArrayList. Membership uses ArrayList.Contains, so Add, Remove and
	/// Contains are linear and the operators are quadratic. Enumeration follows insertion order,
	/// and null can be stored once.
	/// </summary>
	public class Set : ICollection
	{
		/// <summary>
		/// Adds set1's items first, then set2's items not already present. For example, {1,2} |
		/// {2,3} gives {1,2,3}.
		/// </summary>
		public static Set operator |(Set set1,
		                             Set set2)
		{
			if (set1 == null)
				throw new ArgumentNullException("set1");
			if (set2 == null)
				throw new ArgumentNullException("set2");
			Set union = new Set();
			IEnumerator iterator = set1.GetEnumerator();
			while (iterator.MoveNext())
			{
				union.Add(iterator.Current);
			}
			iterator = set2.GetEnumerator();
			while (iterator.MoveNext())
			{
				union.Add(iterator.Current);
			}
			return union;
		}
		/// <summary>
		/// Keeps set1's order. For example, {1,2,3} &amp; {2,3,4} gives {2,3}.
		/// </summary>
		public static Set operator &(Set set1,
		                             Set set2)
		{
			if (set1 == null)
				throw new ArgumentNullException("set1");
			if (set2 == null)
				throw new ArgumentNullException("set2");
			Set intersection = new Set();
			IEnumerator iterator = set1.GetEnumerator();
			while (iterator.MoveNext())
			{
				if (set2.Contains(iterator.Current))
				{
					intersection.Add(iterator.Current);
				}
			}
			return intersection;
		}
		/// <summary>
		/// Removes the intersection from set1. For example, {1,2,3} - {2,4} finds the common items
		/// {2} and gives {1,3}.
		/// </summary>
		public static Set operator -(Set set1,
		                             Set set2)
		{
			if (set1 == null)
				throw new ArgumentNullException("set1");
			if (set2 == null)
				throw new ArgumentNullException("set2");
			Set difference = new Set();
			Set commonItems = set1 & set2;
			IEnumerator iterator = set1.GetEnumerator();
			while (iterator.MoveNext())
			{
				if (!commonItems.Contains(iterator.Current))
				{
					difference.Add(iterator.Current);
				}
			}
			return difference;
		}
		/// <summary>
		/// Duplicates in the source are dropped by Add, so the count can be smaller than the
		/// source's.
		/// </summary>
		public Set(IEnumerable enumerable)
			: this()
		{
			if (enumerable == null)
				throw new ArgumentNullException("enumerable");
			IEnumerator iterator = enumerable.GetEnumerator();
			while (iterator.MoveNext())
			{
				Add(iterator.Current);
			}
		}
		public Set()
		{
            m_alData = new ArrayList();
		}
		private ArrayList m_alData;
		public virtual
			bool Contains(object o)
		{
			return m_alData.Contains(o);
		}
		public virtual
			bool Add(object o)
		{
			if (!Contains(o))
			{
                m_alData.Add(o);
				return true;
			}
			return false;
		}
		public virtual
			void AddRange(IEnumerable items)
		{
			foreach (object item in items)
			{
				Add(item);
			}
		}
		public virtual
			bool Remove(object o)
		{
			if (Contains(o))
			{
                m_alData.Remove(o);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null gives false, but any object that is not a Set throws ArgumentException. Because a
		/// Set holds no duplicates, equal counts plus every item of the other set being contained
		/// means both hold the same members, in any order.
		/// </summary>
		public override
			bool Equals(object obj)
		{
			if (obj == null)
				return false;
			Set rcvd = obj as Set;
			if (rcvd == null)
				throw new ArgumentException("Invalid object, not a Set");
			if (rcvd.Count != Count)
				return false;
			IEnumerator iterator = rcvd.GetEnumerator();
			while (iterator.MoveNext())
			{
				if (!Contains(iterator.Current)) return false;
			}
			return true;
		}
		/// <summary>
		/// XORs the item hashes, so the result ignores order and matches Equals. Null items are
		/// skipped. Changing the set after it is used as a dictionary key changes its hash.
		/// </summary>
		public override
			int GetHashCode()

		{
			int hashCode = 0;
			IEnumerator iterator = GetEnumerator();
			while (iterator.MoveNext())
			{
				if (iterator.Current != null)
				{
					hashCode ^= iterator.Current.GetHashCode();
				}
			}
			return hashCode;
		}
		public virtual
			void Clear()
		{
            m_alData.Clear();
		}
		/// <summary>
		/// ArrayList.ToArray throws InvalidCastException when an item cannot be stored in an array
		/// of the given element type.
		/// </summary>
		public virtual
			System.Array ToArray(System.Type type)
		{
			return m_alData.ToArray(type);
		}
        /// <summary>
        /// Reports the set as unsynchronized and hands out the inner list's SyncRoot for callers
        /// that lock externally.
        /// </summary>
        public bool IsSynchronized { get { return false; } }
        public int Count { get { return m_alData.Count; } }
        public void CopyTo(System.Array array, int index) { m_alData.CopyTo(array, index); }
        public object SyncRoot { get { return m_alData.SyncRoot; } }
        public System.Collections.IEnumerator GetEnumerator() { return m_alData.GetEnumerator(); }
	}
}


namespace AlraLio.Utility.IniFile
{
	/// <summary>
	/// The instance methods use the injected FileLocationHelper, while the static methods take an
	/// explicit directory and bypass it. The protected constructor leaves the helper null for
	/// subclasses.
	/// </summary>
	public class INIFileFactory
	{
		private readonly FileLocationHelper _fileLocationHelper;
		public INIFileFactory(FileLocationHelper fileLocationHelper)
		{
			_fileLocationHelper = fileLocationHelper;
		}
		protected INIFileFactory()
		{
		}
		public virtual IFormattedINIFile CreateINIFile(string name)
		{
			return new INIFile(_fileLocationHelper, name);
		}
		public virtual IFormattedINIFile CreateINIFileWithSpecifiedDirectory(string directory, string fileName)
		{
			return new INIFile(directory, fileName);
		}
		public static IFormattedINIFile CreateSpecifiedDirectoryINIFile(string directory, string fileName)
		{
			return new INIFile(directory, fileName);
		}
		public static IFormattedINIFile CreateSpecifiedDirectoryINIFile(string directory, string fileName, Encoding encoding)
		{
			return new INIFile(directory, fileName, encoding);
		}
		public virtual string GetDefaultFileWriterDirectory()
		{
			return _fileLocationHelper.GetFileWriterDirectory();
		}
		public virtual FileLocationHelper GetFileLocationHelper()
		{
			return _fileLocationHelper;
		}
		/// <summary>
		/// Only this method calls LoadDictionary before returning the INI file.
		/// </summary>
		public virtual IINIFile CreateLoadedINIFile(string directory, string fileName, Encoding encoding)
		{
			INIFile iniFile = new INIFile(directory, fileName, encoding);
			iniFile.LoadDictionary();
			return iniFile;
		}
	}
}


namespace Util.Units
{
	/// <summary>
	/// Singleton reached through self, since the constructor is private. The conversion factor of
	/// 25.4 millimetres per inch pairs it with Millimeter as its metric equivalent, and all labels
	/// come from the resource bundle.
	/// </summary>
	public class Inch : IUnit
	{
		public static Inch self = new Inch();
		private Inch()
		{
		}
		public
		string getName()
		{
			return AlraLio.Utility.ResourceBundleAlraLioUtility.GetResourceBundle().GetString("Inch.Inch");
		}
		public
		string getShortLabel()
		{
			return AlraLio.Utility.ResourceBundleAlraLioUtility.GetResourceBundle().GetString("Inch.in");
		}
		public
		string getLongLabel()
		{
			return AlraLio.Utility.ResourceBundleAlraLioUtility.GetResourceBundle().GetString("Inch.Inches");
		}
		public
		double getConversionFactor()
		{
			return 25.4;
		}
		public
		IUnit getMetricImperialEquivalent()
		{
			return Millimeter.self;
		}
	}
}


namespace AlraLio.Utility
{
	/// <summary>
	/// Plain holder filled from a measurement spec's wavelength range in BuildColorSpecifications.
	/// GetSpectralCxFSample reads it as the fallback start wavelength and the step between spectrum
	/// entries.
	/// </summary>
	class Cxf3WavelengthRange
	{
		public ushort StartWL;
		public short Increment;
	}
}
