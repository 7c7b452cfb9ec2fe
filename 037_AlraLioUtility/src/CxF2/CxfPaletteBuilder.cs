/*
 * Converts between CxF2 documents and the program's palette and sample objects. Read loads a file,
 * returning an empty array if loading fails, and turns each colour into a sample from its spectral
 * values, or from its Lab values when no spectral values exist. For each colour it asks an
 * injected prompt object for the calibration standard. Write builds a new document and writes it
 * to disk: a header with the application's name and version, one palette, one colour set with
 * shared colour-space specifications, and one colour per sample. Library result codes and element
 * validity are checked throughout, and failures raise ApplicationException.
 */
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;

namespace AlraLio.Utility.CxF2
{
	public class CxfPaletteBuilder : ICxfPaletteBuilder
	{
		#region Constants

		/// <summary>
		/// Default used by the one-argument AssertNoLmxError overload, so library errors throw
		/// unless a caller passes false, as Read does for loading.
		/// </summary>
		private const bool THROW_EXCEPTION = true;
		/// <summary>
		/// Each written palette gets this same ID, since a document is built with one palette.
		/// </summary>
		private const string PALETTE_ID = "0";

		/// <summary>
		/// These preferred device settings fill the required fields of the colour-set-wide spectrum
		/// specifications built in AddColorSetColorSpecs.
		/// </summary>
		private const com.privilio.v2.DeviceFilterType.Eenum_DeviceFilterType PREF_DEVICE_FILTER
			= com.privilio.v2.DeviceFilterType.Eenum_DeviceFilterType.EDeviceFilterType__Filter_None;
		private const bool PREF_DEVICE_POLARIZATION = false;
		private const com.privilio.v2.SpectrumType.Eenum_SpectrumType PREF_DEVICE_SPECTRUM_TYPE
			= com.privilio.v2.SpectrumType.Eenum_SpectrumType.ESpectrumType__Spectrum_Reflectance;
		/// <summary>
		/// Assigned to every sample read, whatever the file holds; the written specifications use
		/// the matching D50 illuminant and 2-degree field of view.
		/// </summary>
		private const EIllumObs DefaultIllumObs = EIllumObs.D50_2;
		private const com.privilio.v2.Illuminant.Eenum_Illuminant PREF_ILLUMINANT
			= com.privilio.v2.Illuminant.Eenum_Illuminant.EIlluminant__Illuminant_D50;
		private const com.privilio.v2.ColorSpaceSpecificationSpectrumTristimulusType.Eenum_FieldOfView PREF_FIELD_OF_VIEW
			= com.privilio.v2.ColorSpaceSpecificationSpectrumTristimulusType.Eenum_FieldOfView.EFieldOfView__FieldOfView_2_Degree;
		private const double PREF_GEOMETRY_ANGLE = 45.0;

		/// <summary>
		/// Spectral grid of 31 points from 400 to 700 nm in 10 nm steps. Reading keeps points
		/// within that range, and writing gives the i-th value wavelength 400 + 10*i.
		/// </summary>
		private const int DEFAULT_STARTING_WAVELENGTH = 400;
		private const int DEFAULT_DELTA_WAVELENGTH = 10;

		/// <summary>
		/// File reflectances are fractions while samples hold percentages, so reading multiplies
		/// and writing divides. For example, 0.42 in a file becomes 42 in a sample.
		/// </summary>
		private const double REFL_SCALE = 100;

		#endregion

		#region Data Members

		private readonly IApplicationInformation _applicationInformation;
		private readonly IPromptForUnknownCalStandard _promptForUnknownCalStandard;

		#endregion

		#region Constructors

		/// <summary>
		/// The application information is used only when writing, for the header; the prompt is
		/// used only when reading, once per colour.
		/// </summary>
		public CxfPaletteBuilder(IApplicationInformation applicationInformation, IPromptForUnknownCalStandard unknownCalStandardPrompt)
		{
			_applicationInformation = applicationInformation;
			_promptForUnknownCalStandard = unknownCalStandardPrompt;
		}

