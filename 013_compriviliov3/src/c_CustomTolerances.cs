/*
 * Holds a native list of c_CustomRangeToleranceType entries behind a disposable managed wrapper
 * whose instance methods hand the stored pointer to CxFModulePINVOKE. Each public constructor
 * yields an owning wrapper, built from a fresh allocation, a native copy, or a load from an XML
 * reader, file, memory buffer or c_any_info. Entries come back from get_Tol, back_Tol and
 * assign_Tol as non-owning wrappers, while append, insert, delete and clear change the list in
 * place. marshal and unmarshal move the whole object to or from files, buffers and streams, and
 * several calls rethrow native exceptions recorded during them.
 */
namespace com.privilio.v3
{
	using System;
	using System.Runtime.InteropServices;

	public class c_CustomTolerances : IDisposable
	{
		/// <summary>
		/// Native pointer held as a HandleRef, so the wrapper stays alive for the length of each
		/// native call; reset to a zero handle on disposal.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Decides whether Dispose deletes the native object; entry wrappers made with false leave
		/// it alone.
		/// </summary>
		protected bool swigCMemOwn;

		/// <summary>
		/// Wraps a pointer obtained elsewhere, taking ownership only when cMemoryOwn is true.
		/// </summary>
		internal c_CustomTolerances(IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null argument is turned into a zero pointer here, which is how the native calls
		/// receive a missing object.
		/// </summary>
		internal static HandleRef getCPtr(c_CustomTolerances obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~c_CustomTolerances()
		{
			Dispose();
		}
		/// <summary>
		/// The first call deletes an owned object and zeroes the handle; any later call, including
		/// the finalizer, sees the zero handle and skips the delete. Ownership is cleared before
		/// the delete, so a delete is never issued twice through this wrapper.
		/// </summary>
		public virtual void Dispose()
		{
			lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
				swigCMemOwn = false;
				CxFModulePINVOKE.delete_c_CustomTolerances(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Allocates an empty native list owned by this wrapper.
		/// </summary>
		public c_CustomTolerances() : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_0(), true) {
		}

		/// <summary>
		/// Native copy of ar_rhs, owned by the new wrapper; a pending native exception from the
		/// copy is rethrown.
		/// </summary>
		public c_CustomTolerances(c_CustomTolerances ar_rhs) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_1(c_CustomTolerances.getCPtr(ar_rhs)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public virtual c_CustomTolerances clone() {
			IntPtr cPtr = CxFModulePINVOKE.c_CustomTolerances_clone(swigCPtr);
			// The wrapper for the clone is built with ownership true, so Dispose deletes the
			// copy; a zero pointer comes back as null.
			c_CustomTolerances ret = (cPtr == IntPtr.Zero) ? null : new c_CustomTolerances(cPtr, true);
			return ret;
		}

		/// <summary>
		/// Swaps contents natively; neither wrapper's pointer changes.
		/// </summary>
		public void swap(c_CustomTolerances ar_rhs) {
			CxFModulePINVOKE.c_CustomTolerances_swap(swigCPtr, c_CustomTolerances.getCPtr(ar_rhs));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public c_CustomTolerances(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Loads from a file; leaving out s_debug_error selects a different native entry point, not
		/// a null argument.
		/// </summary>
		public c_CustomTolerances(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
		}

		public c_CustomTolerances(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
		}

		/// <summary>
		/// Loads from text in memory; a_memory_size travels unchanged beside the string.
		/// </summary>
		public c_CustomTolerances(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
		}

		public c_CustomTolerances(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
		}

		/// <summary>
		/// Loads from a c_any_info and rethrows a pending native exception afterwards.
		/// </summary>
		public c_CustomTolerances(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public c_CustomTolerances(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CustomTolerances__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The entry at a_index is wrapped without ownership, so disposing it frees nothing; the
		/// index reaches the native side unchecked.
		/// </summary>
		public c_CustomRangeToleranceType get_Tol(uint a_index) {
			c_CustomRangeToleranceType ret = new c_CustomRangeToleranceType(CxFModulePINVOKE.c_CustomTolerances_get_Tol__SWIG_0(swigCPtr, a_index), false);
			return ret;
		}

		/// <summary>
		/// Appends a default entry, returning the native status as elmx_error.
		/// </summary>
		public elmx_error append_Tol() {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_append_Tol__SWIG_0(swigCPtr);
			return ret;
		}

		/// <summary>
		/// Appends a_p, which is passed as a zero pointer when null.
		/// </summary>
		public elmx_error append_Tol(c_CustomRangeToleranceType a_p) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_append_Tol__SWIG_1(swigCPtr, c_CustomRangeToleranceType.getCPtr(a_p));
			return ret;
		}

		/// <summary>
		/// Non-owning wrapper around the last entry.
		/// </summary>
		public c_CustomRangeToleranceType back_Tol() {
			c_CustomRangeToleranceType ret = new c_CustomRangeToleranceType(CxFModulePINVOKE.c_CustomTolerances_back_Tol(swigCPtr), false);
			return ret;
		}

		/// <summary>
		/// Inserts a default entry at a_index; the next overload inserts a_p.
		/// </summary>
		public elmx_error insert_Tol(uint a_index) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_insert_Tol__SWIG_0(swigCPtr, a_index);
			return ret;
		}

		public elmx_error insert_Tol(uint a_index, c_CustomRangeToleranceType a_p) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_insert_Tol__SWIG_1(swigCPtr, a_index, c_CustomRangeToleranceType.getCPtr(a_p));
			return ret;
		}

		public void delete_Tol(uint a_index) {
			CxFModulePINVOKE.c_CustomTolerances_delete_Tol(swigCPtr, a_index);
		}

		public void clear_Tol() {
			CxFModulePINVOKE.c_CustomTolerances_clear_Tol(swigCPtr);
		}

		/// <summary>
		/// Assigns a at a_index and returns a non-owning wrapper over the pointer the native call
		/// gives back, after rethrowing any pending native exception.
		/// </summary>
		public c_CustomRangeToleranceType assign_Tol(uint a_index, c_CustomRangeToleranceType a) {
			c_CustomRangeToleranceType ret = new c_CustomRangeToleranceType(CxFModulePINVOKE.c_CustomTolerances_assign_Tol__SWIG_0(swigCPtr, a_index, c_CustomRangeToleranceType.getCPtr(a)), false);
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Number of entries as uint; for 4 entries, valid indices run from 0 to 3.
		/// </summary>
		public uint size_Tol() {
			uint ret = CxFModulePINVOKE.c_CustomTolerances_size_Tol(swigCPtr);
			return ret;
		}

		public bool is_occurs_ok() {
			bool ret = CxFModulePINVOKE.c_CustomTolerances_is_occurs_ok(swigCPtr);
			return ret;
		}

		/// <summary>
		/// Static call needing no instance; the map wrapper is non-owning, or null when the native
		/// pointer is zero.
		/// </summary>
		public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
			IntPtr cPtr = CxFModulePINVOKE.c_CustomTolerances_ns_map();
			SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
			return ret;
		}

		/// <summary>
		/// Writes the list to ac_file_name and returns the native status.
		/// </summary>
		public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
			return ret;
		}

		public elmx_error marshal(string ac_file_name) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_marshal__SWIG_1(swigCPtr, ac_file_name);
			return ret;
		}

		/// <summary>
		/// Writes to a native output stream wrapper, rethrowing a pending native exception
		/// afterwards.
		/// </summary>
		public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Reads into this existing object from a file.
		/// </summary>
		public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
			return ret;
		}

		public elmx_error unmarshal(string ac_file_name) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_unmarshal__SWIG_1(swigCPtr, ac_file_name);
			return ret;
		}

		/// <summary>
		/// Reads from text in memory, with a_memory_size passed on unchanged.
		/// </summary>
		public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
			return ret;
		}

		public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
			return ret;
		}

		public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public elmx_error unmarshal(c_any_info ar_any_info) {
			elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CustomTolerances_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Native reset; the wrapper's pointer and ownership flag are untouched.
		/// </summary>
		public void reset() {
			CxFModulePINVOKE.c_CustomTolerances_reset(swigCPtr);
		}

	}

}
