/*
 * Wraps a native object through an interop handle and exposes its list of custom attributes, its
 * name, manufacturer and part number strings, and an optional density value. Each method passes
 * the stored handle to a matching CxFModulePINVOKE entry point. Several methods rethrow an
 * exception the native side left pending. The ownership flag decides whether Dispose, whether
 * called directly or by the finalizer, calls the native delete routine. Attribute wrappers handed
 * out by this class are created without ownership.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;


public class Base : IDisposable {
  /// <summary>
  /// Ties the native pointer to this wrapper, so the wrapper stays reachable for the garbage
  /// collector while a native call that received the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must call the native delete routine. It is protected so derived
  /// wrappers can clear it before chaining to Base.Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal Base(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(Base obj) {
    // A null wrapper maps to a zero pointer, so passing null to a native call sends a null object
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Base() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before the delete call, so a second Dispose skips the delete and this
      // wrapper deletes its native object at most once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Base(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit Dispose the finalizer has nothing left to do, so the collector is told
      // not to run it.
      GC.SuppressFinalize(this);
    }
  }


  //**************************** begin: construction ****************************
  public Base() : this(CxFModulePINVOKE.new_Base__SWIG_0(), true) {
  }
  public Base(Base ar_rhs) : this(CxFModulePINVOKE.new_Base__SWIG_1(Base.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
	//*****************************  end: construction ****************************


  public void swap(Base ar_rhs) {
    CxFModulePINVOKE.Base_swap(swigCPtr, Base.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // The returned wrapper has no ownership, so disposing or finalizing it never calls a native
    // delete.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Base_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Base_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Base_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Base_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.Base_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.Base_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Base_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.Base_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public string get_Name() {
    IntPtr intStrPtr = CxFModulePINVOKE.Base_get_Name(swigCPtr);
    // The native side returns a BSTR. It is copied into a managed string and then freed, so the
    // caller holds only the managed copy.
    string ret = Marshal.PtrToStringBSTR(intStrPtr);
    Marshal.FreeBSTR(intStrPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    // The string goes to native code, and any exception it left pending is rethrown before the
    // status code reaches the caller.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Base_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Manufacturer() {
    IntPtr intStrPtr = CxFModulePINVOKE.Base_get_Manufacturer(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(intStrPtr);
    Marshal.FreeBSTR(intStrPtr);
    return ret;
  }

  public elmx_error set_Manufacturer(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Base_set_Manufacturer(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_PartNumber() {
    IntPtr intStrPtr = CxFModulePINVOKE.Base_get_PartNumber(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(intStrPtr);
    Marshal.FreeBSTR(intStrPtr);
    return ret;
  }

  public elmx_error set_PartNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Base_set_PartNumber(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Density() {
    double ret = CxFModulePINVOKE.Base_get_Density(swigCPtr);
    return ret;
  }

  public elmx_error set_Density(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Base_set_Density(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Density is optional: isset_Density reports whether a value is present, and unset_Density
  /// removes it.
  /// </summary>
  public bool isset_Density() {
    bool ret = CxFModulePINVOKE.Base_isset_Density(swigCPtr);
    return ret;
  }

  public void unset_Density() {
    CxFModulePINVOKE.Base_unset_Density(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Base_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Base_reset(swigCPtr);
  }

}

}
