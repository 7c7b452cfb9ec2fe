/*
 * Wraps a native color-space record in a disposable managed object whose instance methods pass the
 * stored pointer to CxFModulePINVOKE entry points. Every public constructor leaves the wrapper
 * owning its native object, whether it allocates an empty one, copies another, or loads one from
 * an XML reader, a file, a text buffer or a c_any_info. The Name and ColorSpecification strings
 * and a list of CustomDataType Value items are read and changed in place, and marshal and
 * unmarshal move the whole record to or from files, buffers and streams. Calls that check the
 * pending-exception slot rethrow, in managed code, an exception the native side recorded.
 */
namespace com.privilio.v3
{
	using System;
	using System.Runtime.InteropServices;

	public class CustomColorSpace : IDisposable
	{
		/// <summary>
		/// Native pointer paired with this wrapper; the HandleRef keeps the wrapper reachable while
		/// a native call using it runs, and Dispose replaces it with a zero handle.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// When true, Dispose deletes the native object; wrappers built with false, such as the
		/// items get_Value returns, never delete anything.
		/// </summary>
		protected bool swigCMemOwn;

		/// <summary>
		/// Adopts an existing native pointer, with cMemoryOwn deciding whether this wrapper will
		/// later delete it.
		/// </summary>
		internal CustomColorSpace(IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Lets callers pass a null wrapper: null becomes a zero pointer for the native call
		/// instead of a NullReferenceException.
		/// </summary>
		internal static HandleRef getCPtr(CustomColorSpace obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Runs the same release as Dispose for a wrapper that was never disposed explicitly.
		/// </summary>
		~CustomColorSpace()
		{
			Dispose();
		}
		/// <summary>
		/// Safe to call repeatedly: the first call deletes an owned object and zeroes the handle,
		/// so a later call or the finalizer finds a zero handle and only suppresses finalization.
		/// swigCMemOwn is cleared before the delete so this wrapper reaches the native destructor
		/// once; a non-owning wrapper just drops its pointer.
		/// </summary>
		public virtual void Dispose()
		{
			lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
				swigCMemOwn = false;
				CxFModulePINVOKE.delete_CustomColorSpace(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			GC.SuppressFinalize(this);
			}
		}

		public CustomColorSpace() : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_0(), true) {
		}

		/// <summary>
		/// The native side copies ar_rhs into a new object owned by this wrapper; an exception it
		/// records during the copy is rethrown once the call returns.
		/// </summary>
		public CustomColorSpace(CustomColorSpace ar_rhs) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_1(CustomColorSpace.getCPtr(ar_rhs)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public virtual CustomColorSpace clone() {
			// A zero pointer from the native clone yields null rather than a wrapper.
			IntPtr cPtr = CxFModulePINVOKE.CustomColorSpace_clone(swigCPtr);
			// The clone wrapper has ownership true, so the returned object is freed by Dispose.
			CustomColorSpace ret = (cPtr == IntPtr.Zero) ? null : new CustomColorSpace(cPtr, true);
			return ret;
		}

		/// <summary>
		/// Contents are exchanged natively, while each wrapper keeps its own pointer and ownership
		/// flag.
		/// </summary>
		public void swap(CustomColorSpace ar_rhs) {
			CxFModulePINVOKE.CustomColorSpace_swap(swigCPtr, CustomColorSpace.getCPtr(ar_rhs));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Builds the object from an XML reader; the native constructor receives the error object
		/// by pointer, and a recorded native exception is rethrown afterwards.
		/// </summary>
		public CustomColorSpace(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Loads from a file; the overload without s_debug_error calls a separate native entry
		/// point rather than passing a null debug object.
		/// </summary>
		public CustomColorSpace(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
		}

		public CustomColorSpace(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
		}

		/// <summary>
		/// Loads from text in memory; a_memory_size is passed on unchanged next to the string, so
		/// the caller keeps the two in agreement.
		/// </summary>
		public CustomColorSpace(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
		}

		public CustomColorSpace(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
		}

		/// <summary>
		/// Loads from a c_any_info, then rethrows any pending native exception.
		/// </summary>
		public CustomColorSpace(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public CustomColorSpace(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomColorSpace__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The native getter returns a BSTR, which is copied into a managed string and then freed
		/// here, so the caller is left holding nothing native.
		/// </summary>
		public string get_Name() {
			IntPtr cPtr = CxFModulePINVOKE.CustomColorSpace_get_Name(swigCPtr);
			string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
			System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
			return ret;
		}

		/// <summary>
		/// The native status comes back as an integer cast to elmx_error; a native exception
		/// recorded during the call is thrown instead of returned.
		/// </summary>
		public elmx_error set_Name(string a) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_set_Name(swigCPtr, a);
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public string get_ColorSpecification() {
			IntPtr cPtr = CxFModulePINVOKE.CustomColorSpace_get_ColorSpecification(swigCPtr);
			string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
			System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
			return ret;
		}

		public elmx_error set_ColorSpecification(string a) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_set_ColorSpecification(swigCPtr, a);
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Returns a non-owning wrapper around item a_index, so disposing it frees nothing; no
		/// managed range check is made before the native call.
		/// </summary>
		public CustomDataType get_Value(uint a_index) {
			CustomDataType ret = new CustomDataType(CxFModulePINVOKE.CustomColorSpace_get_Value__SWIG_0(swigCPtr, a_index), false);
			return ret;
		}

		/// <summary>
		/// Appends a default item and returns the native status.
		/// </summary>
		public elmx_error append_Value() {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_append_Value__SWIG_0(swigCPtr);
			return ret;
		}

		/// <summary>
		/// Appends a_p; a null a_p reaches the native side as a zero pointer through getCPtr.
		/// </summary>
		public elmx_error append_Value(CustomDataType a_p) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_append_Value__SWIG_1(swigCPtr, CustomDataType.getCPtr(a_p));
			return ret;
		}

		/// <summary>
		/// Non-owning wrapper around the last item.
		/// </summary>
		public CustomDataType back_Value() {
			CustomDataType ret = new CustomDataType(CxFModulePINVOKE.CustomColorSpace_back_Value(swigCPtr), false);
			return ret;
		}

		/// <summary>
		/// Inserts a default item at a_index; the overload below inserts a_p there.
		/// </summary>
		public elmx_error insert_Value(uint a_index) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_insert_Value__SWIG_0(swigCPtr, a_index);
			return ret;
		}

		public elmx_error insert_Value(uint a_index, CustomDataType a_p) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_insert_Value__SWIG_1(swigCPtr, a_index, CustomDataType.getCPtr(a_p));
			return ret;
		}

		public void delete_Value(uint a_index) {
			CxFModulePINVOKE.CustomColorSpace_delete_Value(swigCPtr, a_index);
		}

		public void clear_Value() {
			CxFModulePINVOKE.CustomColorSpace_clear_Value(swigCPtr);
		}

		/// <summary>
		/// Assigns a to slot a_index and wraps the pointer the native call returns without taking
		/// ownership.
		/// </summary>
		public CustomDataType assign_Value(uint a_index, CustomDataType a) {
			CustomDataType ret = new CustomDataType(CxFModulePINVOKE.CustomColorSpace_assign_Value__SWIG_0(swigCPtr, a_index, CustomDataType.getCPtr(a)), false);
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Item count as uint; with 3 items, get_Value accepts indices 0 to 2.
		/// </summary>
		public uint size_Value() {
			uint ret = CxFModulePINVOKE.CustomColorSpace_size_Value(swigCPtr);
			return ret;
		}

		public bool is_occurs_ok() {
			bool ret = CxFModulePINVOKE.CustomColorSpace_is_occurs_ok(swigCPtr);
			return ret;
		}

		/// <summary>
		/// Static, so it needs no instance; the returned wrapper does not own the map and is null
		/// for a zero pointer.
		/// </summary>
		public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
			IntPtr cPtr = CxFModulePINVOKE.CustomColorSpace_ns_map();
			SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
			return ret;
		}

		/// <summary>
		/// Writes the record to ac_file_name and returns the native status as elmx_error.
		/// </summary>
		public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
			return ret;
		}

		public elmx_error marshal(string ac_file_name) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_marshal__SWIG_1(swigCPtr, ac_file_name);
			return ret;
		}

		/// <summary>
		/// Writes to a native output stream wrapper and then rethrows any pending native exception.
		/// </summary>
		public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Reads into this existing object, unlike the loading constructors, which build a new one.
		/// </summary>
		public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
			return ret;
		}

		public elmx_error unmarshal(string ac_file_name) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_unmarshal__SWIG_1(swigCPtr, ac_file_name);
			return ret;
		}

		/// <summary>
		/// Reads from text in memory, with a_memory_size passed on unchanged.
		/// </summary>
		public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
			return ret;
		}

		public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
			return ret;
		}

		public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public elmx_error unmarshal(c_any_info ar_any_info) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomColorSpace_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Resets the native object; the wrapper keeps its pointer and ownership flag.
		/// </summary>
		public void reset() {
			CxFModulePINVOKE.CustomColorSpace_reset(swigCPtr);
		}

	}

}
