namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// native class for "ColorSpaceZENVIRAHexachromeType"
/// </summary>
public class ColorSpaceZENVIRAHexachromeType : ColorSpaceType {
  /// <summary>
  /// Derived-type handle; the base ColorSpaceType keeps a separate upcast handle to the same native
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Native upcast gives the base the correct pointer to its part of the object; reusing cPtr
  /// directly in the base could point at the wrong part.
  /// </summary>
  internal ColorSpaceZENVIRAHexachromeType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceZENVIRAHexachromeType obj) {
    return ( obj == null ) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// dtor, explicit
  /// </summary>
  ~ColorSpaceZENVIRAHexachromeType() {
    Dispose();
  }

  /// <summary>
  /// dispose, explicit
  /// </summary>
  public override void Dispose() {
    // Derived delete runs before base.Dispose, and the cleared owner flag stops the base from
    // deleting the object again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceZENVIRAHexachromeType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// ctor, explicit
  /// </summary>
  public ColorSpaceZENVIRAHexachromeType() : this(CxFModulePINVOKE.new_ColorSpaceZENVIRAHexachromeType__SWIG_0(), true) {
  }

  /// <summary>
  /// copy ctor, explicit
  /// </summary>
  public ColorSpaceZENVIRAHexachromeType(ColorSpaceZENVIRAHexachromeType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceZENVIRAHexachromeType__SWIG_1(getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// clone method: virtual
  /// </summary>
  public override ColorSpaceType clone() {
    // The clone is wrapped with ownership true, so disposing this wrapper frees the native
    // copy; a null native result yields null.
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_clone(swigCPtr);
    ColorSpaceZENVIRAHexachromeType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceZENVIRAHexachromeType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// swaps contents with another instance
  /// </summary>
  public void swap(ColorSpaceZENVIRAHexachromeType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_swap(swigCPtr, getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and shared across all instances, since it reads and writes one native value rather than
  /// any object's field.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_id_get();
      // Read as ANSI and copied; the native string itself is not freed here.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// id method: virtual
  /// </summary>
  public override string getid() {
    // Unlike the static id, this goes through the object, so a call on the base type returns the
    // actual derived id.
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  /// <summary>
  /// has_id method: virtual
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// getter: Name
  /// </summary>
  public new string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Name(swigCPtr);
    // The native getter returns a BSTR that this wrapper must free after copying, or each call
    // would leak it.
    String s = Marshal.PtrToStringBSTR(ret); Marshal.FreeBSTR(ret); return s;
  }

  /// <summary>
  /// setter: Name
  /// </summary>
  public new elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An unset optional Name is distinct from an empty one; use this to tell the two apart.
  /// </summary>
  public new bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_isset_Name(swigCPtr);
    return ret;
  }

  public new void unset_Name() {
    CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_unset_Name(swigCPtr);
  }

  /// <summary>
  /// getter: ColorSpaceSpecificationSpectrumGeneric
  /// </summary>
  public new ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    // Non-owning view into this colour space; it lives only as long as the owning object.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// setter: ColorSpaceSpecificationSpectrumGeneric
  /// </summary>
  public new ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getter: Cyan
  /// </summary>
  public double get_Cyan() {
    // The six ink getters return plain doubles with no managed range check; setter limits, if any,
    // come back as elmx_error.
    double ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Cyan(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setter: Cyan
  /// </summary>
  public elmx_error set_Cyan(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Cyan(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// getter: Magenta
  /// </summary>
  public double get_Magenta() {
    double ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Magenta(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setter: Magenta
  /// </summary>
  public elmx_error set_Magenta(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Magenta(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// getter: Yellow
  /// </summary>
  public double get_Yellow() {
    double ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Yellow(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setter: Yellow
  /// </summary>
  public elmx_error set_Yellow(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Yellow(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// getter: Black
  /// </summary>
  public double get_Black() {
    double ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Black(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setter: Black
  /// </summary>
  public elmx_error set_Black(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Black(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// getter: Orange
  /// </summary>
  public double get_Orange() {
    double ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Orange(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setter: Orange
  /// </summary>
  public elmx_error set_Orange(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Orange(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// getter: Green
  /// </summary>
  public double get_Green() {
    double ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_Green(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setter: Green
  /// </summary>
  public elmx_error set_Green(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_set_Green(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// getter: SpotColor
  /// </summary>
  public new SpotColorType get_SpotColor(uint a_index) {
    // Non-owning view of spot colour a_index; keep the index below size_SpotColor().
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_get_SpotColor__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: add instance to occurrence
  /// </summary>
  public new elmx_error append_SpotColor() {
    // Appends an empty spot colour; retrieve it with back_SpotColor() to fill it in.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_append_SpotColor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// core occurs op: last instance in occurrence
  /// </summary>
  public new SpotColorType back_SpotColor() {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_back_SpotColor(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// core occurs op: create and insert in occurrence
  /// </summary>
  public new elmx_error insert_SpotColor(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_insert_SpotColor(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// core occurs op: erase instance from occurrence
  /// </summary>
  public new void delete_SpotColor(uint a_index) {
    // Later spot colours shift down one place, so earlier indexes and views past a_index change
    // meaning.
    CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_delete_SpotColor(swigCPtr, a_index);
  }

  /// <summary>
  /// core occurs op: drop entire collection
  /// </summary>
  public new void clear_SpotColor() {
    CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_clear_SpotColor(swigCPtr);
  }

  /// <summary>
  /// setter: SpotColor
  /// </summary>
  public new SpotColorType assign_SpotColor(uint a_index, SpotColorType a) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_assign_SpotColor(swigCPtr, a_index, SpotColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// occurs op: how many array elements are there? (0 is
  /// okay)
  /// </summary>
  public new uint size_SpotColor() {
    uint ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_size_SpotColor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// checks occurrence counts against their minimum and maximum
  /// </summary>
  public new bool is_occurs_ok() {
    // Hides rather than overrides the base check, so which version runs depends on the variable's
    // declared type.
    bool ret = CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// reset method
  /// </summary>
  public new void reset() {
    // Hidden with new, not overridden, so calling reset through a ColorSpaceType variable runs the
    // base version.
    CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeType_reset(swigCPtr);
  }

}

}
