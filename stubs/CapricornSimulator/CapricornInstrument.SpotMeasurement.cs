// Stand-in for the Capricorn instrument: its replies to a spot measurement (SpotMeasurement) and
// to a paper measurement (MeasurePaper), the layouts of ATSIICore's TCapricornSpotMeasurement and
// TCapricornPaperMeasurement. The spectra measured are flat, at the reflectance in percent of the
// property "spotreflectance" or "paperreflectance" (set them with "set spotreflectance 20").
using System;
using System.IO;

namespace CapricornSimulator
{
	public partial class CapricornInstrument
	{
		private const int SPOT_WAVELENGTHS = 31;
		private const int NARROWBAND_LEDS = 13;
		private const int WIDEBAND_LEDS = 3;
		private const int UV_CALIBRATION_VALUES = 16;
		private const int DENSITY_CHANNELS = 9;
		/// <summary>
		/// CS_ALRALIO08_GA, the calibration space a Capricorn measures in.
		/// </summary>
		private const int MEASURED_CAL_SPACE = 2;

		/// <summary>
		/// 31 reflectances, 31 polarized reflectances, the density and the polarized density
		/// (v, c, m, y, r, g, b, h1, h2), the calibration space and the position in mm.
		/// </summary>
		private void SpotMeasurement(Reply reply)
		{
			double dReflectance = Double.Parse(Properties["spotreflectance"], INVARIANT);
			using (MemoryStream stream = new MemoryStream())
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				WriteValues(writer, dReflectance, 2 * SPOT_WAVELENGTHS);
				WriteValues(writer, Density(dReflectance), 2 * DENSITY_CHANNELS);
				writer.Write(MEASURED_CAL_SPACE);
				writer.Write(0.0);
				writer.Flush();
				reply.Data = stream.ToArray();
			}
			Console.WriteLine("instrument: spot measurement, flat reflectance " + dReflectance.ToString("0.00", INVARIANT) + " %");
		}

		/// <summary>
		/// The paper info (the UV-excluded spectrum, 13 narrow-band and the blue, green and red
		/// wide-band LED readings, the factory and user UV calibration, the calibration space),
		/// then the UV-included and polarized spectra, their densities and the calibration space.
		/// The simulated lamp has no UV part: UV-included and UV-excluded readings are the same and
		/// the UV calibration values are zero.
		/// </summary>
		private void MeasurePaper(Reply reply)
		{
			double dReflectance = Double.Parse(Properties["paperreflectance"], INVARIANT);
			using (MemoryStream stream = new MemoryStream())
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				WriteValues(writer, dReflectance, SPOT_WAVELENGTHS + NARROWBAND_LEDS + WIDEBAND_LEDS);
				WriteValues(writer, 0.0, 2 * UV_CALIBRATION_VALUES);
				writer.Write(MEASURED_CAL_SPACE);
				WriteValues(writer, dReflectance, 2 * SPOT_WAVELENGTHS);
				WriteValues(writer, Density(dReflectance), 2 * DENSITY_CHANNELS);
				writer.Write(MEASURED_CAL_SPACE);
				writer.Flush();
				reply.Data = stream.ToArray();
			}
			Console.WriteLine("instrument: paper measurement, flat reflectance " + dReflectance.ToString("0.00", INVARIANT) + " %");
		}

		/// <summary>
		/// The density of a flat spectrum, the same through every filter.
		/// </summary>
		private static double Density(double dReflectancePercent)
		{
			return -Math.Log10(dReflectancePercent / 100.0);
		}

		private static void WriteValues(BinaryWriter writer, double dValue, int iCount)
		{
			for (int i = 0; i < iCount; i++)
			{
				writer.Write(dValue);
			}
		}
	}
}
