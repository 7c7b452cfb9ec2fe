namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class OwnerType : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a native call that uses the pointer is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: both public constructors pass true, so Dispose deletes their native objects.
  /// Wrappers made with false, such as those the element getters return, never delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal OwnerType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OwnerType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OwnerType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before the delete means a repeated Dispose, including the one from the
      // finalizer, finds nothing to delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_OwnerType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Stops the finalizer from calling Dispose again once cleanup has run.
      GC.SuppressFinalize(this);
    }
  }

  public OwnerType() : this(CxFModulePINVOKE.new_OwnerType__SWIG_0(), true) {
  }

  public OwnerType(OwnerType ar_rhs) : this(CxFModulePINVOKE.new_OwnerType__SWIG_1(OwnerType.getCPtr(ar_rhs)), true) {
    // The native copy may record an exception, which is rethrown here after the wrapper has been
    // built.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(OwnerType ar_rhs) {
    CxFModulePINVOKE.OwnerType_swap(swigCPtr, OwnerType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // cMemoryOwn false: disposing this wrapper leaves the native attribute in place.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.OwnerType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    // Takes no element and returns only an elmx_error code, with no wrapper for the new entry.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.OwnerType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.OwnerType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.OwnerType_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    // A null a is passed as a zero pointer. The returned wrapper does not own its native object,
    // and any pending native exception is rethrown before it is returned.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.OwnerType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    // Sizes are uint, the same type as the indexes that the get, insert, delete and assign calls
    // take.
    uint ret = CxFModulePINVOKE.OwnerType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public Person get_Person(uint a_index) {
    Person ret = new Person(CxFModulePINVOKE.OwnerType_get_Person__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Person() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_append_Person(swigCPtr);
    return ret;
  }

  public Person back_Person() {
    Person ret = new Person(CxFModulePINVOKE.OwnerType_back_Person(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Person(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_insert_Person(swigCPtr, a_index);
    return ret;
  }

  public void delete_Person(uint a_index) {
    CxFModulePINVOKE.OwnerType_delete_Person(swigCPtr, a_index);
  }

  public void clear_Person() {
    CxFModulePINVOKE.OwnerType_clear_Person(swigCPtr);
  }

  public Person assign_Person(uint a_index, Person a) {
    Person ret = new Person(CxFModulePINVOKE.OwnerType_assign_Person(swigCPtr, a_index, Person.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Person() {
    uint ret = CxFModulePINVOKE.OwnerType_size_Person(swigCPtr);
    return ret;
  }

  public string get_Copyright(uint a_index) {
    IntPtr ret = CxFModulePINVOKE.OwnerType_get_Copyright(swigCPtr, a_index);
    // The BSTR is copied into a managed string and then freed, so the caller never holds native
    // memory.
    string ret2 = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return ret2;
  }

  public elmx_error set_Copyright(uint a_index, string a) {
    // Unlike delete and clear, the string-taking calls check for a pending native exception and
    // rethrow it.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_set_Copyright(swigCPtr, a_index, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error append_Copyright(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_append_Copyright(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error insert_Copyright(uint a_index, string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_insert_Copyright(swigCPtr, a_index, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void delete_Copyright(uint a_index) {
    CxFModulePINVOKE.OwnerType_delete_Copyright(swigCPtr, a_index);
  }

  public void clear_Copyright() {
    CxFModulePINVOKE.OwnerType_clear_Copyright(swigCPtr);
  }

  public uint size_Copyright() {
    uint ret = CxFModulePINVOKE.OwnerType_size_Copyright(swigCPtr);
    return ret;
  }

  public string get_Company(uint a_index) {
    IntPtr ret = CxFModulePINVOKE.OwnerType_get_Company(swigCPtr, a_index);
    string ret2 = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return ret2;
  }

  public elmx_error set_Company(uint a_index, string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_set_Company(swigCPtr, a_index, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error append_Company(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_append_Company(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error insert_Company(uint a_index, string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.OwnerType_insert_Company(swigCPtr, a_index, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void delete_Company(uint a_index) {
    CxFModulePINVOKE.OwnerType_delete_Company(swigCPtr, a_index);
  }

  public void clear_Company() {
    CxFModulePINVOKE.OwnerType_clear_Company(swigCPtr);
  }

  public uint size_Company() {
    uint ret = CxFModulePINVOKE.OwnerType_size_Company(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.OwnerType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.OwnerType_reset(swigCPtr);
  }

}

}
