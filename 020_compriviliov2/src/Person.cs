/*
 * Wraps a native Person object for managed code: each instance holds a handle to the native object
 * and a flag that says whether this wrapper must delete it. The constructors create or copy the
 * native object and take ownership of it. Every other method passes the handle to a
 * CxFModulePINVOKE call. Calls that can raise a native error check the pending-exception slot
 * right afterward and rethrow it as a managed exception. String getters receive a BSTR, copy it
 * and free it. Dispose can run directly or from the finalizer, and it deletes the native object at
 * most once.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class Person : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object or was handed it, so it must delete it. The
  /// flag is cleared before the delete, so a second Dispose skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal Person(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Person obj) {
    // A null wrapper maps to a zero handle, so the copy constructor and swap pass a zero pointer
    // for a null argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Person() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Person(swigCPtr);
      }
      // The handle is zeroed whether or not this wrapper owned the object, so later calls pass a
      // zero pointer rather than the old one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Person() : this(CxFModulePINVOKE.new_Person__SWIG_0(), true) {
  }
 
  public Person(Person ar_rhs) : this(CxFModulePINVOKE.new_Person__SWIG_1(Person.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Person ar_rhs) {
    CxFModulePINVOKE.Person_swap(swigCPtr, Person.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.Person_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Person_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ContactInfo() {
    IntPtr ptr = CxFModulePINVOKE.Person_get_ContactInfo(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ContactInfo(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Person_set_ContactInfo(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ContactInfo() {
    bool ret = CxFModulePINVOKE.Person_isset_ContactInfo(swigCPtr);
    return ret;
  }

  public void unset_ContactInfo() {
    CxFModulePINVOKE.Person_unset_ContactInfo(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Person_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Person_reset(swigCPtr);
  }

}

}
