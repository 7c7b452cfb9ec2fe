/*
 * Wraps one native color-space record in a managed class derived from ColorSpaceType. Each method
 * passes swigCPtr to a matching CxFModulePINVOKE entry point and converts the result. Native
 * strings are copied and freed, enum values are cast from int, and child records are wrapped
 * without ownership. The base class is built from an upcast of the same native pointer, so two
 * handles name one object. Dispose clears this class's handle before base.Dispose runs. Calls that
 * can record a native error check SWIGPendingException afterwards and rethrow it in managed code.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceZENVIRAType : ColorSpaceType {
  /// <summary>
  /// Handle to the native object as this derived type; the base class keeps its own upcast handle
  /// to the same object. HandleRef keeps this wrapper reachable while a native call that uses it is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Wrappers this class creates for
  /// child records pass false; new and cloned objects pass true.
  /// </summary>
  internal ColorSpaceZENVIRAType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceZENVIRATypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null pointer
  /// instead of raising a managed NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpaceZENVIRAType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer funnels into Dispose, so an owned native object is still deleted when the caller
  /// never disposes the wrapper.
  /// </summary>
  ~ColorSpaceZENVIRAType() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises explicit and finalizer calls. The inherited swigCMemOwn is cleared before
  /// the delete and the handle is zeroed, so a second call deletes nothing. base.Dispose runs last
  /// and sees the flag already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceZENVIRAType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceZENVIRAType() : this(CxFModulePINVOKE.new_ColorSpaceZENVIRAType__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy runs before this body. A pending native error is thrown only after the wrapper
  /// already owns the returned pointer.
  /// </summary>
  public ColorSpaceZENVIRAType(ColorSpaceZENVIRAType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceZENVIRAType__SWIG_1(ColorSpaceZENVIRAType.getCPtr(ar_rhs)), true) {if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership, so it is freed by Dispose; a zero pointer from
  /// native code returns null.
  /// </summary>
  public override ColorSpaceType clone() { IntPtr cPtr = CxFModulePINVOKE.ColorSpaceZENVIRAType_clone(swigCPtr); ColorSpaceZENVIRAType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceZENVIRAType(cPtr, true); return ret; }
  /// <summary>
  /// The exchange happens entirely in native code, and any error it records is rethrown here.
  /// </summary>
  public void swap(ColorSpaceZENVIRAType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceZENVIRAType_swap(swigCPtr, ColorSpaceZENVIRAType.getCPtr(ar_rhs));if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so the value is shared by every instance. The getter copies an ANSI C string and frees
  /// nothing, unlike the BSTR getters below.
  /// </summary>
  public   static string id { set { CxFModulePINVOKE.ColorSpaceZENVIRAType_id_set(value); } get { IntPtr ret = CxFModulePINVOKE.ColorSpaceZENVIRAType_id_get(); return Marshal.PtrToStringAnsi(ret); } 
}
  /// <summary>
  /// Overrides the base member, so a ColorSpaceType reference still reports this type's id.
  /// </summary>
  public override string getid () { IntPtr ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_getid(swigCPtr); return Marshal.PtrToStringAnsi(ret); }
  public override bool has_id (string a_id) { bool ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_has_id(swigCPtr, a_id);  return ret; }
    /// <summary>
    /// Values are numbered from 0 in declaration order, so EGamut_unknown is 0. getenum_Gamut casts
    /// the native int straight to this enum, so the order must match the native numbering.
    /// </summary>
    public enum Eenum_Gamut {  
 EGamut_unknown,
    EGamut__Gamut_AdobeRGB,
    EGamut__Gamut_sRGB,
    EGamut__Gamut_CMYK,
    EGamut__Gamut_HEXachrome
 };

  /// <summary>
  /// The native BSTR is copied into a managed string and then released with FreeBSTR; every string
  /// getter in this class follows this pattern.
  /// </summary>
  public   string get_Name () { IntPtr ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_get_Name(swigCPtr); string lib_ret = Marshal.PtrToStringBSTR(ret); Marshal.FreeBSTR(ret); return lib_ret; }
  /// <summary>
  /// Returns the native elmx_error status but also rethrows a pending native error, so a caller can
  /// receive either one.
  /// </summary>
  public   elmx_error set_Name (string a) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAType_set_Name(swigCPtr, a); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// isset_Name and unset_Name treat Name as optional; FamilyName, Page and Gamut have no such pair
  /// here.
  /// </summary>
  public   bool isset_Name () { bool ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_isset_Name(swigCPtr);  return ret; }
  public   void unset_Name () { CxFModulePINVOKE.ColorSpaceZENVIRAType_unset_Name(swigCPtr); }
      public   string get_FamilyName () { IntPtr ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_get_FamilyName(swigCPtr); string lib_ret = Marshal.PtrToStringBSTR(ret); Marshal.FreeBSTR(ret); return lib_ret; }
  public   elmx_error set_FamilyName (string a) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAType_set_FamilyName(swigCPtr, a); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
      /// <summary>
      /// The returned wrapper does not own its pointer, so disposing it frees nothing. It refers to
      /// a record held inside this object.
      /// </summary>
      public   ColorName get_ColorName () { ColorName ret =  new ColorName(CxFModulePINVOKE.ColorSpaceZENVIRAType_get_ColorName__SWIG_0(swigCPtr), false); return ret; }
  public   ColorName assign_ColorName (ColorName a) { ColorName ret =  new ColorName(CxFModulePINVOKE.ColorSpaceZENVIRAType_assign_ColorName(swigCPtr, ColorName.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
      public   string get_Page () { IntPtr ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_get_Page(swigCPtr); string lib_ret = Marshal.PtrToStringBSTR(ret); Marshal.FreeBSTR(ret); return lib_ret; }
  public   elmx_error set_Page (string a) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAType_set_Page(swigCPtr, a); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
      /// <summary>
      /// Gamut has two views: get_Gamut and set_Gamut use text, while getenum_Gamut and
      /// setenum_Gamut use Eenum_Gamut.
      /// </summary>
      public   string get_Gamut () { IntPtr ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_get_Gamut(swigCPtr); string lib_ret = Marshal.PtrToStringBSTR(ret); Marshal.FreeBSTR(ret); return lib_ret; }
  public   elmx_error set_Gamut (string a) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAType_set_Gamut(swigCPtr, a); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public   Eenum_Gamut getenum_Gamut () { int ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_getenum_Gamut(swigCPtr);  return (Eenum_Gamut)ret; }
  /// <summary>
  /// Reports success as a bool rather than elmx_error and does no pending-error check.
  /// </summary>
  public   bool setenum_Gamut (Eenum_Gamut a_set) { bool ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_setenum_Gamut(swigCPtr, (int)a_set);  return ret; }
      public   Recipe get_Recipe () { Recipe ret =  new Recipe(CxFModulePINVOKE.ColorSpaceZENVIRAType_get_Recipe__SWIG_0(swigCPtr), false); return ret; }
  public   Recipe assign_Recipe (Recipe a) { Recipe ret =  new Recipe(CxFModulePINVOKE.ColorSpaceZENVIRAType_assign_Recipe(swigCPtr, Recipe.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public   bool isset_Recipe () { bool ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_isset_Recipe(swigCPtr);  return ret; }
  public   void unset_Recipe () { CxFModulePINVOKE.ColorSpaceZENVIRAType_unset_Recipe(swigCPtr); }
      /// <summary>
      /// Indexes are unsigned, so a negative index cannot be passed in. The returned wrapper does
      /// not own its pointer.
      /// </summary>
      public   ColorAndFinish get_ColorAndFinish (uint a_index) { ColorAndFinish ret =  new ColorAndFinish(CxFModulePINVOKE.ColorSpaceZENVIRAType_get_ColorAndFinish__SWIG_0(swigCPtr, a_index), false); return ret; }
  /// <summary>
  /// Returns only a status, so the new entry has to be reached afterwards through
  /// back_ColorAndFinish or by index.
  /// </summary>
  public   elmx_error append_ColorAndFinish () { elmx_error ret =  (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAType_append_ColorAndFinish(swigCPtr);  return ret; }
  public   ColorAndFinish back_ColorAndFinish () { ColorAndFinish ret =  new ColorAndFinish(CxFModulePINVOKE.ColorSpaceZENVIRAType_back_ColorAndFinish(swigCPtr), false); return ret; }
  public   elmx_error insert_ColorAndFinish (uint a_index) { elmx_error ret =  (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAType_insert_ColorAndFinish(swigCPtr, a_index);  return ret; }
    /// <summary>
    /// Returns no status, so the caller gets no report on whether the index was valid.
    /// </summary>
    public   void delete_ColorAndFinish (uint a_index) { CxFModulePINVOKE.ColorSpaceZENVIRAType_delete_ColorAndFinish(swigCPtr, a_index); }
  public   void clear_ColorAndFinish () { CxFModulePINVOKE.ColorSpaceZENVIRAType_clear_ColorAndFinish(swigCPtr); }
  /// <summary>
  /// Unlike append and insert, this call checks for a pending native error and rethrows it.
  /// </summary>
  public   ColorAndFinish assign_ColorAndFinish (uint a_index, ColorAndFinish a) { ColorAndFinish ret =  new ColorAndFinish(CxFModulePINVOKE.ColorSpaceZENVIRAType_assign_ColorAndFinish(swigCPtr, a_index, ColorAndFinish.getCPtr(a)), false); if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
    /// <summary>
    /// Returns the count as uint; with two entries the valid indexes are 0 and 1.
    /// </summary>
    public   uint size_ColorAndFinish () { uint ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_size_ColorAndFinish(swigCPtr);  return ret; }
    public   bool is_occurs_ok () { bool ret =  CxFModulePINVOKE.ColorSpaceZENVIRAType_is_occurs_ok(swigCPtr);  return ret; }
  public   void reset () { CxFModulePINVOKE.ColorSpaceZENVIRAType_reset(swigCPtr); }
  }

}
