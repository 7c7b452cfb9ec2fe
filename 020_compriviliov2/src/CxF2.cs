/*
 * Wraps five native objects (two colour-space types, a colorant, a colour-and-finish record and an
 * axis) so .NET code can build and read them. Each wrapper keeps a HandleRef to its native object,
 * and every getter, setter and list call forwards that handle through CxFModulePINVOKE. An
 * ownership flag decides whether Dispose or the finalizer deletes the native object. Owning
 * wrappers come from the public constructors and from clone. Child objects returned by getters and
 * assign calls are non-owning views. After calls that can fail natively, a pending exception is
 * rethrown as a .NET exception.
 */
namespace com.privilio.v2 {
/// <summary>
/// The native object is reached through two handles: this class keeps its own pointer, and the base
/// ColorSpaceType keeps the upcast pointer passed to its constructor.
/// </summary>
public class ColorSpaceSRGBType : ColorSpaceType {
  /// <summary>
  /// Handle to the native sRGB object. Every call in this class passes it. Dispose sets it to a
  /// zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast natively before it reaches the base constructor, so base-class calls use
  /// a pointer of the base type while this class keeps the original one.
  /// </summary>
  internal ColorSpaceSRGBType(System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSRGBTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so passing null hands the native
  /// side a null pointer.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceSRGBType obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an owning wrapper that is never disposed still
  /// frees its native object when collected.
  /// </summary>
  ~ColorSpaceSRGBType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Native memory is freed only when this wrapper owns it. Wrappers made with cMemoryOwn false
      // (child getters) only drop the handle, so disposing them never deletes
      // memory held by a parent.
      if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        // The shared ownership flag is cleared before the delete. When base.Dispose runs later, it
        // sees the flag false and does not delete the same object again through the upcast
        // pointer. A second Dispose call also finds the flag false and deletes nothing.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSRGBType(swigCPtr);
      }
      // Any later call passes a zero handle instead of a pointer to freed memory.
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      // Dispose has already released the native object, so the finalizer must not run it again.
      System.GC.SuppressFinalize(this);
      // Runs last, after the ownership flag is cleared, so the base only resets its own handle.
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns and frees on Dispose.
  /// </summary>
  public ColorSpaceSRGBType() : this(CxFModulePINVOKE.new_ColorSpaceSRGBType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs natively into a new owned object. A null ar_rhs becomes a zero handle, and any
  /// error the native call records is thrown here.
  /// </summary>
  public ColorSpaceSRGBType(ColorSpaceSRGBType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSRGBType__SWIG_1(ColorSpaceSRGBType.getCPtr(ar_rhs)), true) {
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base clone, so a caller holding only a ColorSpaceType still gets a
  /// ColorSpaceSRGBType copy.
  /// </summary>
  public override ColorSpaceType clone() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSRGBType_clone(swigCPtr);
    // The clone comes back with cMemoryOwn true, so disposing it frees the native copy. A
    // zero pointer from the native side becomes null here instead of a wrapper around nothing.
    ColorSpaceSRGBType ret = (cPtr == System.IntPtr.Zero) ? null : new ColorSpaceSRGBType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSRGBType ar_rhs) {
    // Exchanges the contents of the two native objects. The wrappers keep their own handles and
    // ownership flags.
    CxFModulePINVOKE.ColorSpaceSRGBType_swap(swigCPtr, ColorSpaceSRGBType.getCPtr(ar_rhs));
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so the value belongs to the class as a whole, not to one instance. Both accessors go
  /// straight to native storage.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceSRGBType_id_set(value);
    } 
    get {
      System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSRGBType_id_get();
      // The string is read as ANSI and the pointer is not freed, so the native side keeps
      // ownership of that memory.
      return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// Instance version of the identifier, dispatched through this object's pointer so it can be
  /// answered from the base type.
  /// </summary>
  public override string getid() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSRGBType_getid(swigCPtr);
    return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
  }

  /// <summary>
  /// Asks the native side whether a_id matches this object's identifier.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSRGBType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSRGBType_get_Name(swigCPtr);
    // The native getter returns a BSTR that the caller must release. It is copied into a managed
    // string first and freed afterwards, because freeing it first would leave nothing valid to
    // read.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// String setters check for a pending native exception after the call. Failures can therefore
  /// arrive as a thrown exception as well as through the returned elmx_error.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSRGBType_set_Name(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional: isset_Name reports whether it holds a value, and unset_Name clears it again.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceSRGBType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceSRGBType_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning view of the child held by this object. Disposing the view frees nothing.
  /// </summary>
  public ColorSpaceSpecificationSpectrumTristimulus get_ColorSpaceSpecificationSpectrumTristimulus() {
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceSRGBType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Copies a into this object's child natively and returns a non-owning view of the result. A null
  /// a is passed as a zero handle, and a native error is thrown as an exception.
  /// </summary>
  public ColorSpaceSpecificationSpectrumTristimulus assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus a) {
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceSRGBType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(a)), false);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The numeric getters return the stored double directly. Unlike the string setters, the numeric
  /// setters only return elmx_error and never check for a pending exception.
  /// </summary>
  public double get_Red() {
    double ret = CxFModulePINVOKE.ColorSpaceSRGBType_get_Red(swigCPtr);
    return ret;
  }

