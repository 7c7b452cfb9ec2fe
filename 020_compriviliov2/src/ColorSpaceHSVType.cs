/*
 * Wraps a native HSV color-space object so managed code can create, copy, clone, swap and dispose
 * it, and read or write its hue, saturation, value, name and nested spectrum specification. Every
 * member forwards to CxFModulePINVOKE with the handle in swigCPtr, which stays usable until
 * Dispose zeroes it. Construction hands ColorSpaceType an upcast pointer while this class keeps
 * the derived one, and both levels share one ownership flag that decides whether the native object
 * is deleted. Copy construction, swap, set_Name and the assign call rethrow a pending native
 * exception in managed code after the call returns.
 */
namespace com.privilio.v2 {
public class ColorSpaceHSVType : ColorSpaceType {
  /// <summary>
  /// Native calls made from this class use this derived pointer, not the upcast pointer handed to
  /// the base.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn true makes Dispose or the finalizer delete the native object; false wraps memory
  /// that something else frees.
  /// </summary>
  internal ColorSpaceHSVType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceHSVTypeUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the wrapper to the pointer, so the garbage collector cannot finalize this
    // object while a native call using the handle is still running.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceHSVType obj) {
    // A null wrapper becomes a zero handle, so natives such as the copy constructor and swap
    // receive a null pointer instead of a managed NullReferenceException.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceHSVType() {
    // Runs only when Dispose was never called, because Dispose suppresses finalization.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The flag is cleared inside the lock before the delete, so a repeated Dispose skips the
      // native delete, and a non-owning wrapper never deletes at all.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceHSVType(swigCPtr);
      }
      // After this, later member calls pass a null pointer to the native side.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      // The shared ownership flag is already false for this object when base.Dispose runs.
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns.
  /// </summary>
  public ColorSpaceHSVType() : this(CxFModulePINVOKE.new_ColorSpaceHSVType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs natively into a new owned object; a pending exception from the copy is rethrown
  /// only after construction has run.
  /// </summary>
  public ColorSpaceHSVType(ColorSpaceHSVType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceHSVType__SWIG_1(ColorSpaceHSVType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is returned as an owning wrapper, or as null when the native call gives a zero
  /// pointer.
  /// </summary>
  public override ColorSpaceType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceHSVType_clone(swigCPtr);
    ColorSpaceHSVType ret = (cPtr == global::System.IntPtr.Zero) ? null : new ColorSpaceHSVType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceHSVType ar_rhs) {
    // Exchanges native contents with ar_rhs; both wrappers keep their own handles and ownership
    // flags.
    CxFModulePINVOKE.ColorSpaceHSVType_swap(swigCPtr, ColorSpaceHSVType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it reads and writes one value for the type, not per instance; the getter copies an
  /// ANSI string and does not free the native pointer.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceHSVType_id_set(value);
    } 
    get {
      System.IntPtr ret_ptr = CxFModulePINVOKE.ColorSpaceHSVType_id_get();
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ret_ptr);
      return ret;
    } 
  }

  /// <summary>
  /// Per-instance id, read as ANSI and left unfreed, unlike get_Name, which frees its BSTR.
  /// </summary>
  public override string getid() {
    System.IntPtr ret_ptr = CxFModulePINVOKE.ColorSpaceHSVType_getid(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ret_ptr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceHSVType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    System.IntPtr ret_ptr = CxFModulePINVOKE.ColorSpaceHSVType_get_Name(swigCPtr);
    // The name arrives as a BSTR owned by this wrapper: it is copied into a managed string and
    // then freed, so callers only ever see a plain string.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret_ptr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret_ptr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSVType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceHSVType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceHSVType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    // The wrapper is created without ownership, so disposing it never deletes the native object it
    // points at.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceHSVType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    // Passes a's native pointer, or a zero handle when a is null, and wraps the returned pointer
    // without ownership.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceHSVType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Hue() {
    double ret = CxFModulePINVOKE.ColorSpaceHSVType_get_Hue(swigCPtr);
    return ret;
  }

  public elmx_error set_Hue(double a) {
    // Unlike set_Name, the numeric setters make no pending-exception check; failure shows only in
    // the returned elmx_error.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSVType_set_Hue(swigCPtr, a);
    return ret;
  }

  public double get_Saturation() {
    double ret = CxFModulePINVOKE.ColorSpaceHSVType_get_Saturation(swigCPtr);
    return ret;
  }

  public elmx_error set_Saturation(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSVType_set_Saturation(swigCPtr, a);
    return ret;
  }

  public double get_Value() {
    double ret = CxFModulePINVOKE.ColorSpaceHSVType_get_Value(swigCPtr);
    return ret;
  }

  public elmx_error set_Value(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSVType_set_Value(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceHSVType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset; the wrapper's handle and ownership stay unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorSpaceHSVType_reset(swigCPtr);
  }

}

}
