/*
 * Wraps a native gloss-compensation record that is not part of a class hierarchy. It holds one
 * handle and an ownership flag. Members forward to CxFModulePINVOKE: a numeric compensation value,
 * and a bool flag that can be tested and cleared. Dispose deletes the native object only when this
 * wrapper owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class GlossCompensation : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers share one ownership flag and their Dispose can clear it
  /// before chaining here.
  /// </summary>
  protected bool swigCMemOwn;

  internal GlossCompensation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GlossCompensation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GlossCompensation() {
    Dispose();
  }

  /// <summary>
  /// Virtual so that derived wrappers can release their own handle first and then call this.
  /// Ownership is cleared before the delete, so the delete runs at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_GlossCompensation(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public GlossCompensation() : this(CxFModulePINVOKE.new_GlossCompensation__SWIG_0(), true) {
  }

  /// <summary>
  /// A pending native error is thrown only after the wrapper already owns the copy.
  /// </summary>
  public GlossCompensation(GlossCompensation ar_rhs) : this(CxFModulePINVOKE.new_GlossCompensation__SWIG_1(GlossCompensation.getCPtr(ar_rhs)), true) {if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(GlossCompensation ar_rhs) {
    CxFModulePINVOKE.GlossCompensation_swap(swigCPtr, GlossCompensation.getCPtr(ar_rhs));if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public   double get_CompensationValue () { double ret =  CxFModulePINVOKE.GlossCompensation_get_CompensationValue(swigCPtr);  return ret; }
  /// <summary>
  /// Returns only a status; no pending-error check follows this setter.
  /// </summary>
  public   elmx_error set_CompensationValue (double a) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.GlossCompensation_set_CompensationValue(swigCPtr, a);  return ret; }
    /// <summary>
    /// The flag is optional: isset_GlossCompensation reports whether it is present and
    /// unset_GlossCompensation removes it. CompensationValue has no such pair.
    /// </summary>
    public   bool get_GlossCompensation () { bool ret =  CxFModulePINVOKE.GlossCompensation_get_GlossCompensation(swigCPtr);  return ret; }
  public   elmx_error set_GlossCompensation (bool a) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.GlossCompensation_set_GlossCompensation(swigCPtr, a);  return ret; }
  public   bool isset_GlossCompensation () { bool ret =  CxFModulePINVOKE.GlossCompensation_isset_GlossCompensation(swigCPtr);  return ret; }
  public   void unset_GlossCompensation () { CxFModulePINVOKE.GlossCompensation_unset_GlossCompensation(swigCPtr); }
    public   bool is_occurs_ok () { bool ret =  CxFModulePINVOKE.GlossCompensation_is_occurs_ok(swigCPtr);  return ret; }
  public   void reset () { CxFModulePINVOKE.GlossCompensation_reset(swigCPtr); }
  }

}
