/*
 * Managed wrapper over a native colorant record with a list of custom attributes, name,
 * manufacturer and part number strings, and a density record. It is the root of its ownership
 * chain: it declares the ownership flag, deletes the native object in Dispose when that flag is
 * set, and calls no base Dispose. List members are addressed by unsigned index. List mutators
 * return elmx_error codes or nothing, while element getters return non-owning wrappers.
 */
namespace com.privilio.v2;

public class ColorantElementType_Colorant : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True for wrappers built by the public constructors, which must delete the native object in
  /// Dispose. Internal callers choose the value for each pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal ColorantElementType_Colorant(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, keeping the wrapper alive for the duration of
    // each native call.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorantElementType_Colorant obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers never disposed explicitly. It runs only when Dispose was not
  /// called earlier, because Dispose suppresses finalization.
  /// </summary>
  ~ColorantElementType_Colorant() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before deleting so no later call deletes again, and zeroing the handle
      // afterwards makes further calls skip the delete.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorantElementType_Colorant(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public ColorantElementType_Colorant() : this(CxFModulePINVOKE.new_ColorantElementType_Colorant__SWIG_0(), true) {
  }

  public ColorantElementType_Colorant( ColorantElementType_Colorant ar_rhs )
    : this( CxFModulePINVOKE.new_ColorantElementType_Colorant__SWIG_1( ColorantElementType_Colorant.getCPtr( ar_rhs ) ), true ) {
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorantElementType_Colorant ar_rhs) {
    CxFModulePINVOKE.ColorantElementType_Colorant_swap(swigCPtr, ColorantElementType_Colorant.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is unsigned, so negative positions cannot be passed, and the element wrapper does
  /// not own its native record.
  /// </summary>
  public CustomAttributeType get_CustomAttribute(uint a_index) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorantElementType_Colorant_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Only a status code comes back; no wrapper for the new element is returned.
  /// </summary>
  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElementType_Colorant_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorantElementType_Colorant_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElementType_Colorant_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Returns nothing, so removal gives no status; size_CustomAttribute can confirm the count
  /// afterwards.
  /// </summary>
  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.ColorantElementType_Colorant_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.ColorantElementType_Colorant_clear_CustomAttribute(swigCPtr);
  }

  /// <summary>
  /// Passes the argument's pointer with the index and wraps the result without ownership. A pending
  /// native exception is rethrown.
  /// </summary>
  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorantElementType_Colorant_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.ColorantElementType_Colorant_size_CustomAttribute(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each string getter copies the returned BSTR into a managed string and frees it immediately.
  /// </summary>
  public string get_Name() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ColorantElementType_Colorant_get_Name(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  /// <summary>
  /// String setters return a status code and also rethrow any exception the native call left
  /// pending.
  /// </summary>
  public elmx_error set_Name(string ap_data) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElementType_Colorant_set_Name(swigCPtr, ap_data);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Manufacturer() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ColorantElementType_Colorant_get_Manufacturer(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_Manufacturer(string ap_data) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElementType_Colorant_set_Manufacturer(swigCPtr, ap_data);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_PartNumber() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ColorantElementType_Colorant_get_PartNumber(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_PartNumber(string ap_data) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElementType_Colorant_set_PartNumber(swigCPtr, ap_data);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper: disposing it never frees the density record.
  /// </summary>
  public Density get_Density() {
    Density ret = new Density(CxFModulePINVOKE.ColorantElementType_Colorant_get_Density__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Density assign_Density(Density a) {
    Density ret = new Density(CxFModulePINVOKE.ColorantElementType_Colorant_assign_Density(swigCPtr, Density.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorantElementType_Colorant_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset. No managed state changes, and the handle and ownership flag stay
  /// as they are.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorantElementType_Colorant_reset(swigCPtr);
  }

}
