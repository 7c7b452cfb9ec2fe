/*
 * Wraps a native item that has a namespace, a name and a value. Managed code builds the item from
 * one, two or three strings, reads its parts back and replaces them through native calls. The
 * constructors and setters rethrow any native exception left pending, while the getters return the
 * marshalled strings directly. Ownership and Dispose work as in c_Obj.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_any_info : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_any_info(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_any_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_any_info() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native item, and the handle is zeroed so later calls pass a
  /// zero pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_any_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_any_info() : this(CxFModulePINVOKE.new_c_any_info__SWIG_0(), true) {
  }

  /// <summary>
  /// Each string constructor owns its new native item and rethrows a pending native exception after
  /// the wrapper is built.
  /// </summary>
  public c_any_info(string ar_namespace, string ar_name, string ar_value) : this(CxFModulePINVOKE.new_c_any_info__SWIG_1(ar_namespace, ar_name, ar_value), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_any_info(string ar_name, string ar_value) : this(CxFModulePINVOKE.new_c_any_info__SWIG_2(ar_name, ar_value), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_any_info(string ar_value) : this(CxFModulePINVOKE.new_c_any_info__SWIG_3(ar_value), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns the string already marshalled; nothing is freed here.
  /// </summary>
  public string get_namespace() {
    string ret = CxFModulePINVOKE.c_any_info_get_namespace(swigCPtr);
    return ret;
  }

  public string get_name() {
    string ret = CxFModulePINVOKE.c_any_info_get_name(swigCPtr);
    return ret;
  }

  public string get_value() {
    string ret = CxFModulePINVOKE.c_any_info_get_value(swigCPtr);
    return ret;
  }

  public string get_local_name() {
    string ret = CxFModulePINVOKE.c_any_info_get_local_name(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each setter rethrows a native exception left pending by the native call.
  /// </summary>
  public void set_namespace(string ar_namespace) {
    CxFModulePINVOKE.c_any_info_set_namespace(swigCPtr, ar_namespace);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void set_name(string ar_name) {
    CxFModulePINVOKE.c_any_info_set_name(swigCPtr, ar_name);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void set_value(string ar_value) {
    CxFModulePINVOKE.c_any_info_set_value(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_namespace_context get_namespace_context() {
    // The context is wrapped as non-owning with no zero check, so the result is never null and
    // disposing it never deletes the native context.
    c_namespace_context ret = new c_namespace_context(CxFModulePINVOKE.c_any_info_get_namespace_context__SWIG_0(swigCPtr), false);
    return ret;
  }

}
}