		#endregion

		#region Public Methods

		public CxfPalette[] Read(string fileName, string libraryName)
		{
			// The document is disposed when the method returns, after its contents have been
			// copied into new palette and sample objects.
			using (var cxfv2 = new com.privilio.v2.CxF())
			{
				// Passing false makes a load failure return false instead of throwing, so an
				// unreadable file yields an empty array.
				if (!AssertNoLmxError(cxfv2.loadFile(fileName), false))
				{
					return new CxfPalette[0];
				}

				return ConvertFromDoc(cxfv2, libraryName);
			}
		}

		public virtual void Write(CxfPalette palette, string fileName)
		{
			// ConvertFromPalette performs all building and validation; the using block disposes
			// the document even if writing throws.
			using (var cxfv2 = ConvertFromPalette(palette))
			{
				AssertNoLmxError(cxfv2.writeFile(fileName));
			}
		}

		#endregion

		#region Reading Methods

		private CxfPalette[] ConvertFromDoc(com.privilio.v2.CxF doc, string libraryName)
		{
			// One output palette per document palette, in the same order, each tagged with the
			// caller's library name.
			var cxfPalettes = new CxfPalette[doc.size_Palette()];

			for (uint i = 0; i < doc.size_Palette(); i++)
			{
				var cxfPalette = doc.get_Palette(i);
				var samples = ConvertCxfPatchesToSamples(cxfPalette);
				var palette = new CxfPalette(libraryName, samples);
				cxfPalettes[i] = palette;
			}

			return cxfPalettes;
		}

		private CxfSample[] ConvertCxfPatchesToSamples(com.privilio.v2.PaletteType cxfPalette)
		{
			var samples = new List<CxfSample>();
			// The prompt is reset once per palette, before any colour in it is asked about.
			_promptForUnknownCalStandard.Initialize();
			for (uint colorSet = 0; colorSet < cxfPalette.size_ColorSet(); colorSet++)
			{
				var colors = cxfPalette.get_ColorSet(colorSet);
				for (uint idxColor = 0; idxColor < colors.size_Color(); idxColor++)
				{
					var color = colors.get_Color(idxColor);

					// Colour spaces are keyed by their chosen kind, so a colour listing the same
					// kind twice makes Dictionary.Add throw ArgumentException.
					var colorSpaces = new Dictionary
						<com.privilio.v2.sg_ColorSpace.elmx_chosen, com.privilio.v2.sg_ColorSpace>();
					for (uint idxColorSpace = 0; idxColorSpace < color.size_ColorSpace(); idxColorSpace++)
					{
						var colorSpace = color.get_ColorSpace(idxColorSpace);
						colorSpaces.Add(colorSpace.getchosen(), colorSpace);
					}

					// Spectral data wins when a colour carries both kinds. A colour with neither
					// kind aborts the whole read.
					if (colorSpaces.ContainsKey(com.privilio.v2.sg_ColorSpace.elmx_chosen.EColorSpaceSpectral))
					{
						var specColorSpace = colorSpaces[com.privilio.v2.sg_ColorSpace.elmx_chosen.EColorSpaceSpectral];
						var spectralColor = specColorSpace.get_ColorSpaceSpectral();								
						var pointCount = spectralColor.size_ReflectancePoint();

						var idxPoint = 0;
						// Fixed at 31 slots; slots with no matching point stay 0. Points fill
						// slots in file order, not by wavelength. For example, points at 390, 400
						// and 410 put the 400 and 410 values into slots 0 and 1.
						var samplesRefl = new double[31];
						for (uint refl = 0; refl < pointCount; refl++)
						{
							var reflectancePointType = spectralColor.get_ReflectancePoint(refl);

							// Both bounds are inclusive: 400 and 700 are kept, while 390 and 710
							// are skipped.
							if (reflectancePointType.get_Wavelength() < DEFAULT_STARTING_WAVELENGTH ||
								reflectancePointType.get_Wavelength() > (DEFAULT_STARTING_WAVELENGTH + 30 * DEFAULT_DELTA_WAVELENGTH))
							{
								continue;
							}

							samplesRefl[idxPoint++] = reflectancePointType.get_ReflectancePointType()*REFL_SCALE;
						}

						// Colours whose calibration standard comes back as UNKNOWN are dropped
						// rather than failing the read.
						var calSpace = _promptForUnknownCalStandard.PromptForColor(color.get_ColorName());

						if (calSpace != ECalSpaceType.UNKNOWN)
						{
							var sample = new CxfSample(color.get_ColorName(), samplesRefl, calSpace, DefaultIllumObs);
							samples.Add(sample);
						}
					}
					else if (colorSpaces.ContainsKey(com.privilio.v2.sg_ColorSpace.elmx_chosen.EColorSpaceCIELab))
					{
						var labColorSpace =
							colorSpaces[com.privilio.v2.sg_ColorSpace.elmx_chosen.EColorSpaceCIELab];
						var cielab = labColorSpace.get_ColorSpaceCIELab();
						// Same prompt and same UNKNOWN rule as the spectral branch.
						var calSpace = _promptForUnknownCalStandard.PromptForColor(color.get_ColorName());

						if (calSpace != ECalSpaceType.UNKNOWN)
						{
							var sample = new CxfSample(color.get_ColorName(), cielab.get_L(), cielab.get_A(), cielab.get_B(), calSpace, DefaultIllumObs);
							samples.Add(sample);
						}
					}
					else
					{
						// Raised at the first colour with neither kind; the samples collected so
						// far are discarded.
						throw new ApplicationException(ResourceBundleAlraLioUtility.GetResourceBundle().GetString("Only CxF2 files with spectral or Lab values are supported."));
					}
				}
			}
			return samples.ToArray();
		}

