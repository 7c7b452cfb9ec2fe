/*
 * Declares interop types for the Zenvira Live SDK: flags for an error's source, two request-type
 * numberings, SDK state flags, and a stdcall trace-status callback for native code.
 */
using System;
using System.Runtime.InteropServices;

namespace PrilaRo.Core.ZenviraLive
{
	[Flags]
	public enum PLSDKErrorSource : ushort
	{
		PL_ERR_BY_SYSTEM = 0x0001,
		PL_ERR_BY_NETWORK = 0x0002,
		PL_ERR_BY_SERVER = 0x0004,
		PL_ERR_BY_LICENSING = 0x0008,
		PL_ERR_BY_SSL = 0x0010,
		PL_ERR_BY_API = 0x0020,
		PL_ERR_BY_APP = 0x0040,
		PL_ERR_BY_USER = 0x0080,
		PL_ERR_BY_INFO = 0x0100,
		PL_ERR_BY_STATE = 0x1000,
		/// <summary>
		/// 0x1100 is PL_ERR_BY_STATE (0x1000) combined with PL_ERR_BY_INFO (0x0100), so a value
		/// holding this member also tests true for each of those two flags.
		/// </summary>
		PL_ERR_BY_STATUS = 0x1100,
		PL_ERR_BY_TRACE = 0x8000,
	}

	/// <summary>
	/// Values match ZenviraLiveSdkRequestType for the shared members, e.g. PaletteInfo 20,
	/// GetPalette 30 and GetPaletteWithTints 31; each WithTints variant is its base value plus one.
	/// </summary>
	public enum PLSDKRequestType
	{
		BrandOwner = 0,
		Substrate = 1,
		PrintingCondition = 2,
		Finish = 3,
		Workflow = 4,
		DependentStandardCondition = 5,
		WorkingStandard = 6,
		ColorSpecification = 7,
		UserDetails = 10,
		AvailableApplication = 11,
		PaletteInfo = 20,
		GetPalette = 30,
		GetPaletteWithTints = 31,
		LoadPalette = 40,
		LoadPaletteWithTints = 41,
		ListCachedPalette = 50,
		ListCachedPaletteWithTints = 51,
	}

	[Flags]
	public enum ZenviraLiveSdkRequestType
	{
		PL_REQUEST_BrandOwner = 0,
		PL_REQUEST_Substrate = 1,
		PL_REQUEST_PrintingCondition = 2,
		PL_REQUEST_Finish = 3,
		PL_REQUEST_Workflow = 4,
		PL_REQUEST_DependentStandardCondition = 5,
		PL_REQUEST_WorkingStandard = 6,
		PL_REQUEST_ColorSpecification = 7,
		PL_REQUEST_UserDetails = 10,
		PL_REQUEST_ActivateUser = 11,
		PL_REQUEST_PaletteInfo = 20,
		/// <summary>
		/// 0x15 is 21, 0x16 is 22 and 0x1F is 31, so the hex members continue the decimal sequence
		/// after PaletteInfo 20 and GetPalette 30.
		/// </summary>
		PL_REQUEST_PaletteCondition = 0x15,
		PL_REQUEST_PaletteCheckAccess = 0x16,
		PL_REQUEST_GetPalette = 30,
		PL_REQUEST_GetPaletteWithTints = 0x1F,
		/// <summary>
		/// 0x1000 lies above every request value, so it can be OR-ed onto one, e.g. GetPalette 30 |
		/// 0x1000 = 4126.
		/// </summary>
		PL_REQUEST_FLAG_ListJSON = 0x1000,
	}

	[Flags]
	public enum PLSDKStateFlags : byte
	{
		PL_STATE_EXITING = 0x00,
		PL_STATE_BUSY = 0x01,
		PL_STATE_BLOCKING = 0x02,
		PL_STATE_PROGRESSING = 0x04,
		PL_STATE_WAITING = 0x08,
		PL_STATE_PERCENT = 0x10,
		PL_STATE_PERCENT_MULTI = 0x20,
		PL_STATE_DESCRIPTION = 0x40,
		PL_STATE_NON_ABORTABLE = 0x80,
	}

	/// <summary>
	/// StdCall sets the calling convention native code uses for this callback; a delegate handed to
	/// native code must stay referenced while the SDK may call it, or the garbage collector can
	/// reclaim it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate int PLSDKTraceStatusCallback(IntPtr p_app_context, IntPtr status_info);
}
