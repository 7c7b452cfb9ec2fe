namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A CxF2 colour set; the members the callers use.
/// </summary>
public class ColorSetType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorSetType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSetType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSetType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorSetType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorSetType() : this(CxFModulePINVOKE.new_ColorSetType__SWIG_0(), true) {
  }

  public string get_ColorSetName() {
    IntPtr ptr = CxFModulePINVOKE.ColorSetType_get_ColorSetName(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ColorSetName(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSetType_set_ColorSetName(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorType get_Color(uint a_index) {
    ColorType ret = new ColorType(CxFModulePINVOKE.ColorSetType_get_Color(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Color() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSetType_append_Color(swigCPtr);
    return ret;
  }

  public ColorType back_Color() {
    ColorType ret = new ColorType(CxFModulePINVOKE.ColorSetType_back_Color(swigCPtr), false);
    return ret;
  }

  public uint size_Color() {
    uint ret = CxFModulePINVOKE.ColorSetType_size_Color(swigCPtr);
    return ret;
  }

  public elmx_error append_ChangeHistory(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSetType_append_ChangeHistory(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CollectionColorSpaceSpecificationType get_CollectionColorSpaceSpecification() {
    CollectionColorSpaceSpecificationType ret = new CollectionColorSpaceSpecificationType(CxFModulePINVOKE.ColorSetType_get_CollectionColorSpaceSpecification(swigCPtr), false);
    return ret;
  }

  public CollectionColorSpaceSpecificationType assign_CollectionColorSpaceSpecification(CollectionColorSpaceSpecificationType a) {
    CollectionColorSpaceSpecificationType ret = new CollectionColorSpaceSpecificationType(CxFModulePINVOKE.ColorSetType_assign_CollectionColorSpaceSpecification(swigCPtr, CollectionColorSpaceSpecificationType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSetType_is_occurs_ok(swigCPtr);
    return ret;
  }

}

}
