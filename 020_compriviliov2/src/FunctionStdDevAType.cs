/*
 * Wraps a native function object without parameters as FunctionStdDevAType derived from
 * FunctionType, plus a FunctionStdDevA element class that adds marshalling to a file and from a
 * file or memory. Both layers hold their own handle over a natively upcast pointer. Dispose runs
 * from the derived class to the base, clearing ownership first so only one level deletes the
 * native object. clone, getid and has_id override FunctionType members, so calls through a
 * FunctionType reference reach this type's native entry points.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;


 /// <summary>
 ///<para> FunctionStdDevAType
 ///complexType;</para>
 ///
 /// <para>objectID, formula.</para>
 /// </summary>
public class FunctionStdDevAType : FunctionType {
  /// <summary>
  /// Hides FunctionType's handle with the pointer in this class's own native type.
  /// </summary>
  internal HandleRef swigCPtr;

  /// <summary>
  /// The base is handed the upcast pointer; both wrappers share the ownership flag value passed
  /// here.
  /// </summary>
  internal FunctionStdDevAType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevATypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevAType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevAType() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this class's destructor while owning, then base.Dispose only clears the base
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevAType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

 
  public FunctionStdDevAType() : this(CxFModulePINVOKE.new_FunctionStdDevAType__SWIG_0(), true) {
  }

 
  public FunctionStdDevAType(FunctionStdDevAType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevAType__SWIG_1(FunctionStdDevAType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  /// <summary>
  /// The clone's wrapper owns the copy (true), so disposing it frees the native
  /// clone. A zero pointer yields null.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevAType_clone(swigCPtr);
    // The wrapper built here is of the concrete type, so a FunctionType result can be cast back to
    // FunctionStdDevAType.
    FunctionStdDevAType ret = (cPtr == IntPtr.Zero) ? null : new FunctionStdDevAType(cPtr, true);
    return ret;
  }

 
  public  void swap(FunctionStdDevAType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevAType_swap(swigCPtr, FunctionStdDevAType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Class-wide value: neither accessor passes an instance handle to native code.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionStdDevAType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevAType_id_get();
      // A zero pointer yields a null string.
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

 
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevAType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

 
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionStdDevAType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// Native check, returned only as a bool.
  /// </summary>
  public  bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionStdDevAType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Resets the native content; the handle and ownership flag stay unchanged.
  /// </summary>
  public  void reset() {
    CxFModulePINVOKE.FunctionStdDevAType_reset(swigCPtr);
  }

}


 /// <summary>
 ///<para> FunctionStdDevA
 ///element;</para>
 /// </summary>
public class FunctionStdDevA : FunctionStdDevAType {
  internal HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast natively twice on the way to FunctionType, once per level.
  /// </summary>
  internal FunctionStdDevA(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevAUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevA() {
    Dispose();
  }

  /// <summary>
  /// Releases from FunctionStdDevA down to FunctionType. Only the first level still owning the
  /// object deletes it.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevA(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

 
  public FunctionStdDevA() : this(CxFModulePINVOKE.new_FunctionStdDevA__SWIG_0(), true) {
  }

 
  public FunctionStdDevA(FunctionStdDevA ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevA__SWIG_1(FunctionStdDevA.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  public  elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevA_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

 
  public  elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevA_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

 
  /// <summary>
  /// Memory overload: the buffer and a_memory_size pass unchanged to native code, and the status is
  /// returned.
  /// </summary>
  public  elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevA_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}
