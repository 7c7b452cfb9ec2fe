/*
 * Wraps a native record that either holds one sg_ColorSpace child or is explicitly marked nil. The
 * wrapper has one handle and an ownership flag, and Dispose deletes the native object only when
 * owned. Accessors return non-owning wrappers for the child, and assign rethrows native errors.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ParentColorSpace : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that a derived wrapper's Dispose can clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  internal ParentColorSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParentColorSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParentColorSpace() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed, so a second call deletes
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ParentColorSpace(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ParentColorSpace() : this(CxFModulePINVOKE.new_ParentColorSpace__SWIG_0(), true) {
  }

  public ParentColorSpace(ParentColorSpace ar_rhs) : this(CxFModulePINVOKE.new_ParentColorSpace__SWIG_1(ParentColorSpace.getCPtr(ar_rhs)), true) {if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ParentColorSpace ar_rhs) {
    CxFModulePINVOKE.ParentColorSpace_swap(swigCPtr, ParentColorSpace.getCPtr(ar_rhs));if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// setnil_ParentColorSpace and isnil_ParentColorSpace manage the nil marker through native code;
  /// neither call touches the managed wrapper state.
  /// </summary>
  public   void setnil_ParentColorSpace () { CxFModulePINVOKE.ParentColorSpace_setnil_ParentColorSpace(swigCPtr); }
  public   bool isnil_ParentColorSpace () { bool ret =  CxFModulePINVOKE.ParentColorSpace_isnil_ParentColorSpace(swigCPtr);  return ret; }
  /// <summary>
  /// The child wrapper does not own its pointer, so disposing it leaves the parent's data in place.
  /// </summary>
  public   sg_ColorSpace get_ColorSpace () { sg_ColorSpace ret =  new sg_ColorSpace(CxFModulePINVOKE.ParentColorSpace_get_ColorSpace__SWIG_0(swigCPtr), false); return ret; }
  /// <summary>
  /// Returns a non-owning wrapper and rethrows a pending native error raised by the assignment.
  /// </summary>
  public   sg_ColorSpace assign_ColorSpace (sg_ColorSpace a) { sg_ColorSpace ret =  new sg_ColorSpace(CxFModulePINVOKE.ParentColorSpace_assign_ColorSpace(swigCPtr, sg_ColorSpace.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
    public   bool is_occurs_ok () { bool ret =  CxFModulePINVOKE.ParentColorSpace_is_occurs_ok(swigCPtr);  return ret; }
  public   void reset () { CxFModulePINVOKE.ParentColorSpace_reset(swigCPtr); }
  }

}
