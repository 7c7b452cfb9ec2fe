using System;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Util
{
	/// <summary>
	/// This class contains the handling of the instrument ini file
	/// In this file, all the variable content can be found which is not
	/// depending on any type of client.
	/// </summary>
	public class InstrumentOptions : IInstrumentOptions, IProfileLogFileOutput, IScanFileOutput, ICBRLogFileOutput, IScanFilePrefixOutput, ITableTopValues, IInstrumentCalSpaceOptions
	{
		/// <summary>
		/// Fallback values used when a key is missing from the instrument ini file.
		/// </summary>
		public class Defaults
		{
			public const string  INSTRUMENTNAME        = "172.16.1.100";
			public const int     PORT                  = 4900;
			public const string  CREATESCANFILE        = "1";
			public const string  SCANFILESPEC          = "lastscandata.csv"; 
			public const bool    CREATEBINFILES        = true;
			public const bool	 DENSITYONLYMODE	   = false;
			/// <summary>
			/// Stored as an int but read and written as a string via GetForceAlignment and
			/// SetForceAlignment.
			/// </summary>
			public const int		FORCEALIGNMENT = 3;
			public const bool	HANDHELDENABLED = true;
			public const string HANDHELDPORT = "COM1";
			public const bool	HANDHELDISTHROUGHPCSERIAL = false;
			public const bool SPECTROEYEENABLED = false;
			public const bool CAPRICORN_MODE = false;
			public const int CAPRICORN_PORT = 23;
			public const string CAPRICORN_INSTRUMENT_NAME  = "172.16.1.100";
			public const string CAPRICORN_MEASUREMENT_STANDARD = "0";

			//Reliance default scanspeed and default samplerate MUST agree! (use ds2data)
			public const string SCANSPEED_STRING = "152.4" ;		//	6 ips is about		152.4 mms/s
			public const double SCANSPEED_VALUE  = 152.4;		//  6 in/s =~ 152.4 mm/s
			public const string SAMPLERATE_STRING = "4.0";			//  sampling rate 
			public const double SAMPLERATE_VALUE  = 4.0;		//  4 MHz

			public const string ITX_MEASUREMENT_STANDARD                 = "0";			//_envM = 0 (Spectral, SCI)
		}

		/// <summary>
		/// Fixed en-US culture so "152.4" parses with a dot decimal separator on any machine
		/// locale.
		/// </summary>
		private static readonly System.Globalization.CultureInfo ParseCulture = new System.Globalization.CultureInfo("en-US");

		/// <summary>
		/// the ini file used for instrument options (ATSIIInst.ini)
		/// </summary>
		private readonly IFormattedINIFile m_iniFile;

		public InstrumentOptions(INIFileFactory iniFileFactory)
		{
			m_strAtsiiInst = "ATSIIInst";
			// For example, the file name becomes "ATSIIInst.ini".
			m_iniFile = iniFileFactory.CreateINIFile(m_strAtsiiInst + ".ini");
		}

		protected InstrumentOptions()
		{
		}
		#region Constants

		//ATSIIINST.INI FILE
		
		private readonly string m_strAtsiiInst;

		/// <summary>
		/// The Capricorn section reuses the instrument key names, so "port" and "instrumentname"
		/// exist separately in each section.
		/// </summary>
		private static class Sections
		{			
			public const string INSTRUMENT = "instrument";
			public const string HANDHELDDEVICE = "handhelddevice";
			public const string INSTRUMENT_CAPRICORN = "capricorninstrument";
		}

		private static class Keys
		{
			public const string INSTRUMENTNAME        = "instrumentname";            
			public const string PORT                  = "port" ;
			public const string CREATESCANFILE        = "createscanfile";
			public const string SCANFILEOUTPUTSPEC    = "scanfileoutputspec";
			public const string SCANFILEPREFIXOUTPUTSPEC = "scanfileprefixoutputspec";
			public const string CBRLOGFILEOUTPUTSPEC  = "CBRLogFileOutputSpec";
			public const string PROFILEOUTPUTSPEC     = "profileoutputspec";			
			public const string CREATEBINFILES        = "createbinfiles";
			public const string DENSITYONLYMODE		  = "densityonlymode";
			public const string FORCEALIGNMENT		  = "ForceAlignment";
			public const string SCANSPEED             = "scanspeed" ;
			public const string SAMPLERATE            = "samplerate" ;
			public const string HANDHELDENABLED	= "enabled";
			/// <summary>
			/// Same key text as PORT, but always read from the handheld device section.
			/// </summary>
			public const string HANDHELDPORT = "port";
			public const string HANDHELDISTHROUGHPCSERIAL ="IsThroughPCSerial";
			public const string SPECTROEYEENABLED = "IsHandheldSpectroEye";
			public const string HandheldModel = "HandheldModel";
			public const string PolarizedSystem = "PolarizedSystem";
			public const string HandheldIsThroughUSB	= "HandheldIsThroughUSB";
			public const string HandheldBluetoothIdentifier = "HandheldBluetoothIdentifier";
			public const string CAPRICORNMODE = "CapricornMode";
			public const string CAPRICORN_MEASUREMENT_STANDARD = "CapricornMeasurementStandard";
			public const string CONSOLE_460_NM = "Console460nm";
			public const string CONSOLE_540_NM = "Console540nm";
			public const string CONSOLE_620_NM = "Console620nm";
			public const string ITX_MEASUREMENT_STANDARD = "MeasurementStandard";
		}
		#endregion

		//
		//returns the name of the ini file in which all the ATSII.INI subsidiary paths are specified
		//
		public virtual string GetAtsiiInst()
		{
			return m_strAtsiiInst;
		}

		public virtual string GetForceAlignment()
		{
			// The default is the int 3 turned into the string "3"; the value is returned unparsed.
			return IniFileReaderHelper.GetString(m_iniFile, Sections.INSTRUMENT, Keys.FORCEALIGNMENT, Defaults.FORCEALIGNMENT.ToString());
		}
		public virtual void SetForceAlignment(string alignmentCode)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.FORCEALIGNMENT , alignmentCode);
		}
		/// <summary>
		/// turns on/off capricorn mode for instrument
		/// </summary>
		/// <param name="bCapricornMode">true/false</param>
		public virtual void SetIsCapricornMode(bool bCapricornMode)
		{
			// Stored as "1" or "0", matching what IsTrue reads back.
			m_iniFile.SetValue(Sections.INSTRUMENT, 
				Keys.CAPRICORNMODE , bCapricornMode?"1":"0");
		}
		/// <summary>
		/// is capricorn mode active for instrument
		/// </summary>
		/// <returns>true if Capricorn is active</returns>
		public virtual bool GetIsCapricornMode()
		{
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.INSTRUMENT, Keys.CAPRICORNMODE, false);
		}
		#region InstrumentName

		/// <summary>
		/// set name of Atsii iTX instrument in ini file.
		/// </summary>
		public virtual void SetInstrumentName(string strInstrumentName)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.INSTRUMENTNAME , strInstrumentName);
		}

		/// <summary>
		/// Get name of Atsii iTX instrument  from ini file
		/// </summary>
		/// <returns>name of instrument; default name if ini parameter missing</returns>
		public virtual string GetInstrumentName()
		{
			return IniFileReaderHelper.GetString(m_iniFile, Sections.INSTRUMENT, Keys.INSTRUMENTNAME, Defaults.INSTRUMENTNAME);
		}

		#endregion 

		#region port
		/// <summary>
		/// Sets port number of ATSII - iTX instrument in ini file
		/// </summary>
		public virtual void SetInstrumentPort(int iPort)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.PORT , iPort.ToString());
		}

		/// <summary>
		/// Get port number  of Atsii iTX instrument  from ini file
		/// </summary>
		/// <returns>port number of instrument; default number if ini parameter missing</returns>
		public virtual string GetInstrumentPort()
		{
			return IniFileReaderHelper.GetString(m_iniFile, Sections.INSTRUMENT, Keys.PORT, Defaults.PORT.ToString());
		}
		#endregion
		#region CreateBinfiles

		/// <summary>
		/// Is atsii should create the Atsii data sets for further calculation
		/// </summary>
		public virtual bool ShouldCreateBinFiles()
		{
			// Defaults to true when the key is absent.
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.INSTRUMENT, Keys.CREATEBINFILES, true);
		}
		#endregion

		#region ScanFileOutputSpec
		/// <summary>
		/// Atsii, if output scan file is desired, writes Atsii data sets as csv file 
		/// into location given by path and filename  
		/// </summary>
		public virtual void SetScanFileOutputSpec(string strScanFileOutputSpec)
		{
			 m_iniFile.SetValue(Sections.INSTRUMENT, Keys.SCANFILEOUTPUTSPEC ,strScanFileOutputSpec);  
		}

		public virtual void RemoveScanFileOutputSpec()
		{
			// Writes an empty value rather than deleting the key.
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.SCANFILEOUTPUTSPEC , string.Empty);
		}

		public void SetScanFilePrefixOutputSpec(string strScanFilePrefixOutputSpec)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.SCANFILEPREFIXOUTPUTSPEC ,strScanFilePrefixOutputSpec);  
		}

		/// <summary>
		/// true, if Scan file output is desired
		/// </summary>
		public virtual bool ShouldCreateScanFile()
		{
			// Default here is the string "1", so scan file output is on unless the ini says
			// otherwise.
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.INSTRUMENT, Keys.CREATESCANFILE, "1");
		}
		#endregion

		#region IsDensityOnlyMode

		/// <summary>
		/// Is instrument in "Density only mode"
		/// </summary>
		public virtual bool GetIsDensityOnlyMode()
		{
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.INSTRUMENT, Keys.DENSITYONLYMODE, Defaults.DENSITYONLYMODE);
		}
		#endregion
		#region Get/Set params for Capricorn 

		
		/// <summary>
		/// write Capricorn instrument values of console calibration into ini. 
		/// </summary>
		/// <param name="nm460">calibration value of density at 460 nm</param>
		/// <param name="nm540">calibration value of density at 540 nm</param>
		/// <param name="nm620">calibration value of density at 620 nm</param>
		public void SetConsoleValues(int nm460, int nm540, int nm620)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT_CAPRICORN, Keys.CONSOLE_460_NM , nm460.ToString());
			m_iniFile.SetValue(Sections.INSTRUMENT_CAPRICORN, Keys.CONSOLE_540_NM , nm540.ToString());
			m_iniFile.SetValue(Sections.INSTRUMENT_CAPRICORN, Keys.CONSOLE_620_NM , nm620.ToString());
		}


		#endregion


		/// <summary>
		/// Get calspace standard for iTX instrument parameter from ini file
		/// </summary>
		/// <returns>parameter value; default: ALRALIO08 = 0</returns>
		public virtual ECalSpaceType GetITXCalSpaceStandardType()
		{
			string strType = IniFileReaderHelper.GetString(m_iniFile, Sections.INSTRUMENT, Keys.ITX_MEASUREMENT_STANDARD, Defaults.ITX_MEASUREMENT_STANDARD);
			int commType;
			// Any integer is cast unchecked, so a value outside ECalSpaceType still comes back as
			// that enum type; non-numeric text falls back to ALRALIO08.
			if (int.TryParse(strType, out commType))
				return (ECalSpaceType)commType;

			//Spectral if missing
			return ECalSpaceType.ALRALIO08;
		}

		/// <summary>
		/// Set iTX measurement standard in ini file.
		/// </summary>
		/// <param name="calSpaceType"> ALRALIO08 = 0, ST_574_4_Obs, ST_1331,ST_CIB_Absolute_White,
		///		ST_CIB_Relative_White,ST_Willing_Specular, ST_Willing_Diffuse, EUser_Defined=0x7fffffff
		///</param>
		public virtual void SetITXCalSpaceStandardType(ECalSpaceType calSpaceType)
		{
			int iLocType = (int)calSpaceType;
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.ITX_MEASUREMENT_STANDARD , iLocType.ToString());
		}

		#region solidbar scanspeed samplerate #11187
		/// <summary>
		/// Get solid bar measurement scan speed from ini file.
		/// </summary>
		/// <returns>scan speed in [mm/s]</returns>
		public double GetSolidBarScanSpeedMMPerS()
		{
			try
			{
				// Scan speed and sample rate are read from the Capricorn section, not the
				// instrument section.
				string strSpeed  = m_iniFile.GetIniValue(Sections.INSTRUMENT_CAPRICORN, Keys.SCANSPEED, Defaults.SCANSPEED_STRING);
				return Double.Parse(strSpeed, ParseCulture);
			}
			catch
			{								  
				// Any parse failure, such as text or a bad separator, returns 152.4 mm/s.
				return Defaults.SCANSPEED_VALUE; //if no value in ini.
			}
		}
		/// <summary>
		/// Get solid bar measurement sample rate from ini file.
		/// </summary>
		/// <returns>value of sample rate 1/ms</returns>
		public double GetSolidBarSampleRateSamplePerMS()
		{
			try
			{
				string strRate	 = m_iniFile.GetIniValue(Sections.INSTRUMENT_CAPRICORN,Keys.SAMPLERATE, Defaults.SAMPLERATE_STRING);
				return Double.Parse(strRate, ParseCulture); //[1/ms]!
			}
			catch
			{
				// Any parse failure returns 4.0.
				return Defaults.SAMPLERATE_VALUE; //if no value in ini.
			}
		}
		#endregion
		#region Capricorn properties

		/// <summary>
		/// set port number Capricorn instrument in ini file.
		/// </summary>
		/// <param name="port">number of Capricorn instrument port</param>
		public virtual void SetCapricornPort(int port)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT_CAPRICORN, Keys.PORT , port.ToString());
		}

		/// <summary>
		/// Get port number  of Capricorn instrument  from ini file.
		/// For Capricorn maintenance dialog !
		/// </summary>
		/// <returns>port number of instrument; default number if ini parameter missing</returns>
		public virtual uint GetCapricornPort()
		{
			string strPort = m_iniFile.GetIniValue(
				Sections.INSTRUMENT_CAPRICORN, Keys.PORT, Defaults.CAPRICORN_PORT.ToString());
			uint commPort;
			try
			{
				// Negative or non-numeric text throws and falls back to port 23.
				commPort = Convert.ToUInt32(strPort);
			}
			catch
			{
				commPort = Defaults.CAPRICORN_PORT;
			}
			return commPort;
		}

	

		#endregion

		public virtual bool GetIsHandheldEnabled()
		{
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.HANDHELDDEVICE, Keys.HANDHELDENABLED, Defaults.HANDHELDENABLED);
		}

		public virtual string GetHandheldPort()
		{
			return IniFileReaderHelper.GetString(m_iniFile, Sections.HANDHELDDEVICE, Keys.HANDHELDPORT, Defaults.HANDHELDPORT);
		}
		public virtual void SetHandheldPort(string port)
		{
			m_iniFile.SetValue(Sections.HANDHELDDEVICE, Keys.HANDHELDPORT , port);
		}


		public virtual bool GetIsHandheldThroughPCSerial()
		{
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.HANDHELDDEVICE, Keys.HANDHELDISTHROUGHPCSERIAL, Defaults.HANDHELDISTHROUGHPCSERIAL);
		}

		public virtual void SetIsHandheldThroughPCSerial(bool value)
		{
			// bool.ToString writes "True" or "False", unlike the "1"/"0" used for Capricorn mode.
			m_iniFile.SetValue(Sections.HANDHELDDEVICE, Keys.HANDHELDISTHROUGHPCSERIAL , value.ToString());
		}
		public virtual bool GetIsHandheldSpectroEye()
		{
			return IniFileReaderHelper.IsTrue(m_iniFile, Sections.HANDHELDDEVICE, Keys.SPECTROEYEENABLED, Defaults.SPECTROEYEENABLED);
		}

		public virtual void SetIsHandheldSpectroEye(bool value)
		{
			m_iniFile.SetValue(Sections.HANDHELDDEVICE, Keys.SPECTROEYEENABLED , value.ToString());
		}

		public EHandheldType GetHandheldModel()
		{
			// An explicit numeric model wins; otherwise the model comes from the older SpectroEye
			// flag.
			string key = m_iniFile.GetIniValue(Sections.HANDHELDDEVICE, Keys.HandheldModel, "");
			int type;
			if (!string.IsNullOrEmpty(key) && int.TryParse(key, out type))
			{
				return (EHandheldType)type;
			}
			// With neither HandheldModel nor IsHandheldSpectroEye set, the model is Aries.
			if (string.IsNullOrEmpty(m_iniFile.GetIniValue(Sections.HANDHELDDEVICE, Keys.SPECTROEYEENABLED, "")))
				return EHandheldType.Aries;

			// The SpectroEye key is present here, so its value picks SpectroEye or Handheld530.
			if (GetIsHandheldSpectroEye())
				return EHandheldType.SpectroEye;
			return EHandheldType.Handheld530;
		}

		public void SetHandheldModel(EHandheldType handheldType)
		{
			int type = (int)handheldType;
			m_iniFile.SetValue(Sections.HANDHELDDEVICE, Keys.HandheldModel, type.ToString());
		}
		public bool IsPolarizedSystem()
		{
			return m_iniFile.GetBool(Sections.HANDHELDDEVICE, Keys.PolarizedSystem, false);
		}
		public void SetIsPolarizedSystem(bool isPolarizedSystem)
		{
			m_iniFile.SetBool(Sections.HANDHELDDEVICE, Keys.PolarizedSystem, isPolarizedSystem);
		}

		public bool ConnectHandheldThroughUSB()
		{
			// Defaults to USB when the key is absent.
			return m_iniFile.GetBool(Sections.HANDHELDDEVICE, Keys.HandheldIsThroughUSB, true);
		}
		public void SetConnectHandheldThroughUSB(bool connectUSB)
		{
			m_iniFile.SetBool(Sections.HANDHELDDEVICE, Keys.HandheldIsThroughUSB, connectUSB);
		}
		public string GetHandheldBluetoothIdentifier()
		{
			return m_iniFile.GetString(Sections.HANDHELDDEVICE, Keys.HandheldBluetoothIdentifier, "");
		}
		public void SetHandheldBluetoothIdentifier(string identifier)
		{
			m_iniFile.SetValue(Sections.HANDHELDDEVICE, Keys.HandheldBluetoothIdentifier, identifier);
		}





		#region CBRLogFileOutputSpec

		/// <summary>
		/// full qualified name for writing the designated CBR comport Log-file
		/// </summary>
		public void SetCBRLogFileOutputSpec(string strCBRLogFileOutputSpec)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.CBRLOGFILEOUTPUTSPEC, strCBRLogFileOutputSpec);
		}

		public void RemoveCBRLogFileOutputSpec()
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.CBRLOGFILEOUTPUTSPEC, string.Empty);
		}
		#endregion

		#region ProfileLogFileOutputSpec

		public void SetProfileLogFileOutputSpec(string strProfileLogFileOutputSpec)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.PROFILEOUTPUTSPEC, strProfileLogFileOutputSpec);
		}

		public void RemoveProfileLogFileOutputSpec()
		{
			m_iniFile.SetValue(Sections.INSTRUMENT, Keys.PROFILEOUTPUTSPEC, string.Empty);
		}
		#endregion





		#region manitoba changes

		#region Capricorn Instrument Name
		/// <summary>
		/// Get name of Capricorn instrument  from ini file
		/// </summary>
		/// <returns>name of instrument; default name if ini parameter missing</returns>
		public virtual string GetCapricornName()
		{
			return IniFileReaderHelper.GetString(m_iniFile, Sections.INSTRUMENT_CAPRICORN, Keys.INSTRUMENTNAME, Defaults.CAPRICORN_INSTRUMENT_NAME);
		}

		/// <summary>
		/// set name of Capricorn instrument in ini file.
		/// </summary>
		/// <param name="name">Capricorn instrument name</param>
		public virtual void SetCapricornInstrumentName(string name)
		{
			m_iniFile.SetValue(Sections.INSTRUMENT_CAPRICORN, Keys.INSTRUMENTNAME , name);
		}
		#endregion

		#region Measurement Standard
		
		/// <summary>
		/// Get measurement standard for capricorn parameter from ini file
		/// </summary>
		/// <returns>parameter value; default: ALRALIO08 = 0</returns>
		public virtual ECalSpaceType GetCalSpaceStandardType()
		{
			string strType = IniFileReaderHelper.GetString(m_iniFile, Sections.INSTRUMENT_CAPRICORN, Keys.CAPRICORN_MEASUREMENT_STANDARD,
				Defaults.CAPRICORN_MEASUREMENT_STANDARD);
			int commType;
			if (int.TryParse(strType, out commType))
			
				return (ECalSpaceType) commType;
					
			//Spectral if missing
			return ECalSpaceType.ALRALIO08;
		}

		/// <summary>
		/// Set Capricorn measurement standard in ini file.
		/// </summary>
		/// <param name="calSpaceType"> ALRALIO08 = 0, ST_574_4_Obs, ST_1331,ST_CIB_Absolute_White,
		///		ST_CIB_Relative_White,ST_Willing_Specular, ST_Willing_Diffuse, EUser_Defined=0x7fffffff
		///</param>
		public virtual void SetCalSpaceStandardType(ECalSpaceType calSpaceType)
		{
			int iLocType = (int)calSpaceType;
			m_iniFile.SetValue(Sections.INSTRUMENT_CAPRICORN, Keys.CAPRICORN_MEASUREMENT_STANDARD , iLocType.ToString());
		}

		#endregion Measurement Standard
		#endregion
	}
}
