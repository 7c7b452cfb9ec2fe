using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WelroLio.Core.Interop;

namespace MeldaRio
{
	/// <summary>
	/// Managed wrapper for one native swatch. mOwned decides whether disposing it destroys the
	/// native object; every member works on mClassPtr and must not be used after disposal.
	/// </summary>
	public class PCSwatch : PCLDisposableBase
	{
		/// <summary>
		/// The order of these values is passed straight to native code as an integer, so entries
		/// must not be reordered or inserted.
		/// </summary>
		public enum PCColorSpace
		{
			kLab,
			kLch,
			kRgb,
			kCmyk,
			k5Color,
			k6Color,
			k7Color,
			k8Color,
		}

		/// <summary>
		/// Passed as an integer to and from native code; the order of values must stay fixed.
		/// </summary>
		public enum PCSourceDataOrigin
		{
			kUnknown,            /// The data comes from an unknown source
			kImage,              /// The data comes from an image
			kMeasurementDevice,  /// The data comes from a spectrometer
		}

		private IntPtr mClassPtr;
		private bool mOwned;
		
		#region __Static DLLInterfaces

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchCreate();

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchDestroy(IntPtr inSwatch);

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
		private static extern string PCSwatchGetValueForKey(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inKey);

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetValueForKey(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inKey, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inValue);

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchGetNumberOfKeyValuePairs(IntPtr inSwatch);

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchClearKeyValuePairs(IntPtr inDeck);
        
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        private static extern string PCSwatchGetKeyByIndex(IntPtr inDeck, IntPtr index);
        
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr PCSwatchGetUniqueID(IntPtr inSwatch);
        
        [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        private static extern string PCSwatchGetNumber(IntPtr inSwatch);

		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetNumber(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inNumber);

		/// Gets the displayed name of the swatch. See also uniqueIdentifierName, see also companyName
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
		private static extern string PCSwatchGetName(IntPtr inSwatch);

		/// Sets the displayed name of the swatch. See also uniqueIdentifierName, see also companyName
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetName(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inName);

		/// Gets the company name of the swatch. May vary from the system's reported company name, see also consumerCompanyName
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
		private static extern string PCSwatchGetCompanyName(IntPtr inSwatch);

		/// Sets the company name of the swatch. May vary from system's reported company name, see also consumerCompanyName
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetCompanyName(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inName);

		/// Sets the unique name of the swatches original fandeck. This property is not writeable for fandeck cards and only used for connected fandecks
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetOriginalFandeckUniqueName(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inName);

		/// Gets the unique name of the swatches original fandeck. For a fandeck card only the current fandeck is valid. For connected fandecks this may vary from the current fandeck
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
		private static extern string PCSwatchGetOriginalFandeckUniqueName(IntPtr inSwatch);

		/// Gets the display page number. The value will vary according to the resolved page number of the associated assets
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
		private static extern string PCSwatchGetPageDisplayNumber(IntPtr inSwatch);

		/// Sets the displayed page number. The value will vary according to the resolved page number of the associated assets
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetPageDisplayNumber(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inNumber);
		
		/// PCBridgeSwatchGetBridgeColor gets the digital bridge color for the ins bridge swatch in the provided color space
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool PCSwatchGetBridgeColor(IntPtr inSwatch, PCColorSpace inColorSpace, IntPtr inCount, IntPtr outValues);

		/// PCBridgeSwatchSetBridgeColor sets the digital bridge color for the ins bridge swatch in the provided color space
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetBridgeColor(IntPtr inSwatch, PCColorSpace inColorSpace, IntPtr inCount, IntPtr inValues);

		/// Gets the number of measurement conditions. Depending on the state of the swatch, the number of measurement conditions will vary
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchGetMeasurementConditionCount(IntPtr inSwatch);

		/// Gets the measurement condition value at the given index. Use the countOfMeasurementConditions method first to get the count of measurement conditions
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchGetMeasurementCondition(IntPtr swatch, IntPtr index);

		/// Sets the measurement conditions
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetMeasurementConditions(IntPtr swatch, IntPtr count, IntPtr arrayOfValues);

		/// Gets whether this is swatch contains a digital bridge
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool PCSwatchIsDigitalBridge(IntPtr inSwatch);

		/// Get the revision level of the underlying catalog data
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int PCSwatchGetRevision(IntPtr inSwatch);

		/// Set the revision level of the underlying catalog data
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetRevision(IntPtr inSwatch, int revision);

		/// Gets whether this swatch contains an analog bridge
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool PCSwatchIsAnalogBridge(IntPtr inSwatch);

		/// Gets the page number for the fandeck aligned to Zenvira book order
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int PCSwatchGetPageNumber(IntPtr inSwatch);

		/// Gets the offset number for a page as printed in Zenvira books
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int PCSwatchGetPageOffsetNumber(IntPtr inSwatch);

		/// Return the number of ink formulations in this swatch
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchGetInkFormulationCount(IntPtr inSwatch);

		/// Return the ink name and percentage at the given index
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchGetInkFormulation(IntPtr inSwatch, IntPtr inIndex, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]out string outName, out double outValue);
		
