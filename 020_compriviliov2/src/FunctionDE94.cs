/*
 * Wraps a native function object that has three double parameters, l, c and h, as FunctionDE94Type
 * derived from FunctionType, plus a FunctionDE94 element class that adds marshalling. Each layer
 * keeps its own handle: the base receives a natively upcast pointer, and Dispose releases from the
 * most derived class downward, clearing ownership before each base.Dispose. clone, getid and
 * has_id override FunctionType members, so code holding a FunctionType reaches this type's native
 * versions. The static id property reads a value shared by the class, while getid asks a single
 * instance.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;


 /// <summary>
 ///<para> FunctionDE94Type
 ///complexType;</para>
 ///
 /// <para>objectID, formula.</para>
 /// </summary>
public class FunctionDE94Type : FunctionType {
  /// <summary>
  /// Hides FunctionType's handle; this one holds the pointer in this class's own native type.
  /// </summary>
  internal HandleRef swigCPtr;

  /// <summary>
  /// FunctionType receives the upcast pointer and the same ownership flag, and this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal FunctionDE94Type(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDE94TypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDE94Type obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDE94Type() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this class's native destructor, and clears ownership before base.Dispose so
  /// the base does not delete again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDE94Type(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

 
  public FunctionDE94Type() : this(CxFModulePINVOKE.new_FunctionDE94Type__SWIG_0(), true) {
  }

 
  public FunctionDE94Type(FunctionDE94Type ar_rhs) : this(CxFModulePINVOKE.new_FunctionDE94Type__SWIG_1(FunctionDE94Type.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  /// <summary>
  /// Returns a copy typed as FunctionType; the caller can cast it back to FunctionDE94Type. The
  /// returned wrapper owns the copy, and a zero pointer gives null.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionDE94Type_clone(swigCPtr);
    // The wrapper built here is of the concrete type, so a cast of the returned FunctionType back
    // to FunctionDE94Type succeeds.
    FunctionDE94Type ret = (cPtr == IntPtr.Zero) ? null : new FunctionDE94Type(cPtr, true);
    return ret;
  }

 
  public  void swap(FunctionDE94Type ar_rhs) {
    CxFModulePINVOKE.FunctionDE94Type_swap(swigCPtr, FunctionDE94Type.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, class-wide value: both the setter and the getter call native entry points that take no
  /// instance handle.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionDE94Type_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionDE94Type_id_get();
      // Copies the native ANSI string into a managed string. A zero pointer yields null.
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

 
  /// <summary>
  /// Per-instance identifier read through the handle, reachable through a FunctionType reference.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionDE94Type_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

 
  /// <summary>
  /// Native comparison of a_id with this object's identifier.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionDE94Type_has_id(swigCPtr, a_id);
    return ret;
  }


 /// <summary>
 ///<para>Element can be accessed by method get_Param_l() and
 ///set_Param_l().</para>
 /// </summary>
 
  public  double get_Param_l() {
    // Read straight from the native object, with no status or exception check.
    double ret = CxFModulePINVOKE.FunctionDE94Type_get_Param_l(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Setter reports problems through the returned elmx_error, not by throwing. Callers must check
  /// the result.
  /// </summary>
  public  elmx_error set_Param_l(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE94Type_set_Param_l(swigCPtr, a);
    return ret;
  }


 /// <summary>
 ///<para>Element can be accessed by method get_Param_c() and
 ///set_Param_c().</para>
 /// </summary>
 
  public  double get_Param_c() {
    double ret = CxFModulePINVOKE.FunctionDE94Type_get_Param_c(swigCPtr);
    return ret;
  }

  public  elmx_error set_Param_c(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE94Type_set_Param_c(swigCPtr, a);
    return ret;
  }


 /// <summary>
 ///<para>Element can be accessed by method get_Param_h() and
 ///set_Param_h().</para>
 /// </summary>
 
  public  double get_Param_h() {
    double ret = CxFModulePINVOKE.FunctionDE94Type_get_Param_h(swigCPtr);
    return ret;
  }

  public  elmx_error set_Param_h(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE94Type_set_Param_h(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Native check, returned only as a bool.
  /// </summary>
  public  bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionDE94Type_is_occurs_ok(swigCPtr);
    return ret;
  }

  public  void reset() {
    CxFModulePINVOKE.FunctionDE94Type_reset(swigCPtr);
  }

}


 /// <summary>
 ///<para> FunctionDE94
 ///element;</para>
 /// </summary>
public class FunctionDE94 : FunctionDE94Type {
  internal HandleRef swigCPtr;

  /// <summary>
  /// Second level of upcasting: the pointer is upcast natively again for FunctionDE94Type, which in
  /// turn upcasts it for FunctionType.
  /// </summary>
  internal FunctionDE94(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDE94Upcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDE94 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDE94() {
    Dispose();
  }

  /// <summary>
  /// Releases in order FunctionDE94, then FunctionDE94Type, then FunctionType. Only the first level
  /// that still owns the object deletes it.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDE94(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

 
  public FunctionDE94() : this(CxFModulePINVOKE.new_FunctionDE94__SWIG_0(), true) {
  }

 
  public FunctionDE94(FunctionDE94 ar_rhs) : this(CxFModulePINVOKE.new_FunctionDE94__SWIG_1(FunctionDE94.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  public  elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE94_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

 
  public  elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE94_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

 
  /// <summary>
  /// Memory overload: the buffer and its length go to native code unchanged, and a status is
  /// returned.
  /// </summary>
  public  elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE94_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}