		#endregion

		#region Writing Methods

		/// <summary>
		/// Public and virtual so a derived class can change the document before it is written. The
		/// returned document is left for the caller to dispose, as Write does.
		/// </summary>
		public virtual com.privilio.v2.CxF ConvertFromPalette(CxfPalette palette)
		{
			// append_Palette adds an empty palette and back_Palette returns the last one. The same
			// append-then-back pattern is used for colour sets, colours and colour spaces.
			var cxfv2 = CreateStandardCxfDoc();
			AssertNoLmxError(cxfv2.append_Palette());
			var cxfPaletteType = cxfv2.back_Palette();

			ConvertPaletteToCxfPaletteType(palette, cxfPaletteType);
			// The colour set takes its name from the palette name, so
			// ConvertPaletteToCxfPaletteType must run first.
			ConvertSamplesToCxfPatches(palette.Samples, cxfPaletteType);

			// Validity is checked after every child is in place: first the palette, then the
			// document.
			AssertObjectIsValid(cxfPaletteType.is_occurs_ok());
			AssertObjectIsValid(cxfv2.is_occurs_ok());
			return cxfv2;
		}

		private com.privilio.v2.CxF CreateStandardCxfDoc()
		{
			var doc = new com.privilio.v2.CxF();

			var header = new com.privilio.v2.Header();
			// Creator and version come from the injected application information. The
			// change-history entry gets the current local time, unlike the DateTime.MinValue used
			// on every lower element.
			AssertNoLmxError(header.set_Creator(_applicationInformation.ApplicationName));
			AssertNoLmxError(header.set_CreatorVersion(_applicationInformation.ApplicationVersion));
			AssertNoLmxError(header.set_Purpose(""));
			AssertNoLmxError(header.append_ChangeHistory(ConvertDotNetDate(DateTime.Now)));
			AssertObjectIsValid(header.is_occurs_ok());

			var preamble = new com.privilio.v2.Preamble();
			preamble.assign_Header(header);
			AssertObjectIsValid(preamble.is_occurs_ok());

			doc.assign_Preamble(preamble);

			return doc;
		}

