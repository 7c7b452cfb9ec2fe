/*
 * Wraps a native emissive color space specification object in a managed class, and every instance
 * call passes the handle held in swigCPtr to CxFModulePINVOKE. Each way of getting an instance
 * goes through the internal constructor with an ownership flag: the public constructors, clone and
 * factory all produce a native pointer first. Dispose or the finalizer later frees that pointer
 * only when the flag is set. The EmissiveType and EmissiveMode values can each be read and written
 * either as a string or as the nested enum.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveType : ColorSpaceSpecificationType {
  /// <summary>
  /// Holds the unconverted pointer for this class's own native calls, while the base keeps the
  /// upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast call converts cPtr before the base constructor stores it, so each level holds the
  /// pointer form that its own native calls expect.
  /// </summary>
  internal ColorSpaceSpecificationEmissiveType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveType obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer rather than
    // an exception being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationEmissiveType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a repeated Dispose, whether explicit or from
      // the finalizer, skips the delete and the object is not freed twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveType(swigCPtr);
      }
      // The handle is zeroed even when the object was not owned, so later calls on this wrapper
      // pass a null pointer instead of a stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissiveType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveType__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationEmissiveType(ColorSpaceSpecificationEmissiveType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveType__SWIG_1(ColorSpaceSpecificationEmissiveType.getCPtr(ar_rhs)), true) {
    // The native copy runs first, and if it recorded a pending exception, that exception is thrown
    // here after the wrapper already exists.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned clone is owned by its wrapper, so dispose frees it.
  /// </summary>
  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_clone(swigCPtr);
    ColorSpaceSpecificationEmissiveType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationEmissiveType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSpecificationEmissiveType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_swap(swigCPtr, ColorSpaceSpecificationEmissiveType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A class-wide value shared by all instances; the getter reads a native ANSI string without
  /// freeing it, unlike the BSTR getters below.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// The per-instance counterpart of the static id, reached through the virtual call on the base
  /// type.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_has_id(swigCPtr, a_id);
    return ret;
  }

  public static ColorSpaceSpecificationEmissiveType factory(int a_ns_id, string ar_local_name) {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_factory(a_ns_id, ar_local_name);
    // Ownership is false, so disposing the returned wrapper leaves the native object alone, and a
    // zero pointer yields null.
    ColorSpaceSpecificationEmissiveType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationEmissiveType(cPtr, false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_EmissiveType() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_get_EmissiveType(swigCPtr);
    // The BSTR is copied into a managed string before FreeBSTR releases it; swapping these two
    // lines would read freed memory.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_EmissiveType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_set_EmissiveType(swigCPtr, a);
    // Failures come back as an elmx_error, but a pending native exception takes precedence and is
    // thrown instead of returned.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_EmissiveType getenum_EmissiveType() {
    // The native int is cast straight to the enum, so a value outside the listed members stays a
    // raw number.
    Eenum_EmissiveType ret = (Eenum_EmissiveType)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_getenum_EmissiveType(swigCPtr);
    return ret;
  }

  public bool setenum_EmissiveType(Eenum_EmissiveType a_set) {
    // The enum is passed as its int value, and the bool is whatever the native call reports.
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_setenum_EmissiveType(swigCPtr, (int)a_set);
    return ret;
  }

  public string get_EmissiveMode() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_get_EmissiveMode(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_EmissiveMode(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_set_EmissiveMode(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_EmissiveMode getenum_EmissiveMode() {
    Eenum_EmissiveMode ret = (Eenum_EmissiveMode)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_getenum_EmissiveMode(swigCPtr);
    return ret;
  }

  public bool setenum_EmissiveMode(Eenum_EmissiveMode a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_setenum_EmissiveMode(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveType_reset(swigCPtr);
  }

  /// <summary>
  /// Zero is the unknown member, so default(Eenum_EmissiveMode) means unknown.
  /// </summary>
  public enum Eenum_EmissiveMode {
    EEmissiveMode_unknown = 0,
    EEmissiveMode__EmissiveMode_Diffuser = 1,
    EEmissiveMode__EmissiveMode_NA = 2
  }


  public enum Eenum_EmissiveType {
    EEmissiveType_unknown = 0,
    EEmissiveType__Emissive_Spot = 1,
    EEmissiveType__Emissive_SpotAmbient = 2,
    EEmissiveType__Emissive_ScanningFlash = 3
  }

}

}
