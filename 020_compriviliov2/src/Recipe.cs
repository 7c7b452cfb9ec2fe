/*
 * Wraps a native recipe that holds an indexed list of ColorantElement entries. The list is edited
 * by index through insert, delete and assign, grown with append_ColorantElement and emptied with
 * clear_ColorantElement. back_ColorantElement returns the last entry, and size_ColorantElement
 * gives the count. Every returned ColorantElement wrapper is built with ownership false.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class Recipe : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Recipe(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Recipe obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Recipe() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Recipe(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Recipe() : this(CxFModulePINVOKE.new_Recipe__SWIG_0(), true) {
  }

  public Recipe(Recipe ar_rhs) : this(CxFModulePINVOKE.new_Recipe__SWIG_1(Recipe.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Recipe ar_rhs) {
    CxFModulePINVOKE.Recipe_swap(swigCPtr, Recipe.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorantElement get_ColorantElement(uint a_index) {
    // No index check is made on the managed side, so a_index is passed straight to native code.
    ColorantElement ret = new ColorantElement(CxFModulePINVOKE.Recipe_get_ColorantElement__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorantElement() {
    // Returns only the native status and no wrapper; the new element is reached through
    // back_ColorantElement or by index.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Recipe_append_ColorantElement(swigCPtr);
    return ret;
  }

  public ColorantElement back_ColorantElement() {
    ColorantElement ret = new ColorantElement(CxFModulePINVOKE.Recipe_back_ColorantElement(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorantElement(uint a_index) {
    // Like delete_ColorantElement, this takes a uint index, so a negative position cannot be
    // expressed.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Recipe_insert_ColorantElement(swigCPtr, a_index);
    return ret;
  }

  public void delete_ColorantElement(uint a_index) {
    CxFModulePINVOKE.Recipe_delete_ColorantElement(swigCPtr, a_index);
  }

  public void clear_ColorantElement() {
    CxFModulePINVOKE.Recipe_clear_ColorantElement(swigCPtr);
  }

  public ColorantElement assign_ColorantElement(uint a_index, ColorantElement av_assign) {
    // A null av_assign is passed as a zero pointer, and any exception the native call queues is
    // thrown before the non-owning result is returned.
    ColorantElement ret = new ColorantElement(CxFModulePINVOKE.Recipe_assign_ColorantElement(swigCPtr, a_index, ColorantElement.getCPtr(av_assign)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorantElement() {
    uint ret = CxFModulePINVOKE.Recipe_size_ColorantElement(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Recipe_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Recipe_reset(swigCPtr);
  }

}

}
