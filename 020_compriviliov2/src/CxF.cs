namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// native class for "CxF"
/// </summary>
public class CxF : IDisposable {
  /// <summary>
  /// Handle to the native document; zeroed by Dispose, after which no member may be called.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CxF(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr    = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CxF obj) {
    return ( obj == null ) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// dtor, explicit
  /// </summary>
  ~CxF() {
    Dispose();
  }

  /// <summary>
  /// dispose, explicit
  /// </summary>
  public virtual void Dispose() {
    // Clearing the owner flag before deletion keeps repeated Dispose calls from freeing the native
    // document twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_CxF(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// loads a CxF XML document from a file
  /// </summary>
  public elmx_error loadFile(string filespec) {
    // File and I/O problems come back as an elmx_error value, while failures raised while passing
    // the string arrive as a rethrown pending exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_loadFile(swigCPtr, filespec);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// loads a CxF XML document from a string
  /// </summary>
  public elmx_error loadString(string xmlDocument) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_loadString(swigCPtr, xmlDocument);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// serializes the document as XML into a string
  /// </summary>
  public XMLDocumentResult writeString() {
    // The result wrapper owns its native buffer (true), so disposing it releases the serialized
    // text.
    XMLDocumentResult ret = new XMLDocumentResult(CxFModulePINVOKE.CxF_writeString(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// serializes the document as XML into a file
  /// </summary>
  public elmx_error writeFile(string filespec) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_writeFile(swigCPtr, filespec);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ctor, explicit
  /// </summary>
  public CxF() : this(CxFModulePINVOKE.new_CxF__SWIG_0(), true) {
  }

  /// <summary>
  /// copy ctor, explicit
  /// </summary>
  public CxF(CxF ar_rhs) : this(CxFModulePINVOKE.new_CxF__SWIG_1(getCPtr(ar_rhs)), true) {
    // A null source becomes a null native pointer; the native side may report that as a pending
    // exception, which is thrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// swaps contents with another instance
  /// </summary>
  public void swap(CxF ar_rhs) {
    CxFModulePINVOKE.CxF_swap(swigCPtr, getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getter: Preamble
  /// </summary>
  public Preamble get_Preamble() {
    // The returned Preamble does not own its memory (false); it points into this document and must
    // not be used after the document is disposed or reset.
    Preamble ret = new Preamble(CxFModulePINVOKE.CxF_get_Preamble__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// setter: Preamble
  /// </summary>
  public Preamble assign_Preamble(Preamble a) {
    // Copies into the document's preamble and returns a non-owning view of the stored copy, not
    // the argument.
    Preamble ret = new Preamble(CxFModulePINVOKE.CxF_assign_Preamble(swigCPtr, Preamble.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getter: Color
  /// </summary>
  public ColorType get_Color(uint a_index) {
    // Returns a non-owning view of element a_index; the index is passed to native code unchecked,
    // so keep it below size_Color().
    ColorType ret = new ColorType(CxFModulePINVOKE.CxF_get_Color__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: add instance to occurrence
  /// </summary>
  public elmx_error append_Color() {
    // Appends an empty element and returns a status only; fetch the new element with back_Color().
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_append_Color(swigCPtr);
    return ret;
  }

  /// <summary>
  /// core occurs op: last instance in occurrence
  /// </summary>
  public ColorType back_Color() {
    // Calling this on an empty collection passes the request to native code with no managed check,
    // so test size_Color() first.
    ColorType ret = new ColorType(CxFModulePINVOKE.CxF_back_Color(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: create and insert in occurrence
  /// </summary>
  public elmx_error insert_Color(uint a_index) {
    // Positions of elements at or after a_index shift up by one, so earlier views of them may no
    // longer point to the same entry.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_insert_Color(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// core occurs op: erase instance from occurrence
  /// </summary>
  public void delete_Color(uint a_index) {
    // Erasing shifts later elements down by one; views taken of removed or shifted entries should
    // not be reused.
    CxFModulePINVOKE.CxF_delete_Color(swigCPtr, a_index);
  }

  /// <summary>
  /// core occurs op: drop entire collection
  /// </summary>
  public void clear_Color() {
    CxFModulePINVOKE.CxF_clear_Color(swigCPtr);
  }

  /// <summary>
  /// setter: Color
  /// </summary>
  public ColorType assign_Color(uint a_index, ColorType a) {
    // Copies a into slot a_index and returns a non-owning view of that slot.
    ColorType ret = new ColorType(CxFModulePINVOKE.CxF_assign_Color(swigCPtr, a_index, ColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// occurs op: how many array elements are there? (0 is
  /// okay)
  /// </summary>
  public uint size_Color() {
    uint ret = CxFModulePINVOKE.CxF_size_Color(swigCPtr);
    return ret;
  }

  /// <summary>
  /// getter: Palette
  /// </summary>
  public PaletteType get_Palette(uint a_index) {
    PaletteType ret = new PaletteType(CxFModulePINVOKE.CxF_get_Palette__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: add instance to occurrence
  /// </summary>
  public elmx_error append_Palette() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_append_Palette(swigCPtr);
    return ret;
  }

  /// <summary>
  /// core occurs op: last instance in occurrence
  /// </summary>
  public PaletteType back_Palette() {
    PaletteType ret = new PaletteType(CxFModulePINVOKE.CxF_back_Palette(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: create and insert in occurrence
  /// </summary>
  public elmx_error insert_Palette(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_insert_Palette(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// core occurs op: erase instance from occurrence
  /// </summary>
  public void delete_Palette(uint a_index) {
    CxFModulePINVOKE.CxF_delete_Palette(swigCPtr, a_index);
  }

  /// <summary>
  /// core occurs op: drop entire collection
  /// </summary>
  public void clear_Palette() {
    CxFModulePINVOKE.CxF_clear_Palette(swigCPtr);
  }

  /// <summary>
  /// setter: Palette
  /// </summary>
  public PaletteType assign_Palette(uint a_index, PaletteType a) {
    PaletteType ret = new PaletteType(CxFModulePINVOKE.CxF_assign_Palette(swigCPtr, a_index, PaletteType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// occurs op: how many array elements are there? (0 is
  /// okay)
  /// </summary>
  public uint size_Palette() {
    uint ret = CxFModulePINVOKE.CxF_size_Palette(swigCPtr);
    return ret;
  }

  /// <summary>
  /// getter: ColorQualityControl
  /// </summary>
  public ColorQualityControlType get_ColorQualityControl(uint a_index) {
    // Same rules as the Color collection: non-owning view, index below size_ColorQualityControl().
    ColorQualityControlType ret = new ColorQualityControlType(CxFModulePINVOKE.CxF_get_ColorQualityControl__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: add instance to occurrence
  /// </summary>
  public elmx_error append_ColorQualityControl() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_append_ColorQualityControl(swigCPtr);
    return ret;
  }

  /// <summary>
  /// core occurs op: last instance in occurrence
  /// </summary>
  public ColorQualityControlType back_ColorQualityControl() {
    ColorQualityControlType ret = new ColorQualityControlType(CxFModulePINVOKE.CxF_back_ColorQualityControl(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: create and insert in occurrence
  /// </summary>
  public elmx_error insert_ColorQualityControl(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_insert_ColorQualityControl(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// core occurs op: erase instance from occurrence
  /// </summary>
  public void delete_ColorQualityControl(uint a_index) {
    CxFModulePINVOKE.CxF_delete_ColorQualityControl(swigCPtr, a_index);
  }

  /// <summary>
  /// core occurs op: drop entire collection
  /// </summary>
  public void clear_ColorQualityControl() {
    CxFModulePINVOKE.CxF_clear_ColorQualityControl(swigCPtr);
  }

  /// <summary>
  /// setter: ColorQualityControl
  /// </summary>
  public ColorQualityControlType assign_ColorQualityControl(uint a_index, ColorQualityControlType a) {
    ColorQualityControlType ret = new ColorQualityControlType(CxFModulePINVOKE.CxF_assign_ColorQualityControl(swigCPtr, a_index, ColorQualityControlType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// occurs op: how many array elements are there? (0 is
  /// okay)
  /// </summary>
  public uint size_ColorQualityControl() {
    uint ret = CxFModulePINVOKE.CxF_size_ColorQualityControl(swigCPtr);
    return ret;
  }

  /// <summary>
  /// checks occurrence counts against their minimum and maximum
  /// </summary>
  public bool is_occurs_ok() {
    // Mutators do not enforce the allowed counts, so check this before writing a document that
    // must be valid.
    bool ret = CxFModulePINVOKE.CxF_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// serializer
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// deserializer
  /// </summary>
  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// deserializer
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // a_memory_size is passed with the text; keep it consistent with ap_memory's length.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// reset method
  /// </summary>
  public void reset() {
    // Views from earlier getters point into content that reset replaces; do not use them
    // afterwards.
    CxFModulePINVOKE.CxF_reset(swigCPtr);
  }

}

}
