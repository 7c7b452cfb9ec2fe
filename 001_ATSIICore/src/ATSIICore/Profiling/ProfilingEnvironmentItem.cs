/*
 * Holds one profiling environment: output folders, file names, a bit set of file formats, a
 * density tolerance and several yes/no options stored as bytes. The byte fields are internal so
 * DBTemplateProfilingEnvironmentDataSource can fill them directly from stored-procedure output,
 * while the public properties expose them as bools and flags. New items take default folders from
 * an IProfileDirectoryHelper and default file names from the resource bundle. Equals compares
 * every stored setting field.
 */
namespace ATSIICore.Profiling
{
	using System;
	using AlraLio.Utility;

	[Serializable]
	public class ProfilingEnvironmentItem
	{
		/// <summary>
		/// Not serialized, so a deserialized item has it null; it is used only in the constructor.
		/// </summary>
		[NonSerialized]
		private readonly IProfileDirectoryHelper _profileDirectoryHelper;

		/// <summary>
		/// These three have no initializer and start at 0, so DensityBtnDisabled, DudFixReminder
		/// and DudShowViewer default to false, while the flag bytes below default to 1, true.
		/// </summary>
		internal byte m_byteDensityBtnDisabled;
		internal byte m_byteDudFixReminder;
		internal byte m_byteDudShowViewer;

		/// <summary>
		/// Picks the directory helper from the application type flags in ApplicationOptions.
		/// </summary>
		public ProfilingEnvironmentItem() : this(new FileLocationHelper(ApplicationOptions.IsBelrero(), ApplicationOptions.IsCapricorn(), ApplicationOptions.IsDensityOnly()))	{}

		/// <summary>
		/// Field initializers run before this body, so the helper's directory replaces the
		/// empty-string defaults of both folder fields, which start out equal.
		/// </summary>
		protected ProfilingEnvironmentItem(IProfileDirectoryHelper profileDirectoryHelper)
		{
			_profileDirectoryHelper = profileDirectoryHelper;
			this.m_strProfileFolderName = _profileDirectoryHelper.GetProfileOutputDirectory();
			this.m_strMeasuredDataFolderName = _profileDirectoryHelper.GetProfileOutputDirectory();
		}

		internal string m_strProfileFolderName = "";
		internal string m_strMeasuredDataFolderName = "";

		internal string m_strProfileFileName = ResourceBundleATSIICore.GetResourceBundle().GetString("Printer Profile");
		internal string m_strMeasuredDataFileName = ResourceBundleATSIICore.GetResourceBundle().GetString("Profile Measured Data");

		internal byte m_byteSaveProfileFile = 1;
		internal byte m_byteSaveMeasuredData = 1;

		/// <summary>
		/// Bit set read by the FileFormat* properties: 1 Lab, 2 Lch, 4 XYZ, 8 Density, 16 Spectral;
		/// the default 1 selects Lab only.
		/// </summary>
		internal byte m_byteFileFormat = (byte) 1;

		/// <summary>
		/// Stored, sent and compared as a double.
		/// </summary>
		internal double m_dDensityRangeTolerance = 0.1; 
		internal byte m_byteDensityRangeWarning = 1; 

		internal int m_nDudMaxNumber = 3;

		public string ProfileFolderName
		{
			get
			{
				return m_strProfileFolderName;
			}
			set
			{
				m_strProfileFolderName = value;
			}
		}

		public string MeasuredDataFolderName
		{
			get
			{
				return m_strMeasuredDataFolderName;
			}
			set 
			{
				m_strMeasuredDataFolderName = value;
			}
		}


		public string ProfileFileName
		{
			get
			{
				return m_strProfileFileName;
			}
			set
			{
				m_strProfileFileName = value;
			}
		}

		public string ProfileMeasuredDataFileName
		{
			get
			{
				return m_strMeasuredDataFileName;
			}
			set
			{
				m_strMeasuredDataFileName = value;
			}
		}

		public byte FileFormat
		{
			get
			{
				return m_byteFileFormat;
			}
			set
			{
				m_byteFileFormat = value;
			}
		}