		private static com.privilio.v2.c_datetime ConvertDotNetDate(DateTime dotNetDate)
		{
			var cxfDate = new com.privilio.v2.c_datetime();

			cxfDate.set_year(dotNetDate.Year);
			cxfDate.set_month((uint) dotNetDate.Month);
			cxfDate.set_day((uint) dotNetDate.Day);
			cxfDate.set_hours((uint) dotNetDate.Hour);
			cxfDate.set_mins((uint) dotNetDate.Minute);
			cxfDate.set_secs(dotNetDate.Second);

			// An offset of zero whole hours marks the date as UTC; otherwise the offset's hours
			// and minutes are written. For example, UTC+5:30 gives offset 5 and 30.
			var timeZoneOffset = TimeZone.CurrentTimeZone.GetUtcOffset(dotNetDate);
			if (timeZoneOffset.Hours == 0)
			{
				cxfDate.set_is_utc(true);
			}
			else
			{
				cxfDate.set_offset(timeZoneOffset.Hours, (uint) timeZoneOffset.Minutes);
			}

			return cxfDate;
		}

		private static void ConvertPaletteToCxfPaletteType(CxfPalette palette, com.privilio.v2.PaletteType paletteType)
		{
			// The unique ID is the same constant for every palette written.
			AssertNoLmxError(paletteType.set_UniqueID(PALETTE_ID));
			AssertNoLmxError(paletteType.set_PaletteName(palette.PaletteName));
			AssertNoLmxError(paletteType.append_ChangeHistory(ConvertDotNetDate(DateTime.MinValue)));
		}

		private static void ConvertSamplesToCxfPatches(IEnumerable<CxfSample> samples, com.privilio.v2.PaletteType paletteType)
		{
			AssertNoLmxError(paletteType.append_ColorSet());
			var colorSet = paletteType.back_ColorSet();

			AssertNoLmxError(colorSet.set_ColorSetName(paletteType.get_PaletteName()));

			AssertNoLmxError(colorSet.append_ChangeHistory(ConvertDotNetDate(DateTime.MinValue)));

			// The shared spectrum specifications are attached once per colour set, before any
			// colour is added.
			AddColorSetColorSpecs(colorSet);

			foreach (var sample in samples)
			{
				AssertNoLmxError(colorSet.append_Color());
				var color = colorSet.back_Color();

				AssertNoLmxError(color.set_ColorName(sample.SampleName));

				AssertNoLmxError(color.append_ChangeHistory(ConvertDotNetDate(DateTime.MinValue)));

				// Reflectances win when a sample has both kinds; a sample with neither aborts the
				// write.
				if (sample.HasReflValues)
				{
					AddSpectralColorValues(sample, color);
				}
				else if (sample.HasLabValues)
				{
					AddLabColorValues(sample, color);
				}
				else
				{
					throw new ApplicationException("Template colors have to have either reflectances or Lab values specified.");
				}

				AssertObjectIsValid(color.is_occurs_ok());
			}

			AssertObjectIsValid(colorSet.is_occurs_ok());
		}

		private static void AddColorSetColorSpecs(com.privilio.v2.ColorSetType colorSet)
		{
			//add global content for spectral color space spec
			var commonSpec = new com.privilio.v2.CollectionColorSpaceSpecificationType();

			//set up required fields for an empty tristimulus color space spec
			var ststSpec = new com.privilio.v2.ColorSpaceSpecificationSpectrumTristimulus();
			// The tristimulus spec gets the common spectrum fields plus illuminant and field of
			// view. The spectral spec below gets the common fields plus a geometry angle.
			SetColorSpaceSpecSpectrumRequiredFields(ststSpec);
			SetColorSpaceSpecTristimulusRequiredFields(ststSpec);
			commonSpec.assign_ColorSpaceSpecificationSpectrumTristimulus(ststSpec);

			//Set up required fields for an empty spectral color space spec
			var spstSpec = new com.privilio.v2.ColorSpaceSpecificationSpectrumSpectral();
			SetColorSpaceSpecSpectrumRequiredFields(spstSpec);
			SetColorSpaceSpecSpectralRequiredFields(spstSpec);
			commonSpec.assign_ColorSpaceSpecificationSpectrumSpectral(spstSpec);

			AssertObjectIsValid(commonSpec.is_occurs_ok());
			colorSet.assign_CollectionColorSpaceSpecification(commonSpec);
		}