  public elmx_error set_Red(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSRGBType_set_Red(swigCPtr, a);
    return ret;
  }

  public double get_Green() {
    double ret = CxFModulePINVOKE.ColorSpaceSRGBType_get_Green(swigCPtr);
    return ret;
  }

  public elmx_error set_Green(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSRGBType_set_Green(swigCPtr, a);
    return ret;
  }

  public double get_Blue() {
    double ret = CxFModulePINVOKE.ColorSpaceSRGBType_get_Blue(swigCPtr);
    return ret;
  }

  public elmx_error set_Blue(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSRGBType_set_Blue(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Alpha is the only colour channel here with an isset/unset pair. Red, Green and Blue have only
  /// get and set.
  /// </summary>
  public double get_Alpha() {
    double ret = CxFModulePINVOKE.ColorSpaceSRGBType_get_Alpha(swigCPtr);
    return ret;
  }

  public elmx_error set_Alpha(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSRGBType_set_Alpha(swigCPtr, a);
    return ret;
  }

  public bool isset_Alpha() {
    bool ret = CxFModulePINVOKE.ColorSpaceSRGBType_isset_Alpha(swigCPtr);
    return ret;
  }

  public void unset_Alpha() {
    CxFModulePINVOKE.ColorSpaceSRGBType_unset_Alpha(swigCPtr);
  }

  /// <summary>
  /// Returns the colour depth as text, using the same BSTR copy-then-free order as get_Name.
  /// </summary>
  public string get_ColorDepth() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSRGBType_get_ColorDepth(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorDepth(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSRGBType_set_ColorDepth(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts the native integer straight to Eenum_ColorDepth, so a value outside the declared members
  /// comes back as an unnamed enum value.
  /// </summary>
  public ColorSpaceSRGBType.Eenum_ColorDepth getenum_ColorDepth() {
    ColorSpaceSRGBType.Eenum_ColorDepth ret = (ColorSpaceSRGBType.Eenum_ColorDepth)CxFModulePINVOKE.ColorSpaceSRGBType_getenum_ColorDepth(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the enum's ordinal as an int. The bool result is the native answer to whether the value
  /// was accepted.
  /// </summary>
  public bool setenum_ColorDepth(ColorSpaceSRGBType.Eenum_ColorDepth a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSRGBType_setenum_ColorDepth(swigCPtr, (int)a_set);
    return ret;
  }

  /// <summary>
  /// Returns the native check's result unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSRGBType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset of this object's fields.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorSpaceSRGBType_reset(swigCPtr);
  }

  /// <summary>
  /// Members take the implicit ordinals 0 to 4, with unknown as 0. The casts in getenum and setenum
  /// depend on this order, so reordering or inserting members changes which native value each one
  /// means.
  /// </summary>
  public enum Eenum_ColorDepth {
    EColorDepth_unknown,
    EColorDepth__ColorDepth_Infinite,
    EColorDepth__ColorDepth_8,
    EColorDepth__ColorDepth_16,
    EColorDepth__ColorDepth_32
  }

}
}
namespace com.privilio.v2 {
/// <summary>
/// Follows the same handle, ownership and dispose pattern as ColorSpaceSRGBType, but stores X, Y
/// and Z values instead of RGB channels.
/// </summary>
public class ColorSpaceEmissiveCIEXYZType : ColorSpaceType {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ColorSpaceEmissiveCIEXYZType(System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceEmissiveCIEXYZType obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveCIEXYZType() {
    Dispose();
  }

  /// <summary>
  /// Same ordering as the sRGB Dispose: the ownership flag is cleared before the delete, so the
  /// base skips a second delete through its upcast pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveCIEXYZType(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveCIEXYZType() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIEXYZType__SWIG_0(), true) {
  }

  /// <summary>
  /// An owning copy of ar_rhs. A null ar_rhs becomes a zero handle, and any native error is thrown
  /// after the object is created.
  /// </summary>
  public ColorSpaceEmissiveCIEXYZType(ColorSpaceEmissiveCIEXYZType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIEXYZType__SWIG_1(ColorSpaceEmissiveCIEXYZType.getCPtr(ar_rhs)), true) {
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_clone(swigCPtr);
    // Returns an owning wrapper, or null when the native clone gives a zero pointer.
    ColorSpaceEmissiveCIEXYZType ret = (cPtr == System.IntPtr.Zero) ? null : new ColorSpaceEmissiveCIEXYZType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceEmissiveCIEXYZType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_swap(swigCPtr, ColorSpaceEmissiveCIEXYZType.getCPtr(ar_rhs));
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_id_set(value);
    } 
    get {
      System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_id_get();
      return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// Reads an ANSI string the native side still owns, so nothing is freed here.
  /// </summary>
  public override string getid() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_getid(swigCPtr);
    return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The BSTR from the native getter is copied before it is freed.
  /// </summary>
  public string get_Name() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_get_Name(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_set_Name(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Non-owning view of the emissive specification child. Its native memory is not released when
  /// the view is disposed.
  /// </summary>
  public ColorSpaceSpecificationEmissiveTristimulus get_ColorSpaceSpecificationEmissiveTristimulus() {
    ColorSpaceSpecificationEmissiveTristimulus ret = new ColorSpaceSpecificationEmissiveTristimulus(CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_get_ColorSpaceSpecificationEmissiveTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Native copy of a into the child slot. The returned view does not own the child.
  /// </summary>
  public ColorSpaceSpecificationEmissiveTristimulus assign_ColorSpaceSpecificationEmissiveTristimulus(ColorSpaceSpecificationEmissiveTristimulus a) {
    ColorSpaceSpecificationEmissiveTristimulus ret = new ColorSpaceSpecificationEmissiveTristimulus(CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_assign_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr, ColorSpaceSpecificationEmissiveTristimulus.getCPtr(a)), false);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// X, Y and Z have no isset/unset pair, and their setters only return an elmx_error code.
  /// </summary>
  public double get_X() {
    double ret = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_get_X(swigCPtr);
    return ret;
  }

  public elmx_error set_X(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_set_X(swigCPtr, a);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_set_Y(swigCPtr, a);
    return ret;
  }

  public double get_Z() {
    double ret = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_get_Z(swigCPtr);
    return ret;
  }

  public elmx_error set_Z(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_set_Z(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Returns the native check's result unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZType_reset(swigCPtr);
  }

}
}
namespace com.privilio.v2 {
/// <summary>
/// A root wrapper with no base class, so it declares its own ownership flag and Dispose has no base
/// call.
/// </summary>
public class Colorant : System.IDisposable {
  /// <summary>
  /// Handle to the native Colorant. Dispose resets it to zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can share it. Only a true value lets Dispose delete the native object,
  /// and Dispose clears it before deleting so the object is never deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal Colorant(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Colorant obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reaches the same Dispose, so an owned native object is still freed if Dispose is
  /// never called.
  /// </summary>
  ~Colorant() {
    Dispose();
  }

  /// <summary>
  /// Virtual, so a subclass override can free its own handle and then call this one.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Colorant(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  public Colorant() : this(CxFModulePINVOKE.new_Colorant__SWIG_0(), true) {
  }

  /// <summary>
  /// Owning native copy of ar_rhs. A native error, such as one raised for a null source, is thrown
  /// here.
  /// </summary>
  public Colorant(Colorant ar_rhs) : this(CxFModulePINVOKE.new_Colorant__SWIG_1(Colorant.getCPtr(ar_rhs)), true) {
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Colorant ar_rhs) {
    // Exchanges native contents. Each wrapper keeps its own handle and ownership flag.
    CxFModulePINVOKE.Colorant_swap(swigCPtr, Colorant.getCPtr(ar_rhs));
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning view of the element at a_index. The index is unsigned, so negative
  /// positions cannot be expressed.
  /// </summary>
  public CustomAttributes get_CustomAttributes(uint a_index) {
    CustomAttributes ret = new CustomAttributes(CxFModulePINVOKE.Colorant_get_CustomAttributes__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Adds an element natively and returns only a status code. Use back_CustomAttributes to reach
  /// the element itself.
  /// </summary>
  public elmx_error append_CustomAttributes() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_append_CustomAttributes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the last element in the list.
  /// </summary>
  public CustomAttributes back_CustomAttributes() {
    CustomAttributes ret = new CustomAttributes(CxFModulePINVOKE.Colorant_back_CustomAttributes(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts at a_index. Success or failure is reported only through the returned code.
  /// </summary>
  public elmx_error insert_CustomAttributes(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_insert_CustomAttributes(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Removal and clearing return no status and check no pending exception, so a failure cannot be
  /// seen from here.
  /// </summary>
  public void delete_CustomAttributes(uint a_index) {
    CxFModulePINVOKE.Colorant_delete_CustomAttributes(swigCPtr, a_index);
  }

  public void clear_CustomAttributes() {
    CxFModulePINVOKE.Colorant_clear_CustomAttributes(swigCPtr);
  }

  /// <summary>
  /// Copies a over the element at a_index and returns a non-owning view of it. Native errors are
  /// thrown after the call.
  /// </summary>
  public CustomAttributes assign_CustomAttributes(uint a_index, CustomAttributes a) {
    CustomAttributes ret = new CustomAttributes(CxFModulePINVOKE.Colorant_assign_CustomAttributes(swigCPtr, a_index, CustomAttributes.getCPtr(a)), false);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Element count as uint. Valid indices for the indexed calls run from 0 to size minus one.
  /// </summary>
  public uint size_CustomAttributes() {
    uint ret = CxFModulePINVOKE.Colorant_size_CustomAttributes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Copies the native BSTR into a managed string, then frees it.
  /// </summary>
  public string get_Name() {
    System.IntPtr cPtr = CxFModulePINVOKE.Colorant_get_Name(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_Name(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Manufacturer, PartNumber and Density are optional fields, each with an isset/unset pair. Name
  /// has no such pair here.
  /// </summary>
  public string get_Manufacturer() {
    System.IntPtr cPtr = CxFModulePINVOKE.Colorant_get_Manufacturer(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Manufacturer(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_Manufacturer(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Manufacturer() {
    bool ret = CxFModulePINVOKE.Colorant_isset_Manufacturer(swigCPtr);
    return ret;
  }

  public void unset_Manufacturer() {
    CxFModulePINVOKE.Colorant_unset_Manufacturer(swigCPtr);
  }

  public string get_PartNumber() {
    System.IntPtr cPtr = CxFModulePINVOKE.Colorant_get_PartNumber(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// Like the other string setters, this checks for a pending native exception after the call.
  /// </summary>
  public elmx_error set_PartNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_PartNumber(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PartNumber() {
    bool ret = CxFModulePINVOKE.Colorant_isset_PartNumber(swigCPtr);
    return ret;
  }

  public void unset_PartNumber() {
    CxFModulePINVOKE.Colorant_unset_PartNumber(swigCPtr);
  }

  /// <summary>
  /// Returns the stored double. Call isset_Density to tell whether a value is actually set.
  /// </summary>
  public double get_Density() {
    double ret = CxFModulePINVOKE.Colorant_get_Density(swigCPtr);
    return ret;
  }

  public elmx_error set_Density(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_Density(swigCPtr, a);
    return ret;
  }

  public bool isset_Density() {
    bool ret = CxFModulePINVOKE.Colorant_isset_Density(swigCPtr);
    return ret;
  }

  public void unset_Density() {
    CxFModulePINVOKE.Colorant_unset_Density(swigCPtr);
  }

  /// <summary>
  /// Returns the native check's result unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Colorant_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Colorant_reset(swigCPtr);
  }

}
}
namespace com.privilio.v2 {
/// <summary>
/// A root wrapper with its own ownership flag. It pairs a finish value with a spectral colour space
/// child.
/// </summary>
public class ColorAndFinish : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorAndFinish(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ColorAndFinish obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorAndFinish() {
    Dispose();
  }

  /// <summary>
  /// Clears the ownership flag before deleting, so repeated Dispose calls or the finalizer after
  /// Dispose delete nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorAndFinish(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  public ColorAndFinish() : this(CxFModulePINVOKE.new_ColorAndFinish__SWIG_0(), true) {
  }

  public ColorAndFinish(ColorAndFinish ar_rhs) : this(CxFModulePINVOKE.new_ColorAndFinish__SWIG_1(ColorAndFinish.getCPtr(ar_rhs)), true) {
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorAndFinish ar_rhs) {
    CxFModulePINVOKE.ColorAndFinish_swap(swigCPtr, ColorAndFinish.getCPtr(ar_rhs));
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Text form of the finish. The BSTR is copied before it is freed.
  /// </summary>
  public string get_Finish() {
    System.IntPtr cPtr = CxFModulePINVOKE.ColorAndFinish_get_Finish(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Finish(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAndFinish_set_Finish(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum form of the finish, cast straight from the native integer.
  /// </summary>
  public ColorAndFinish.Eenum_Finish getenum_Finish() {
    ColorAndFinish.Eenum_Finish ret = (ColorAndFinish.Eenum_Finish)CxFModulePINVOKE.ColorAndFinish_getenum_Finish(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the ordinal of a_set. The result is the native bool returned by the setter.
  /// </summary>
  public bool setenum_Finish(ColorAndFinish.Eenum_Finish a_set) {
    bool ret = CxFModulePINVOKE.ColorAndFinish_setenum_Finish(swigCPtr, (int)a_set);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the spectral child. It stays owned by this object's native side.
  /// </summary>
  public ColorSpaceSpectralType get_ColorSpaceSpectral() {
    ColorSpaceSpectralType ret = new ColorSpaceSpectralType(CxFModulePINVOKE.ColorAndFinish_get_ColorSpaceSpectral__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Native copy of a into the spectral child. A null a is passed as a zero handle, and errors are
  /// rethrown here.
  /// </summary>
  public ColorSpaceSpectralType assign_ColorSpaceSpectral(ColorSpaceSpectralType a) {
    ColorSpaceSpectralType ret = new ColorSpaceSpectralType(CxFModulePINVOKE.ColorAndFinish_assign_ColorSpaceSpectral(swigCPtr, ColorSpaceSpectralType.getCPtr(a)), false);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorAndFinish_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorAndFinish_reset(swigCPtr);
  }

  /// <summary>
  /// Implicit ordinals 0 to 3, with unknown as 0. Changing their order changes the values sent to
  /// and read from the native side.
  /// </summary>
  public enum Eenum_Finish {
    EFinish_unknown,
    EFinish__Finish_Coated,
    EFinish__Finish_Uncoated,
    EFinish__Finish_Matte
  }

}
}
namespace com.privilio.v2 {
/// <summary>
/// A root wrapper with its own ownership flag, holding an axis name and a value-choice child.
/// </summary>
public class AxisType : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AxisType(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(AxisType obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~AxisType() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when the flag is set, and clears the flag first so the object
  /// is never freed twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_AxisType(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  public AxisType() : this(CxFModulePINVOKE.new_AxisType__SWIG_0(), true) {
  }

  public AxisType(AxisType ar_rhs) : this(CxFModulePINVOKE.new_AxisType__SWIG_1(AxisType.getCPtr(ar_rhs)), true) {
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(AxisType ar_rhs) {
    CxFModulePINVOKE.AxisType_swap(swigCPtr, AxisType.getCPtr(ar_rhs));
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned BSTR is copied and then freed, in that order.
  /// </summary>
  public string get_AxisName() {
    System.IntPtr cPtr = CxFModulePINVOKE.AxisType_get_AxisName(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_AxisName(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.AxisType_set_AxisName(swigCPtr, a);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning view of the value-choice child. Disposing it leaves the native child in place.
  /// </summary>
  public AxisValueChoice get_AxisValueChoice() {
    AxisValueChoice ret = new AxisValueChoice(CxFModulePINVOKE.AxisType_get_AxisValueChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Copies a into the child natively. The returned view does not own it, and native errors are
  /// thrown as exceptions.
  /// </summary>
  public AxisValueChoice assign_AxisValueChoice(AxisValueChoice a) {
    AxisValueChoice ret = new AxisValueChoice(CxFModulePINVOKE.AxisType_assign_AxisValueChoice(swigCPtr, AxisValueChoice.getCPtr(a)), false);
  if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.AxisType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.AxisType_reset(swigCPtr);
  }

}
}