		/// <summary>
		/// Each FileFormat* property tests or changes one bit and leaves the others alone. Clearing
		/// XORs only when the bit is set, which equals masking it off; e.g. format 5 (Lab and XYZ)
		/// with FileFormatXYZ set false becomes 5 ^ 4 = 1.
		/// </summary>
		public bool FileFormatLab
		{
			get
			{
				if((m_byteFileFormat & 1) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
					m_byteFileFormat |= 1;
				else
				{
					if((m_byteFileFormat & 1) != 0)
						m_byteFileFormat ^= 1;
				}
			}
		}

		public bool FileFormatLch
		{
			get
			{
				if((m_byteFileFormat & 2) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
					m_byteFileFormat |= 2;
				else
				{
					if((m_byteFileFormat & 2) != 0)
						m_byteFileFormat ^= 2;
				}
			}
		}
		public bool FileFormatXYZ
		{
			get
			{
				if((m_byteFileFormat & 4) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
					m_byteFileFormat |= 4;
				else
				{
					if((m_byteFileFormat & 4) != 0)
						m_byteFileFormat ^= 4;
				}
			}
		}

		public bool FileFormatDensity
		{
			get
			{
				if((m_byteFileFormat & 8) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
					m_byteFileFormat |= 8;
				else
				{
					if((m_byteFileFormat & 8) != 0)
						m_byteFileFormat ^= 8;
				}
			}
		}

		public bool FileFormatSpectral
		{
			get
			{
				if((m_byteFileFormat & 16) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
					m_byteFileFormat |= 16;
				else
				{
					if((m_byteFileFormat & 16) != 0)
						m_byteFileFormat ^= 16;
				}
			}
		}

		public double DensityRangeTolerance
		{
			get
			{
				return m_dDensityRangeTolerance;
			}
			set 
			{
				m_dDensityRangeTolerance = value;
			}
		}

		/// <summary>
		/// Byte 0 reads false and 1 true; any other value also reads true because bRet starts true,
		/// while the setter writes only 0 or 1. SaveProfileFile, DensityBtnDisabled,
		/// DensityRangeWarning, DudFixReminder and DudShowViewer use the same mapping.
		/// </summary>
		public bool SaveProfileMeasuredData
		{
			get 
			{
				bool bRet = true;
				switch(m_byteSaveMeasuredData)
				{
					case 0:
						bRet = false;
						break;
					case 1:
						bRet = true;
						break;
				}
				return bRet;
			}
			set
			{
				if (value)
				{
					m_byteSaveMeasuredData = 1;				
				}
				else
				{
					m_byteSaveMeasuredData = 0;
				}
			}
		}

		public bool SaveProfileFile
		{
			get 
			{
				bool bRet = true;
				switch(m_byteSaveProfileFile)
				{
					case 0:
						bRet = false;
						break;
					case 1:
						bRet = true;
						break;
				}
				return bRet;
			}
			set
			{
				if (value)
				{
					m_byteSaveProfileFile = 1;				
				}
				else
				{
					m_byteSaveProfileFile = 0;
				}
			}
		}
		public bool DensityBtnDisabled
		{
			get
			{
				bool bret = true;

				switch(m_byteDensityBtnDisabled)
				{
					case 0:
						bret = false;
						break;
					case 1:
						bret = true;
						break;
				}
				return bret;
			}

			set
			{
				if(value)
				{
					m_byteDensityBtnDisabled = 1;
				}
					else
				{
					m_byteDensityBtnDisabled = 0;
				}
			}
		}


		public bool DensityRangeWarning
		{
			get
			{
				bool bret = true;

				switch(m_byteDensityRangeWarning)
				{
					case 0:
						bret = false;
						break;
					case 1:
						bret = true;
						break;
				}
				return bret;
			}

			set
			{
				if(value)
				{
					m_byteDensityRangeWarning = 1;
				}
					else
				{
					m_byteDensityRangeWarning = 0;
				}
			}
		}
		
		/// <summary>
		/// No range check; the default is 3.
		/// </summary>
		public int DudMaxNumber
		{
			get 
			{
				return m_nDudMaxNumber;
			}
			set
			{
				m_nDudMaxNumber = value;
			}
		}

		public bool DudFixReminder
		{
			get 
			{
				bool bRet = true;
				switch(m_byteDudFixReminder)
				{
					case 0:
						bRet = false;
						break;
					case 1:
						bRet = true;
						break;
				}
				return bRet;
			}
			set
			{
				if (value)
				{
					m_byteDudFixReminder = 1;				
				}
				else
				{
					m_byteDudFixReminder = 0;
				}
			}
		}

		public bool DudShowViewer
		{
			get 
			{
				bool bRet = true;
				switch(m_byteDudShowViewer)
				{
					case 0:
						bRet = false;
						break;
					case 1:
						bRet = true;
						break;
				}
				return bRet;
			}
			set
			{
				if (value)
				{
					m_byteDudShowViewer = 1;				
				}
				else
				{
					m_byteDudShowViewer = 0;
				}
			}
		}

		/// <summary>
		/// Compares the raw format and flag bytes, so items whose flag bytes are 1 and 2 are
		/// unequal although both properties read true. Strings compare case-sensitively and the
		/// tolerance by exact double equality; the directory helper is not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(!(obj is ProfilingEnvironmentItem))
				return false;

			if(obj == null)
				return false;

			ProfilingEnvironmentItem A = (ProfilingEnvironmentItem) obj;

			if(! m_strProfileFolderName.Equals(A.m_strProfileFolderName)) 
				return false; 

			if(! m_strMeasuredDataFolderName.Equals(A.m_strMeasuredDataFolderName)) 
				return false; 

			if(! m_strProfileFileName.Equals(A.m_strProfileFileName)) 
				return false; 

			if(! m_strMeasuredDataFileName.Equals(A.m_strMeasuredDataFileName)) 
				return false; 

			if(m_byteFileFormat != A.m_byteFileFormat) 
				return false; 

			if(m_dDensityRangeTolerance != A.m_dDensityRangeTolerance) 
				return false; 

			if(m_byteDensityBtnDisabled != A.m_byteDensityBtnDisabled) 
				return false; 

			if(m_byteDensityRangeWarning != A.m_byteDensityRangeWarning) 
				return false; 

			if(m_nDudMaxNumber != A.m_nDudMaxNumber) 
				return false; 

			if(m_byteDudFixReminder != A.m_byteDudFixReminder) 
				return false;

			if(m_byteDudShowViewer != A.m_byteDudShowViewer) 
				return false; 

			if(m_byteSaveProfileFile != A.m_byteSaveProfileFile) 
				return false; 

			if(m_byteSaveMeasuredData != A.m_byteSaveMeasuredData) 
				return false; 

	
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