		/// Sets the ink formulations
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetInkFormulation(IntPtr inSwatch, IntPtr inCount, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8ArrayMarshaler))]string[] inNames, IntPtr inValues);

		/// Gets whether this instance contains source data
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool PCSwatchHasSourceData(IntPtr inSwatch);

		/// Gets the source of the spectral data
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern PCSourceDataOrigin PCSwatchGetSourceDataOrigin(IntPtr inSwatch);

		/// Gets the name of the device or image that was the source of the data used to create the bridge swatch
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
		private static extern string PCSwatchGetSourceDataName(IntPtr inSwatch);

		/// You must be then original creator of the object to create source data. Sets the origin of the source data.
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetSourceDataOrigin(IntPtr inSwatch, PCSourceDataOrigin inOrigin);
		
		/// You must be then original creator of the object to create source data. Sets the name of the device or image that was the source of the data used to create the bridge swatch
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetSourceDataName(IntPtr inSwatch, [In, MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]string inName);

		/// Gets the minimum and maximum wavelength of the data, and the step size
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchGetSourceDataSpectralRange(IntPtr inSwatch, out int outSpectralStart, out int outSpectralStop, out int outSpectralStep);

		/// You must be then original creator of the object to create source data. Sets the minimum and maximum wavelength of the data, and the step size
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetSourceDataSpectralRange(IntPtr inSwatch, int inSpectralStart, int inSpectralStop, int inSpectralStep);
		
		/// Gets the number of spectral data values
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchGetSourceDataSpectralDataCount(IntPtr inSwatch);

		/// Gets the source spectral data at the given index
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern double PCSwatchGetSourceDataSpectralData(IntPtr inSwatch, IntPtr inIndex);

		/// You must be then original creator of the object to create source data. Sets the source spectral data
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetSourceDataSpectralData(IntPtr inSwatch, IntPtr inCount, IntPtr inArrayOfValues);

		/// Gets the book order number for this swatch. This is the absolute order of the book, rather than the per-page offset number.
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int PCSwatchGetBookOrderNumber(IntPtr inSwatch);
		
		/// Sets the book order number for this swatch. This is the absolute order of the book, rather than the per-page offset number.
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PCSwatchSetBookOrderNumber(IntPtr inSwatch, int inOffset);
        
		/// <summary>
		/// Returns the library's single shared blank swatch, used both for BlankSwatch and for the
		/// IsEmpty comparison.
		/// </summary>
		[DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr PCSwatchGetBlankSwatch();
        #endregion

        /// <summary>
        /// This constructor is for use in the internal library
        /// </summary>
        /// <param name="inPtr">Opaque pointer make from MeldaRio Bridge to the related object.</param>
		protected internal PCSwatch(IntPtr inPtr)
		{
			mClassPtr = inPtr;
			mOwned = false;
		}

		/// <summary>
		/// Constructs a PCSwatch object
		/// </summary>
		public PCSwatch()
		{
			// This instance owns the new native object and destroys it on dispose unless ownership
			// is handed off through StealOwnership.
			mClassPtr = PCSwatchCreate();
			mOwned = true;
			
			// A null native pointer means creation failed; throwing here keeps every later call
			// from passing a null handle to the library.
			if (mClassPtr == IntPtr.Zero)
			{
				throw new ApplicationException("Could not create the PCSwatch");
			}
		}

		protected override void OnDispose()
		{
			// Non-owned pointers are left alone; clearing the field after destroying it stops a
			// second dispose from freeing the object twice.
			if (mClassPtr != IntPtr.Zero && mOwned)
			{
				PCSwatchDestroy(mClassPtr);
				mClassPtr = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Cached for the life of the process; the lazy creation has no lock, so two threads may
		/// each build a wrapper around the same native pointer.
		/// </summary>
		private static PCSwatch _blank;
		public static PCSwatch BlankSwatch
		{
			get
			{
				if (_blank == null)
				{
					// Built through the non-owning constructor, so disposing this wrapper never
					// destroys the shared native blank swatch.
					_blank = new PCSwatch(PCSwatchGetBlankSwatch());
				}
				return _blank;
			}
		}

		/// <summary>
		/// The blank swatch is one shared native object, so a swatch is empty only when it wraps
		/// that same pointer, not when its fields happen to be blank.
		/// </summary>
		public bool IsEmpty => mClassPtr == PCSwatchGetBlankSwatch();

		protected internal IntPtr GetPtr => mClassPtr;
		
		//-------------------------------------------------------
		public uint UniqueID
		{
			get
			{
				// The native result is pointer-sized and is cut down to 32 bits here.
				return (uint)PCSwatchGetUniqueID(mClassPtr);
			}
		}
		
		//-------------------------------------------------------
		public int Revision
		{
			get
			{
				return PCSwatchGetRevision(mClassPtr);
			}
			set
			{
				PCSwatchSetRevision(mClassPtr, value);
			}
		}
		
		//-------------------------------------------------------
		public string Number
		{
			get
			{
				return PCSwatchGetNumber(mClassPtr);
			}

			set
			{
				PCSwatchSetNumber(mClassPtr, value);
			}
		}

		/// <summary>
		/// Returns the swatch number, which may be null if the native side gives none.
		/// </summary>
		public override string ToString()
		{
			return Number;
		}

		//-------------------------------------------------------
		public string DisplayName
		{
			get
			{
				return PCSwatchGetName(mClassPtr);
			}

			set
			{
				PCSwatchSetName(mClassPtr, value);
			}
		}
		
		//-------------------------------------------------------
		public string CompanyName
		{
			get
			{
				return PCSwatchGetCompanyName(mClassPtr);
			}

			set
			{
				PCSwatchSetCompanyName(mClassPtr, value);
			}
		}
		
		//-------------------------------------------------------
		public string OriginalFandeckUniqueName
		{
			get
			{
				return PCSwatchGetOriginalFandeckUniqueName(mClassPtr);
			}

			set
			{
				PCSwatchSetOriginalFandeckUniqueName(mClassPtr, value);
			}
		}
		
		//-------------------------------------------------------
		public string PageDisplayNumber
		{
			get
			{
				return PCSwatchGetPageDisplayNumber(mClassPtr);
			}

			set
			{
				PCSwatchSetPageDisplayNumber(mClassPtr, value);
			}
		}
		
		//-------------------------------------------------------
		public uint MeasurementConditionCount
		{
			get
			{
				// The native size is cut to 32 bits; real counts are small.
				return (uint)PCSwatchGetMeasurementConditionCount(mClassPtr);
			}
		}

		public IList<PCMeasurementCondition> MeasurementConditions
		{
			get
			{
				var conditions = new List<PCMeasurementCondition>();
				var count = MeasurementConditionCount;
				// The count is read once before the loop, so each condition is fetched by index in
				// order from 0.
				for (var i = 0; i < count; ++i)
				{
					// The returned condition pointer is wrapped as is; ownership follows from the
					// PCMeasurementCondition constructor used.
					conditions.Add(new PCMeasurementCondition(PCSwatchGetMeasurementCondition(mClassPtr, (IntPtr)i)));
				}

				return conditions;
			}

			set
			{
				var typeless = value.Select(pcMeasurementCondition => pcMeasurementCondition.GetPtr).ToArray();

				// must steal ownership of the condition objects passed
				foreach (var condition in value)
				{
					condition.StealOwnership();
				}
				
				// Pinning keeps the handle array at a fixed address while native code reads it; it
				// is unpinned right after, so the native side must copy what it needs before
				// returning.
				var pinnedTypeless = GCHandle.Alloc(typeless, GCHandleType.Pinned);
				PCSwatchSetMeasurementConditions(mClassPtr, (IntPtr) typeless.Count(), pinnedTypeless.AddrOfPinnedObject());
				pinnedTypeless.Free();
			}
		}

		/// PCSwatchIsDigitalBridge determines if this swatch is part of a digital fandeck
		public bool IsDigitalBridge
		{
			get
			{
				return PCSwatchIsDigitalBridge(mClassPtr);
			}
		}

		/// PCBridgeSwatchIsAnalogBridge determines if this swatch is part of an analog fandeck
		public bool IsAnalogBridge
		{
			get
			{
				return PCSwatchIsAnalogBridge(mClassPtr);
			}
		}
		
		/// PCSwatchHasSourceData determines if this swatch has source data
		public bool HasSourceData
		{
			get
			{
				return PCSwatchHasSourceData(mClassPtr);
			}
		}
		
		//-------------------------------------------------------
		public int PageNumber
		{
			get
			{
				return PCSwatchGetPageNumber(mClassPtr);
			}
		}
		
		//-------------------------------------------------------
		public int PageOffset
		{
			get
			{
				return PCSwatchGetPageOffsetNumber(mClassPtr);
			}
		}

		//-------------------------------------------------------
		public int BookOrder
		{
			get
			{
				return PCSwatchGetBookOrderNumber(mClassPtr);
			}
			set
			{
				PCSwatchSetBookOrderNumber(mClassPtr, value);
			}
		}

		//-------------------------------------------------------
		public Dictionary<string, string> KeyValuePairs
		{
			get
			{
				var numberOfPairs = (uint)PCSwatchGetNumberOfKeyValuePairs(mClassPtr);
				// An empty swatch gives null rather than an empty dictionary, so callers must
				// check for null before enumerating.
				if (numberOfPairs == 0)
				{
					return null;
				}
				// The capacity cast is within range for any count a native size can return on this
				// platform.
				var dict = new Dictionary<string, string>((int)numberOfPairs);
				
				// Get all the keys
				for (uint i = 0; i < numberOfPairs; i++)
				{
					var key = PCSwatchGetKeyByIndex(mClassPtr, (IntPtr)i);
					var v = PCSwatchGetValueForKey(mClassPtr, key);
					// Add throws if the native side reports the same key at two indexes.
					dict.Add(key, v);
				}
				
				return dict;
			}

			set
			{
				// All existing pairs are removed before the new ones are written, so the result
				// always matches the given dictionary exactly; a null value throws only after the
				// clear has already happened.
				PCSwatchClearKeyValuePairs(mClassPtr);
				foreach (var k in value.Keys)
				{
					var v = value[k];
					PCSwatchSetValueForKey(mClassPtr, k, v);
				}
			}
		}

		//-------------------------------------------------------
		internal void StealOwnership()
		{
			mOwned = false;
		}
		
		//-------------------------------------------------------
		public uint InkFormulationCount
		{
			get
			{
				return (uint)PCSwatchGetInkFormulationCount(mClassPtr);
			}
		}

		//-------------------------------------------------------
		public PCSourceDataOrigin SourceDataOrigin
		{
			get
			{
				return PCSwatchGetSourceDataOrigin(mClassPtr);
			}
			set
			{
				PCSwatchSetSourceDataOrigin(mClassPtr, value);
			}
		}
		
		//-------------------------------------------------------
		public string SourceDataName
		{
			get
			{
				return PCSwatchGetSourceDataName(mClassPtr);
			}
			set
			{
				PCSwatchSetSourceDataName(mClassPtr, value);
			}
		}

		//-------------------------------------------------------
		public int SourceDataSpectralDataStart
		{
			get
			{
				int start, end, step;
				PCSwatchGetSourceDataSpectralRange(mClassPtr, out start, out end, out step);
				return start;
			}
			set
			{
				// The other two range values are read back from the native side first, so changing
				// one bound keeps the current end and step; each setter costs up to three native
				// calls.
				PCSwatchSetSourceDataSpectralRange(mClassPtr, value, SourceDataSpectralDataEnd, SourceDataSpectralDataStep);
			}
		}

		//-------------------------------------------------------
		public int SourceDataSpectralDataEnd
		{
			get
			{
				int start, end, step;
				PCSwatchGetSourceDataSpectralRange(mClassPtr, out start, out end, out step);
				return end;
			}
			set
			{
				// Start and step are reread here so that only the end changes.
				PCSwatchSetSourceDataSpectralRange(mClassPtr, SourceDataSpectralDataStart, value, SourceDataSpectralDataStep);
			}
		}

		//-------------------------------------------------------
		public int SourceDataSpectralDataStep
		{
			get
			{
				int start, end, step;
				PCSwatchGetSourceDataSpectralRange(mClassPtr, out start, out end, out step);
				return step;
			}
			set
			{
				// Start and end are reread here so that only the step changes.
				PCSwatchSetSourceDataSpectralRange(mClassPtr, SourceDataSpectralDataStart, SourceDataSpectralDataEnd, value);
			}
		}

		//-------------------------------------------------------
		public uint SourceDataSpectralDataCount
		{
			get
			{
				return (uint)PCSwatchGetSourceDataSpectralDataCount(mClassPtr);
			}
		}

		//-------------------------------------------------------
        public void GetInkFormulation(uint inIndex, out string outName, out double outPercentage)
        {
	        PCSwatchGetInkFormulation(mClassPtr, (IntPtr)inIndex, out outName, out outPercentage);
        }

        //-------------------------------------------------------
		public void SetInkFormulation(string[] inNames, double[] inValues)
		{
			// Only the values array is pinned; the names go through the UTF-8 array marshaler. The
			// count comes from the names, so inValues must be at least as long as inNames.
			var pinnedDoubles = GCHandle.Alloc(inValues, GCHandleType.Pinned);
			PCSwatchSetInkFormulation(mClassPtr, (IntPtr)inNames.Length, inNames, pinnedDoubles.AddrOfPinnedObject());
			pinnedDoubles.Free();
		}
		
		//-------------------------------------------------------
		public bool GetBridgeColor(PCColorSpace inColorSpace, ref double[] outValue)
		{
			// The caller's array is pinned and filled in place by native code; its length tells
			// the library how many values it may write, e.g. 4 for kCmyk or 3 for kLab.
			var pinnedValues = GCHandle.Alloc(outValue, GCHandleType.Pinned);
			var result = PCSwatchGetBridgeColor(mClassPtr, inColorSpace, (IntPtr)outValue.Length, pinnedValues.AddrOfPinnedObject());
			pinnedValues.Free();
			return result;
		}
		
		//-------------------------------------------------------
		public void SetBridgeColor(PCColorSpace inColorSpace, double[] inValues)
		{
			// The length passed is the number of components, which must suit the colour space,
			// e.g. 3 for kLab or 4 for kCmyk.
			var pinnedValues = GCHandle.Alloc(inValues, GCHandleType.Pinned);
			PCSwatchSetBridgeColor(mClassPtr, inColorSpace, (IntPtr)inValues.Length, pinnedValues.AddrOfPinnedObject());
			pinnedValues.Free();
		}
		
		//-------------------------------------------------------
		public double GetSourceDataSpectralData(uint inIndex)
		{
			return PCSwatchGetSourceDataSpectralData(mClassPtr, (IntPtr)inIndex);
		}

		//-------------------------------------------------------
		public void SetSourceDataSpectralData(double[] inValues)
		{
			// The value count should agree with the spectral range; for example 400 to 700 in
			// steps of 10 gives 31 values.
			var pinnedValues = GCHandle.Alloc(inValues, GCHandleType.Pinned);
			PCSwatchSetSourceDataSpectralData(mClassPtr, (IntPtr)inValues.Length, pinnedValues.AddrOfPinnedObject());
			pinnedValues.Free();
		}
	}
	
	
}
