/*
 * Wraps a native big integer that can be created empty, copied, parsed from text or set from an
 * int, then read back as a string, an int or a double. Public constructors leave the wrapper
 * owning the native value, and Dispose deletes it once.
 */
namespace com.privilio.v3
{
	using System;
	using System.Runtime.InteropServices;

	public class c_big_int : IDisposable
	{
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal c_big_int(IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(c_big_int obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~c_big_int()
		{
			Dispose();
		}
		public virtual void Dispose()
		{
			lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
				swigCMemOwn = false;
				CxFModulePINVOKE.delete_c_big_int(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			GC.SuppressFinalize(this);
			}
		}

		public c_big_int() : this(CxFModulePINVOKE.new_c_big_int__SWIG_0(), true) {
		}

		public c_big_int(c_big_int ar_big_int) : this(CxFModulePINVOKE.new_c_big_int__SWIG_1(c_big_int.getCPtr(ar_big_int)), true) {
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public c_big_int(string ap_string) : this(CxFModulePINVOKE.new_c_big_int__SWIG_2(ap_string), true) {
		}

		/// <summary>
		/// a_long is a 32-bit C# int, so larger values have to go through the string constructor.
		/// </summary>
		public c_big_int(int a_long) : this(CxFModulePINVOKE.new_c_big_int__SWIG_4(a_long), true) {
		}

		public void swap(c_big_int ar_big_int) {
			CxFModulePINVOKE.c_big_int_swap(swigCPtr, c_big_int.getCPtr(ar_big_int));
			if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public string get_as_string() {
			// The interop layer returns a managed string directly, so unlike a BSTR getter nothing
			// is freed here.
			string ret = CxFModulePINVOKE.c_big_int_get_as_string(swigCPtr);
			return ret;
		}

		/// <summary>
		/// Returns the value as an int; how a value too large for 32 bits is narrowed is decided
		/// natively.
		/// </summary>
		public int get() {
			int ret = CxFModulePINVOKE.c_big_int_get(swigCPtr);
			return ret;
		}

		public double get_as_float() {
			double ret = CxFModulePINVOKE.c_big_int_get_as_float(swigCPtr);
			return ret;
		}

	}

}
