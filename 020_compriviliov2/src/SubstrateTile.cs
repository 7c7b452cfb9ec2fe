/*
 * Wraps a native SubstrateTile object over SubstrateTileType, adding disposal by ownership and
 * marshal or unmarshal to a file or from memory. The base is built from the upcast pointer, this
 * level stores the raw one, and Dispose frees this level before chaining to base.Dispose.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class SubstrateTile : SubstrateTileType {
  private HandleRef swigCPtr;

  internal SubstrateTile(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateTileUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateTile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateTile() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The flag is cleared before deletion, so a second Dispose deletes nothing, while a
      // non-owning wrapper only has its handle zeroed.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateTile(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateTile() : this(CxFModulePINVOKE.new_SubstrateTile__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs is sent as a zero handle, and an exception left pending by the native copy is
  /// thrown once construction ends.
  /// </summary>
  public  SubstrateTile(SubstrateTile ar_rhs) : this(CxFModulePINVOKE.new_SubstrateTile__SWIG_1(SubstrateTile.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTile_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public new elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTile_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Takes input from a memory string plus its size instead of a file name, and hides the base
  /// overload because of the 'new' modifier.
  /// </summary>
  public new elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTile_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}
