/*
 * Wraps a native SampleType and serves as the base for the subtype wrappers, which pass it an
 * upcast pointer and share its protected ownership flag. Each method passes the stored handle to a
 * CxFModulePINVOKE call. String getters copy and free a returned BSTR, setters return the native
 * elmx_error status, and calls that can fail natively rethrow any pending exception afterward.
 * Optional fields follow a get/set/isset/unset pattern. The repeated CustomAttribute field is
 * reached by index, with append, insert, delete, clear and size. Child objects come back as
 * non-owning wrappers, so disposing them frees no native memory.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class SampleType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers can clear it before they delete through their own
  /// destructor. This keeps the Dispose here from deleting the same object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal SampleType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SampleType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SampleType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle or a borrowed object skips the delete. For example, a wrapper from factory
      // has the flag false, so its Dispose only resets the handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SampleType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public SampleType() : this(CxFModulePINVOKE.new_SampleType__SWIG_0(), true) {
  }
 
  public SampleType(SampleType ar_rhs) : this(CxFModulePINVOKE.new_SampleType__SWIG_1(SampleType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clone is wrapped with cMemoryOwn true, so disposing the returned wrapper frees the native
  /// copy.
  /// </summary>
  public virtual SampleType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SampleType_clone(swigCPtr);
    SampleType ret = (cPtr == IntPtr.Zero) ? null : new SampleType(cPtr, true);
    return ret;
  }

  public void swap(SampleType ar_rhs) {
    CxFModulePINVOKE.SampleType_swap(swigCPtr, SampleType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not tied to an instance, because the getter and setter pass no handle. The returned pointer is
  /// read as ANSI text and is not freed here, unlike the BSTR getters.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SampleType_id_set(value);
    } 
    get {
      IntPtr ptr = CxFModulePINVOKE.SampleType_id_get();
      return Marshal.PtrToStringAnsi(ptr);
    } 
  }

  /// <summary>
  /// Virtual, so a subtype wrapper returns its own native id through its derived handle, even when
  /// it is called through a SampleType reference.
  /// </summary>
  public virtual string getid() {
    IntPtr ptr = CxFModulePINVOKE.SampleType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ptr);
  }

  public virtual bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SampleType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The wrapper is built with ownership false, so disposing it does not delete the native object,
  /// and a null native result gives null. The pending-exception check runs after wrapping, so a
  /// native error still throws instead of returning the wrapper.
  /// </summary>
  public static SampleType factory(int a_ns_id, string ar_local_name) {
    IntPtr cPtr = CxFModulePINVOKE.SampleType_factory(a_ns_id, ar_local_name);
    SampleType ret = (cPtr == IntPtr.Zero) ? null : new SampleType(cPtr, false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper over the element at a_index, so disposing it does not delete the
  /// element.
  /// </summary>
  public CustomAttributeType get_CustomAttribute(uint a_index) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.SampleType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Returns only the native status, not the new element. The methods here that return a wrapper
  /// are get_CustomAttribute, which takes an index, and back_CustomAttribute.
  /// </summary>
  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.SampleType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.SampleType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.SampleType_clear_CustomAttribute(swigCPtr);
  }

  /// <summary>
  /// Passes the handle of the given element, or a zero handle when a is null, and wraps the native
  /// result without ownership. A native error is rethrown after the result is wrapped.
  /// </summary>
  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.SampleType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.SampleType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public sg_Substrate get_Substrate() {
    sg_Substrate ret = new sg_Substrate(CxFModulePINVOKE.SampleType_get_Substrate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public sg_Substrate assign_Substrate(sg_Substrate a) {
    sg_Substrate ret = new sg_Substrate(CxFModulePINVOKE.SampleType_assign_Substrate(swigCPtr, sg_Substrate.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Backing() {
    // The native call returns a BSTR, which this method copies into a managed string and then
    // frees. The caller gets an ordinary string and has nothing native to release.
    IntPtr ptr = CxFModulePINVOKE.SampleType_get_Backing(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Backing(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_set_Backing(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to Eenum_Backing, whose members are numbered by declaration
  /// order: EBacking_unknown is 0 and EBacking__Backing_NA is 4.
  /// </summary>
  public Eenum_Backing getenum_Backing() {
    Eenum_Backing ret = (Eenum_Backing)CxFModulePINVOKE.SampleType_getenum_Backing(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value; for example, EBacking__Backing_White is sent as 2. The result
  /// is a bool from the native call, not an elmx_error.
  /// </summary>
  public bool setenum_Backing(Eenum_Backing a_set) {
    bool ret = CxFModulePINVOKE.SampleType_setenum_Backing(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_Backing() {
    bool ret = CxFModulePINVOKE.SampleType_isset_Backing(swigCPtr);
    return ret;
  }

  public void unset_Backing() {
    CxFModulePINVOKE.SampleType_unset_Backing(swigCPtr);
  }

  public string get_Manufacturer() {
    IntPtr ptr = CxFModulePINVOKE.SampleType_get_Manufacturer(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Manufacturer(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_set_Manufacturer(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Manufacturer() {
    bool ret = CxFModulePINVOKE.SampleType_isset_Manufacturer(swigCPtr);
    return ret;
  }

  public void unset_Manufacturer() {
    CxFModulePINVOKE.SampleType_unset_Manufacturer(swigCPtr);
  }

  public c_datetime get_ProductionDate() {
    // ProductionDate comes back as a non-owning c_datetime wrapper, so disposing it does not
    // delete the native date.
    c_datetime ret = new c_datetime(CxFModulePINVOKE.SampleType_get_ProductionDate(swigCPtr), false);
    return ret;
  }

  public elmx_error set_ProductionDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_set_ProductionDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ProductionDate() {
    bool ret = CxFModulePINVOKE.SampleType_isset_ProductionDate(swigCPtr);
    return ret;
  }

  public void unset_ProductionDate() {
    CxFModulePINVOKE.SampleType_unset_ProductionDate(swigCPtr);
  }

  public string get_SerialNumber() {
    IntPtr ptr = CxFModulePINVOKE.SampleType_get_SerialNumber(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_SerialNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_set_SerialNumber(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_SerialNumber() {
    bool ret = CxFModulePINVOKE.SampleType_isset_SerialNumber(swigCPtr);
    return ret;
  }

  public void unset_SerialNumber() {
    CxFModulePINVOKE.SampleType_unset_SerialNumber(swigCPtr);
  }

  public string get_Comment() {
    IntPtr ptr = CxFModulePINVOKE.SampleType_get_Comment(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Comment(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleType_set_Comment(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Comment() {
    bool ret = CxFModulePINVOKE.SampleType_isset_Comment(swigCPtr);
    return ret;
  }

  public void unset_Comment() {
    CxFModulePINVOKE.SampleType_unset_Comment(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SampleType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SampleType_reset(swigCPtr);
  }

  /// <summary>
  /// The order of the members fixes the ints exchanged with native code in getenum_Backing and
  /// setenum_Backing. Inserting or reordering members changes what is sent and read.
  /// </summary>
  public enum Eenum_Backing {
    EBacking_unknown,
    EBacking__Backing_Black,
    EBacking__Backing_White,
    EBacking__Backing_Self,
    EBacking__Backing_NA
  }

}

}