		private static void SetColorSpaceSpecSpectrumRequiredFields(com.privilio.v2.ColorSpaceSpecificationSpectrumType colorSpaceSpec)
		{
			//set up the device filter
			var deviceFilter = new com.privilio.v2.DeviceFilter();
			deviceFilter.setenum_DeviceFilterType(PREF_DEVICE_FILTER);
			colorSpaceSpec.assign_DeviceFilter(deviceFilter);

			//set up the device polarization
			var polarization = new com.privilio.v2.DevicePolarization();
			polarization.set_DevicePolarization(PREF_DEVICE_POLARIZATION);
			colorSpaceSpec.assign_DevicePolarization(polarization);

			//set up the spectrum type
			var spectrum = new com.privilio.v2.SpectrumType();
			spectrum.setenum_SpectrumType(PREF_DEVICE_SPECTRUM_TYPE);
			colorSpaceSpec.assign_Spectrum(spectrum);

			AssertNoLmxError(colorSpaceSpec.append_ChangeHistory(ConvertDotNetDate(DateTime.MinValue)));
		}

		private static void SetColorSpaceSpecTristimulusRequiredFields(com.privilio.v2.ColorSpaceSpecificationSpectrumTristimulusType colorSpaceSpec)
		{
			//set up illumination options
			var illuminant = new com.privilio.v2.Illuminant();
			illuminant.setenum_Illuminant(PREF_ILLUMINANT);
			AssertObjectIsValid(illuminant.is_occurs_ok());

			var illuminationOptions = new com.privilio.v2.IlluminationOptionsType();
			illuminationOptions.assign_Illuminant(illuminant);
			AssertObjectIsValid(illuminationOptions.is_occurs_ok());

			colorSpaceSpec.assign_IlluminationOptions(illuminationOptions);

			//set up the field of view
			colorSpaceSpec.setenum_FieldOfView(PREF_FIELD_OF_VIEW);
			AssertObjectIsValid(colorSpaceSpec.is_occurs_ok());
		}

		private static void SetColorSpaceSpecSpectralRequiredFields(com.privilio.v2.ColorSpaceSpecificationSpectrumSpectralType colorSpaceSpec)
		{
			//set up angle
			var geometryChoice = new com.privilio.v2.GeometryChoiceType();
			geometryChoice.set_Angle(PREF_GEOMETRY_ANGLE);
			AssertObjectIsValid(geometryChoice.is_occurs_ok());
			colorSpaceSpec.assign_GeometryChoice(geometryChoice);

			AssertObjectIsValid(colorSpaceSpec.is_occurs_ok());

		}

		private static void AddLabColorValues(CxfSample sample, com.privilio.v2.ColorType color)
		{
			var colorSpaceCielab = new com.privilio.v2.ColorSpaceCIELab();
			AssertNoLmxError(colorSpaceCielab.set_L(sample.LabL));
			AssertNoLmxError(colorSpaceCielab.set_A(sample.LabA));
			AssertNoLmxError(colorSpaceCielab.set_B(sample.LabB));

			AssertNoLmxError(colorSpaceCielab.append_ChangeHistory(ConvertDotNetDate(DateTime.MinValue)));

			var emptySpec = new com.privilio.v2.ColorSpaceSpecificationSpectrumTristimulus();
			// The colour's own specification is marked nil rather than filled; the filled
			// specifications sit on the colour set.
			emptySpec.setnil_ColorSpaceSpecificationSpectrumTristimulus();

			colorSpaceCielab.assign_ColorSpaceSpecificationSpectrumTristimulus(emptySpec);

			AssertObjectIsValid(colorSpaceCielab.is_occurs_ok());

			AssertNoLmxError(color.append_ColorSpace());
			var colorSpace = color.back_ColorSpace();
			colorSpace.assign_ColorSpaceCIELab(colorSpaceCielab);

			AssertObjectIsValid(colorSpace.is_occurs_ok());

		}

