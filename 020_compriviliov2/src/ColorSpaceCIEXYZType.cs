/*
 * Managed wrapper over a native color space record holding a name, a tristimulus specification and
 * X, Y and Z values, each read and written through calls into the native module. Getters for
 * nested records hand back non-owning wrappers, while clone and the copy constructor produce
 * owning ones. Setters return elmx_error status codes, and the string and record setters also
 * rethrow any exception the native side left pending.
 */
namespace com.privilio.v2;

public class ColorSpaceCIEXYZType : ColorSpaceType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives a pointer upcast to its own type, while this level keeps the raw pointer for
  /// its own native calls.
  /// </summary>
  internal ColorSpaceCIEXYZType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceCIEXYZTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceCIEXYZType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceCIEXYZType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only an owning wrapper deletes native memory; wrappers built with ownership false, such as
      // those returned by getters, leave it alone.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        // Clearing the shared flag first keeps the base Dispose from deleting the object again.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceCIEXYZType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceCIEXYZType() : this(CxFModulePINVOKE.new_ColorSpaceCIEXYZType__SWIG_0(), true) {
  }

  public ColorSpaceCIEXYZType( ColorSpaceCIEXYZType ar_rhs )
    : this( CxFModulePINVOKE.new_ColorSpaceCIEXYZType__SWIG_1( ColorSpaceCIEXYZType.getCPtr( ar_rhs ) ), true ) {
    // Errors raised during the native copy are stored as a pending exception and rethrown here,
    // after the new wrapper already exists.
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCIEXYZType_clone(swigCPtr);
    // The wrapper is created with ownership, so disposing it frees the clone, and a zero
    // pointer yields null.
    ColorSpaceCIEXYZType ret = (cPtr == global::System.IntPtr.Zero) ? null : new ColorSpaceCIEXYZType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null argument is passed as a zero handle, and any error the native swap records is rethrown
  /// as an exception.
  /// </summary>
  public void swap(ColorSpaceCIEXYZType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceCIEXYZType_swap(swigCPtr, ColorSpaceCIEXYZType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so the value belongs to the type and not to any instance. The getter copies an ANSI
  /// string from the native pointer and does not free it.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceCIEXYZType_id_set(value);
    } 
    get {
      global::System.IntPtr ptr = CxFModulePINVOKE.ColorSpaceCIEXYZType_id_get();
      return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr); 
    } 
  }

  /// <summary>
  /// Overrides the base member, so a call through a ColorSpaceType reference lands here.
  /// </summary>
  public override string getid() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ColorSpaceCIEXYZType_getid(swigCPtr);
    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceCIEXYZType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The returned BSTR is copied into a managed string and then freed here, so the caller gets a
  /// plain string and no native buffer stays behind.
  /// </summary>
  public string get_Name() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ColorSpaceCIEXYZType_get_Name(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_Name(string ap_data) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZType_set_Name(swigCPtr, ap_data);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name can be absent: isset_Name reports whether it holds a value, and unset_Name clears it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceCIEXYZType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceCIEXYZType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumTristimulus get_ColorSpaceSpecificationSpectrumTristimulus() {
    // The wrapper is built without ownership, so disposing it frees nothing; this wrapper does not
    // manage the record it points to.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceCIEXYZType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The argument's pointer is passed for the native assignment, and the result comes back as
  /// another non-owning wrapper.
  /// </summary>
  public ColorSpaceSpecificationSpectrumTristimulus assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus a) {
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceCIEXYZType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_X() {
    double ret = CxFModulePINVOKE.ColorSpaceCIEXYZType_get_X(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numeric setters return only the native status code and do not check for a pending
  /// exception.
  /// </summary>
  public elmx_error set_X(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZType_set_X(swigCPtr, a);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorSpaceCIEXYZType_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZType_set_Y(swigCPtr, a);
    return ret;
  }

  public double get_Z() {
    double ret = CxFModulePINVOKE.ColorSpaceCIEXYZType_get_Z(swigCPtr);
    return ret;
  }

  public elmx_error set_Z(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZType_set_Z(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceCIEXYZType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceCIEXYZType_reset(swigCPtr);
  }

}
