/*
 * Wraps a native record with two indexed lists, CustomAttribute and Measurement, and one Standard
 * child. The wrapper owns the native object when created through a public constructor. The two
 * lists share one access pattern: get, append, back, insert, delete, clear, assign and size. Only
 * the assign calls and the copy and swap operations check for pending native errors. Every
 * returned child wrapper is non-owning.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class StandardAndMeasurementType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers can share and clear the ownership flag.
  /// </summary>
  protected bool swigCMemOwn;

  internal StandardAndMeasurementType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StandardAndMeasurementType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StandardAndMeasurementType() {
    Dispose();
  }

  /// <summary>
  /// The lock and the cleared flag stop the finalizer and an explicit call from deleting the native
  /// object twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_StandardAndMeasurementType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public StandardAndMeasurementType() : this(CxFModulePINVOKE.new_StandardAndMeasurementType__SWIG_0(), true) {
  }

  /// <summary>
  /// A pending native error is thrown only after this wrapper already owns the copied pointer.
  /// </summary>
  public StandardAndMeasurementType(StandardAndMeasurementType ar_rhs) : this(CxFModulePINVOKE.new_StandardAndMeasurementType__SWIG_1(StandardAndMeasurementType.getCPtr(ar_rhs)), true) {if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(StandardAndMeasurementType ar_rhs) {
    CxFModulePINVOKE.StandardAndMeasurementType_swap(swigCPtr, StandardAndMeasurementType.getCPtr(ar_rhs));if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is unsigned. The returned wrapper does not own its pointer, so disposing it frees
  /// nothing.
  /// </summary>
  public   CustomAttributeType get_CustomAttribute (uint a_index) { CustomAttributeType ret =  new CustomAttributeType(CxFModulePINVOKE.StandardAndMeasurementType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false); return ret; }
  /// <summary>
  /// Returns only a status, so the new entry has to be fetched through back_CustomAttribute or by
  /// index.
  /// </summary>
  public   elmx_error append_CustomAttribute () { elmx_error ret =  (elmx_error)CxFModulePINVOKE.StandardAndMeasurementType_append_CustomAttribute(swigCPtr);  return ret; }
  public   CustomAttributeType back_CustomAttribute () { CustomAttributeType ret =  new CustomAttributeType(CxFModulePINVOKE.StandardAndMeasurementType_back_CustomAttribute(swigCPtr), false); return ret; }
  public   elmx_error insert_CustomAttribute (uint a_index) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.StandardAndMeasurementType_insert_CustomAttribute(swigCPtr, a_index);  return ret; }
    /// <summary>
    /// Returns no status to the caller.
    /// </summary>
    public   void delete_CustomAttribute (uint a_index) { CxFModulePINVOKE.StandardAndMeasurementType_delete_CustomAttribute(swigCPtr, a_index); }
  public   void clear_CustomAttribute () { CxFModulePINVOKE.StandardAndMeasurementType_clear_CustomAttribute(swigCPtr); }
  /// <summary>
  /// Unlike append and insert, this call rethrows a pending native error.
  /// </summary>
  public   CustomAttributeType assign_CustomAttribute (uint a_index, CustomAttributeType a) { CustomAttributeType ret =  new CustomAttributeType(CxFModulePINVOKE.StandardAndMeasurementType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
    /// <summary>
    /// The count is uint; for three entries the valid indexes are 0 to 2.
    /// </summary>
    public   uint size_CustomAttribute () { uint ret =  CxFModulePINVOKE.StandardAndMeasurementType_size_CustomAttribute(swigCPtr);  return ret; }
      /// <summary>
      /// Same access pattern as CustomAttribute, applied to the Measurement list.
      /// </summary>
      public   Measurement get_Measurement (uint a_index) { Measurement ret =  new Measurement(CxFModulePINVOKE.StandardAndMeasurementType_get_Measurement__SWIG_0(swigCPtr, a_index), false); return ret; }
  public   elmx_error append_Measurement () { elmx_error ret =  (elmx_error)CxFModulePINVOKE.StandardAndMeasurementType_append_Measurement(swigCPtr);  return ret; }
  public   Measurement back_Measurement () { Measurement ret =  new Measurement(CxFModulePINVOKE.StandardAndMeasurementType_back_Measurement(swigCPtr), false); return ret; }
  public   elmx_error insert_Measurement (uint a_index) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.StandardAndMeasurementType_insert_Measurement(swigCPtr, a_index);  return ret; }
    public   void delete_Measurement (uint a_index) { CxFModulePINVOKE.StandardAndMeasurementType_delete_Measurement(swigCPtr, a_index); }
  public   void clear_Measurement () { CxFModulePINVOKE.StandardAndMeasurementType_clear_Measurement(swigCPtr); }
  public   Measurement assign_Measurement (uint a_index, Measurement a) { Measurement ret =  new Measurement(CxFModulePINVOKE.StandardAndMeasurementType_assign_Measurement(swigCPtr, a_index, Measurement.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
    public   uint size_Measurement () { uint ret =  CxFModulePINVOKE.StandardAndMeasurementType_size_Measurement(swigCPtr);  return ret; }
      /// <summary>
      /// Standard is a single child with no isset or unset pair. Its wrapper does not own the
      /// pointer.
      /// </summary>
      public   Standard get_Standard () { Standard ret =  new Standard(CxFModulePINVOKE.StandardAndMeasurementType_get_Standard__SWIG_0(swigCPtr), false); return ret; }
  public   Standard assign_Standard (Standard a) { Standard ret =  new Standard(CxFModulePINVOKE.StandardAndMeasurementType_assign_Standard(swigCPtr, Standard.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
    /// <summary>
    /// The validity test runs in native code.
    /// </summary>
    public   bool is_occurs_ok () { bool ret =  CxFModulePINVOKE.StandardAndMeasurementType_is_occurs_ok(swigCPtr);  return ret; }
  public   void reset () { CxFModulePINVOKE.StandardAndMeasurementType_reset(swigCPtr); }
  }

}