		private static void AddSpectralColorValues(CxfSample sample, com.privilio.v2.ColorType color)
		{
			//set up spectral color space content
			var colorSpaceSpectral = new com.privilio.v2.ColorSpaceSpectral();
			AssertNoLmxError(colorSpaceSpectral.append_ChangeHistory(ConvertDotNetDate(DateTime.MinValue)));

			// Wavelength depends only on the index: value i goes to 400 + 10*i nm. For example,
			// index 30 gives 700, and any values past 31 get wavelengths above 700.
			for (uint i = 0; i < sample.ReflValues.Length; i++)
			{
				var reflectancePoint = new com.privilio.v2.ReflectancePointType();
				// Dividing by REFL_SCALE turns percentages back into fractions, so 42 becomes
				// 0.42.
				AssertNoLmxError(reflectancePoint.set_ReflectancePointType(sample.ReflValues[i] / REFL_SCALE));
				AssertNoLmxError(reflectancePoint.set_Wavelength(DEFAULT_STARTING_WAVELENGTH + i * DEFAULT_DELTA_WAVELENGTH));
				AssertObjectIsValid(reflectancePoint.is_occurs_ok());
				colorSpaceSpectral.assign_ReflectancePoint(i, reflectancePoint);
			}

			//add an empty spectral color space spec
			var emptySpec = new com.privilio.v2.ColorSpaceSpecificationSpectrumSpectral();
			// Marked nil, as in the Lab case, leaving the filled spectral spec on the colour set.
			emptySpec.setnil_ColorSpaceSpecificationSpectrumSpectral();

			colorSpaceSpectral.assign_ColorSpaceSpecificationSpectrumSpectral(emptySpec);

			AssertObjectIsValid(colorSpaceSpectral.is_occurs_ok());

			AssertNoLmxError(color.append_ColorSpace());
			var colorSpace = color.back_ColorSpace();
			colorSpace.assign_ColorSpaceSpectral(colorSpaceSpectral);

			AssertObjectIsValid(colorSpace.is_occurs_ok());
		}

		#endregion

		#region Validity Assertions

		/// <summary>
		/// Turns a false validity flag into an ApplicationException with a fixed message.
		/// </summary>
		private static void AssertObjectIsValid(bool validityResult)
		{
			if (!validityResult)
			{
				throw new ApplicationException("Object is not recognized as valid, please check.");
			}
		}

		private static bool AssertNoLmxError(com.privilio.v2.elmx_error resultCode)
		{
			return AssertNoLmxError(resultCode, THROW_EXCEPTION);
		}

		/// <summary>Check if any error happened in the CxF file.</summary>
		/// <param name="resultCode">Result of CxF operations.</param>
		/// <param name="throwException">Whether to throw an exception or not.</param>
		/// <exception cref="ApplicationException">Thrown if the CxF operation did not succeed and throwException is set.</exception>
		private static bool AssertNoLmxError(com.privilio.v2.elmx_error resultCode, bool throwException)
		{
			// Any code other than ELMX_OK counts as failure, and the code's enum name is put in
			// the message.
			if (resultCode != com.privilio.v2.elmx_error.ELMX_OK)
			{
				if (throwException)
				{
					throw new ApplicationException("Bad result from CxF2 operation: " +
						   Enum.GetName(typeof(com.privilio.v2.elmx_error), (object)resultCode));
				}

				return false;
			}

			return true;
		}

		#endregion

	}
}
