/*
 * Wraps a native record that pairs a Name string with a ValueChoice part. It follows the same
 * owning-handle and dispose rules as the other wrappers: the public constructors own their native
 * object, while get_ValueChoice and assign_ValueChoice return non-owning views.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

  public class Parameters : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal Parameters(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    internal static HandleRef getCPtr(Parameters obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~Parameters() {
      Dispose();
    }
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Parameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }
    public Parameters() : this(CxFModulePINVOKE.new_Parameters__SWIG_0(), true) {
    }
    public Parameters(Parameters ar_rhs) : this(CxFModulePINVOKE.new_Parameters__SWIG_1(Parameters.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }
    public void swap(Parameters ar_rhs) {
      CxFModulePINVOKE.Parameters_swap(swigCPtr, Parameters.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string get_Name() {
      IntPtr cPtr = CxFModulePINVOKE.Parameters_get_Name(swigCPtr);
      // The BSTR is copied into a managed string before it is freed. Freeing it first would mean
      // reading released memory.
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      return ret;
    }

    public elmx_error set_Name(string a) {
      // A pending native exception is rethrown. Otherwise the elmx_error status is returned for
      // the caller to check.
      elmx_error ret = (elmx_error)CxFModulePINVOKE.Parameters_set_Name(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ValueChoice get_ValueChoice() {
      ValueChoice ret = new ValueChoice(CxFModulePINVOKE.Parameters_get_ValueChoice__SWIG_0(swigCPtr), false);
      return ret;
    }

    public ValueChoice assign_ValueChoice(ValueChoice a) {
      // A null a is passed as a zero pointer, and the returned wrapper does not own what it points
      // to.
      ValueChoice ret = new ValueChoice(CxFModulePINVOKE.Parameters_assign_ValueChoice(swigCPtr, ValueChoice.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.Parameters_is_occurs_ok(swigCPtr);
      return ret;
    }

    public void reset() {
      // Resets native state. The wrapper's pointer and ownership flag stay as they were.
      CxFModulePINVOKE.Parameters_reset(swigCPtr);
    }

  }

}
