/*
 * Managed wrappers over native objects reached through CxFModulePINVOKE. sg_Function,
 * SampleTargetType, SampleTarget and Preamble each keep a native pointer in a HandleRef and
 * forward most members to a matching CxFModulePINVOKE entry point along with that pointer.
 * swigCMemOwn tracks ownership: objects built by the public constructors or by clone own their
 * native object and delete it in Dispose or the finalizer, while the wrappers returned by get_ and
 * assign_ accessors are created non-owning. Calls that check CxFModulePINVOKE.SWIGPendingException
 * rethrow any pending exception right after the native call returns. SampleTarget extends
 * SampleTargetType, and each derived constructor passes an upcast pointer to its base while
 * keeping its own pointer.
 */
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native object that holds one of several alternatives. getchosen reports which one is
/// active, and each alternative named in elmx_chosen except the last two has a get_/assign_ pair,
/// 18 pairs in all.
/// </summary>
public class sg_Function : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each P/Invoke call, so the
  /// finalizer cannot delete the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Dispose clears it first, so a second Dispose, or
  /// the finalizer after an explicit Dispose, never deletes the object twice.
  /// </summary>
  protected bool swigCMemOwn;

    /// <summary>
    /// Values come from an int cast in getchosen, so the order fixes the mapping: EFunction is 0
    /// and Echoice_not_set is 19. Reordering or inserting members would mislabel what native code
    /// returns.
    /// </summary>
    public enum elmx_chosen {
      EFunction,
      EFunctionGeneric,
      EFunctionDE,
      EFunctionMeanDE,
      EFunctionDE94,
      EFunctionDE2000,
      EFunctionDECMC,
      EFunctionStdDevX,
      EFunctionStdDevY,
      EFunctionStdDevZ,
      EFunctionStdDevL,
      EFunctionStdDevA,
      EFunctionStdDevB,
      EFunctionStdDevC,
      EFunctionStdDevH,
      EFunctionAverageStdDevL,
      EFunctionAverageStdDevA,
      EFunctionAverageStdDevB,
      Echoice_unknown,
      Echoice_not_set
    }

  /// <summary>
  /// Takes an existing native pointer without copying it. cMemoryOwn decides whether this wrapper
  /// will delete it.
  /// </summary>
  internal sg_Function(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
  /// call throwing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(sg_Function obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~sg_Function() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes an explicit Dispose on one thread with the finalizer or another Dispose
    // on a different thread.
    lock(this) {
      // A wrapper with a zero handle or without ownership skips the delete, which covers
      // non-owning accessor results and repeat calls.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_sg_Function(swigCPtr);
      }
      // The handle is zeroed whether or not anything was deleted. Any later member call therefore
      // passes a null pointer to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit Dispose the finalizer has nothing left to do, so the runtime is told to
      // skip it.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object and owns it.
  /// </summary>
  public sg_Function() : this(CxFModulePINVOKE.new_sg_Function__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owned native copy of ar_rhs; a null ar_rhs is passed on as a zero pointer. Any
  /// exception native code recorded during the copy is thrown here, after the wrapper is already
  /// set up.
  /// </summary>
  public sg_Function(sg_Function ar_rhs) : this(CxFModulePINVOKE.new_sg_Function__SWIG_1(sg_Function.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs. Ownership flags and handles stay with their wrappers.
  /// </summary>
  public void swap(sg_Function ar_rhs) {
    CxFModulePINVOKE.sg_Function_swap(swigCPtr, sg_Function.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns an int, which is cast without a range check. A value outside 0..19 yields
  /// an unnamed elmx_chosen value instead of an exception.
  /// </summary>
  public sg_Function.elmx_chosen getchosen() {
    sg_Function.elmx_chosen ret = (sg_Function.elmx_chosen)CxFModulePINVOKE.sg_Function_getchosen(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned wrapper is non-owning, so disposing it only clears its handle and never deletes
  /// the native object it points to.
  /// </summary>
  public FunctionType get_Function() {
    FunctionType ret = new FunctionType(CxFModulePINVOKE.sg_Function_get_Function__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes a's native pointer to the assignment and wraps the pointer native code returns, again
  /// without ownership. The pending-exception check runs after ret is built, so a throw simply
  /// abandons a wrapper that owns nothing.
  /// </summary>
  public FunctionType assign_Function(FunctionType a) {
    FunctionType ret = new FunctionType(CxFModulePINVOKE.sg_Function_assign_Function__SWIG_0(swigCPtr, FunctionType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The remaining get_/assign_ pairs repeat the get_Function and assign_Function pattern, each for
  /// its own element type.
  /// </summary>
  public FunctionGenericType get_FunctionGeneric() {
    FunctionGenericType ret = new FunctionGenericType(CxFModulePINVOKE.sg_Function_get_FunctionGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionGenericType assign_FunctionGeneric(FunctionGenericType a) {
    FunctionGenericType ret = new FunctionGenericType(CxFModulePINVOKE.sg_Function_assign_FunctionGeneric(swigCPtr, FunctionGenericType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionDEType get_FunctionDE() {
    FunctionDEType ret = new FunctionDEType(CxFModulePINVOKE.sg_Function_get_FunctionDE__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionDEType assign_FunctionDE(FunctionDEType a) {
    FunctionDEType ret = new FunctionDEType(CxFModulePINVOKE.sg_Function_assign_FunctionDE(swigCPtr, FunctionDEType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionMeanDEType get_FunctionMeanDE() {
    FunctionMeanDEType ret = new FunctionMeanDEType(CxFModulePINVOKE.sg_Function_get_FunctionMeanDE__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionMeanDEType assign_FunctionMeanDE(FunctionMeanDEType a) {
    FunctionMeanDEType ret = new FunctionMeanDEType(CxFModulePINVOKE.sg_Function_assign_FunctionMeanDE(swigCPtr, FunctionMeanDEType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionDE94Type get_FunctionDE94() {
    FunctionDE94Type ret = new FunctionDE94Type(CxFModulePINVOKE.sg_Function_get_FunctionDE94__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionDE94Type assign_FunctionDE94(FunctionDE94Type a) {
    FunctionDE94Type ret = new FunctionDE94Type(CxFModulePINVOKE.sg_Function_assign_FunctionDE94(swigCPtr, FunctionDE94Type.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionDE2000Type get_FunctionDE2000() {
    FunctionDE2000Type ret = new FunctionDE2000Type(CxFModulePINVOKE.sg_Function_get_FunctionDE2000__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionDE2000Type assign_FunctionDE2000(FunctionDE2000Type a) {
    FunctionDE2000Type ret = new FunctionDE2000Type(CxFModulePINVOKE.sg_Function_assign_FunctionDE2000(swigCPtr, FunctionDE2000Type.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionDEcmcType get_FunctionDECMC() {
    FunctionDEcmcType ret = new FunctionDEcmcType(CxFModulePINVOKE.sg_Function_get_FunctionDECMC__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionDEcmcType assign_FunctionDECMC(FunctionDEcmcType a) {
    FunctionDEcmcType ret = new FunctionDEcmcType(CxFModulePINVOKE.sg_Function_assign_FunctionDECMC(swigCPtr, FunctionDEcmcType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The StdDev accessors for X through H follow the same pairing, one element type per axis
  /// letter.
  /// </summary>
  public FunctionStdDevXType get_FunctionStdDevX() {
    FunctionStdDevXType ret = new FunctionStdDevXType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevX__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevXType assign_FunctionStdDevX(FunctionStdDevXType a) {
    FunctionStdDevXType ret = new FunctionStdDevXType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevX(swigCPtr, FunctionStdDevXType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevYType get_FunctionStdDevY() {
    FunctionStdDevYType ret = new FunctionStdDevYType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevY__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevYType assign_FunctionStdDevY(FunctionStdDevYType a) {
    FunctionStdDevYType ret = new FunctionStdDevYType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevY(swigCPtr, FunctionStdDevYType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevZType get_FunctionStdDevZ() {
    FunctionStdDevZType ret = new FunctionStdDevZType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevZ__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevZType assign_FunctionStdDevZ(FunctionStdDevZType a) {
    FunctionStdDevZType ret = new FunctionStdDevZType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevZ(swigCPtr, FunctionStdDevZType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevLType get_FunctionStdDevL() {
    FunctionStdDevLType ret = new FunctionStdDevLType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevL__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevLType assign_FunctionStdDevL(FunctionStdDevLType a) {
    FunctionStdDevLType ret = new FunctionStdDevLType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevL(swigCPtr, FunctionStdDevLType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevAType get_FunctionStdDevA() {
    FunctionStdDevAType ret = new FunctionStdDevAType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevA__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevAType assign_FunctionStdDevA(FunctionStdDevAType a) {
    FunctionStdDevAType ret = new FunctionStdDevAType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevA(swigCPtr, FunctionStdDevAType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevBType get_FunctionStdDevB() {
    FunctionStdDevBType ret = new FunctionStdDevBType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevB__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevBType assign_FunctionStdDevB(FunctionStdDevBType a) {
    FunctionStdDevBType ret = new FunctionStdDevBType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevB(swigCPtr, FunctionStdDevBType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevCType get_FunctionStdDevC() {
    FunctionStdDevCType ret = new FunctionStdDevCType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevC__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevCType assign_FunctionStdDevC(FunctionStdDevCType a) {
    FunctionStdDevCType ret = new FunctionStdDevCType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevC(swigCPtr, FunctionStdDevCType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionStdDevHType get_FunctionStdDevH() {
    FunctionStdDevHType ret = new FunctionStdDevHType(CxFModulePINVOKE.sg_Function_get_FunctionStdDevH__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionStdDevHType assign_FunctionStdDevH(FunctionStdDevHType a) {
    FunctionStdDevHType ret = new FunctionStdDevHType(CxFModulePINVOKE.sg_Function_assign_FunctionStdDevH(swigCPtr, FunctionStdDevHType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The AverageStdDev accessors cover only L, A and B.
  /// </summary>
  public FunctionAverageStdDevLType get_FunctionAverageStdDevL() {
    FunctionAverageStdDevLType ret = new FunctionAverageStdDevLType(CxFModulePINVOKE.sg_Function_get_FunctionAverageStdDevL__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionAverageStdDevLType assign_FunctionAverageStdDevL(FunctionAverageStdDevLType a) {
    FunctionAverageStdDevLType ret = new FunctionAverageStdDevLType(CxFModulePINVOKE.sg_Function_assign_FunctionAverageStdDevL(swigCPtr, FunctionAverageStdDevLType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionAverageStdDevAType get_FunctionAverageStdDevA() {
    FunctionAverageStdDevAType ret = new FunctionAverageStdDevAType(CxFModulePINVOKE.sg_Function_get_FunctionAverageStdDevA__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionAverageStdDevAType assign_FunctionAverageStdDevA(FunctionAverageStdDevAType a) {
    FunctionAverageStdDevAType ret = new FunctionAverageStdDevAType(CxFModulePINVOKE.sg_Function_assign_FunctionAverageStdDevA(swigCPtr, FunctionAverageStdDevAType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FunctionAverageStdDevBType get_FunctionAverageStdDevB() {
    FunctionAverageStdDevBType ret = new FunctionAverageStdDevBType(CxFModulePINVOKE.sg_Function_get_FunctionAverageStdDevB__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FunctionAverageStdDevBType assign_FunctionAverageStdDevB(FunctionAverageStdDevBType a) {
    FunctionAverageStdDevBType ret = new FunctionAverageStdDevBType(CxFModulePINVOKE.sg_Function_assign_FunctionAverageStdDevB(swigCPtr, FunctionAverageStdDevBType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code whether the current content meets its occurrence rules. No exception check
  /// follows, so the bool is the only result.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.sg_Function_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears native content through the same handle. This wrapper's ownership and handle are
  /// unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.sg_Function_reset(swigCPtr);
  }

}

}
}
}
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Adds target-specific fields to SampleType, along with clone and a static id.
/// </summary>
public class SampleTargetType : SampleType {
  /// <summary>
  /// This private field hides the base class's own handle. Each level keeps the pointer it was
  /// given: this class keeps cPtr, and the base keeps the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// setenum_Target passes these members to native code as ints, and getenum_Target casts ints
  /// back, so the order sets the values: ETarget_unknown is 0 and ETarget__Target_Custom is 6.
  /// </summary>
  public enum Eenum_Target {
    ETarget_unknown,
    ETarget__Target_IT8_dot_7_slash_1,
    ETarget__Target_IT8_dot_7_slash_2,
    ETarget__Target_IT8_dot_7_slash_3,
    ETarget__Target_IT8_dot_7_slash_4,
    ETarget__Target_ECI2002,
    ETarget__Target_Custom
  }

  /// <summary>
  /// SampleTargetTypeUpcast turns the pointer into the form the base expects. The base stores that
  /// result together with the ownership flag, which is the swigCMemOwn this class reads in Dispose.
  /// </summary>
  internal SampleTargetType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SampleTargetTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  internal static HandleRef getCPtr(SampleTargetType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SampleTargetType() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_SampleTargetType while the flag is still set, then clears it before
  /// chaining to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SampleTargetType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Runs inside the same lock. Because swigCMemOwn is already false, base.Dispose sees no
      // ownership left.
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates and owns a new native object. The base receives the upcast pointer to the same object.
  /// </summary>
  public SampleTargetType() : this(CxFModulePINVOKE.new_SampleTargetType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy-constructs natively. An exception recorded by native code is thrown once the wrapper
  /// exists.
  /// </summary>
  public SampleTargetType(SampleTargetType ar_rhs) : this(CxFModulePINVOKE.new_SampleTargetType__SWIG_1(SampleTargetType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership true, so disposing it frees the native copy. A zero
  /// pointer from native code yields null.
  /// </summary>
  public override SampleType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SampleTargetType_clone(swigCPtr);
    SampleTargetType ret = (cPtr == IntPtr.Zero) ? null : new SampleTargetType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Takes a SampleTargetType, so only objects of this type or subclasses can be swapped here.
  /// </summary>
  public void swap(SampleTargetType ar_rhs) {
    CxFModulePINVOKE.SampleTargetType_swap(swigCPtr, SampleTargetType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it reads and writes native state shared by all instances rather than state of one
  /// object.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SampleTargetType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.SampleTargetType_id_get();
      // The string is copied from the returned pointer, which is never freed here. A zero pointer
      // gives null.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// Reads through this object's handle, unlike the static id property, and copies the ANSI string
  /// without freeing the pointer.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.SampleTargetType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  /// <summary>
  /// Passes a_id to native code for comparison and returns its verdict.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SampleTargetType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The BSTR returned by native code is copied into a managed string and then freed here, so this
  /// wrapper owns each returned BSTR.
  /// </summary>
  public string get_CustomTarget() {
    IntPtr cPtr = CxFModulePINVOKE.SampleTargetType_get_CustomTarget(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    // Freeing after the copy keeps ret valid. Skipping this call would leak one BSTR per read.
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// The elmx_error result comes from an int cast. A pending native exception takes precedence and
  /// is thrown before the result is returned.
  /// </summary>
  public elmx_error set_CustomTarget(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleTargetType_set_CustomTarget(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset_/unset_ let callers test for and clear this optional field, while get_CustomTarget is
  /// read the same way as get_Target.
  /// </summary>
  public bool isset_CustomTarget() {
    bool ret = CxFModulePINVOKE.SampleTargetType_isset_CustomTarget(swigCPtr);
    return ret;
  }

  public void unset_CustomTarget() {
    CxFModulePINVOKE.SampleTargetType_unset_CustomTarget(swigCPtr);
  }

  /// <summary>
  /// Same BSTR handling as get_CustomTarget: copy, then free.
  /// </summary>
  public string get_Target() {
    IntPtr cPtr = CxFModulePINVOKE.SampleTargetType_get_Target(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// Sets Target from a string. Compare setenum_Target, which selects a value by its enum position.
  /// </summary>
  public elmx_error set_Target(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleTargetType_set_Target(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int from native code is cast without a range check, so an unexpected value gives an
  /// unnamed Eenum_Target value.
  /// </summary>
  public SampleTargetType.Eenum_Target getenum_Target() {
    SampleTargetType.Eenum_Target ret = (SampleTargetType.Eenum_Target)CxFModulePINVOKE.SampleTargetType_getenum_Target(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum's integer value. The bool reports whether native code accepted it.
  /// </summary>
  public bool setenum_Target(SampleTargetType.Eenum_Target a_set) {
    bool ret = CxFModulePINVOKE.SampleTargetType_setenum_Target(swigCPtr, (int)a_set);
    return ret;
  }

  /// <summary>
  /// Same occurrence check as in sg_Function, through this type's own entry point.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SampleTargetType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Resets native content through this level's handle.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.SampleTargetType_reset(swigCPtr);
  }

}

}
}
}
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Adds file and memory marshal/unmarshal to SampleTargetType. Construction, copying and disposal
/// follow the same layering as its base.
/// </summary>
public class SampleTarget : SampleTargetType {
  private HandleRef swigCPtr;

  /// <summary>
  /// SampleTargetUpcast converts the pointer before the base constructor runs
  /// SampleTargetTypeUpcast on that result in turn.
  /// </summary>
  internal SampleTarget(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SampleTargetUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  internal static HandleRef getCPtr(SampleTarget obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SampleTarget() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_SampleTarget and clears swigCMemOwn. The SampleTargetType.Dispose
  /// called next then finds no ownership and only zeroes its own handle before chaining on.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SampleTarget(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SampleTarget() : this(CxFModulePINVOKE.new_SampleTarget__SWIG_0(), true) {
  }

  public SampleTarget(SampleTarget ar_rhs) : this(CxFModulePINVOKE.new_SampleTarget__SWIG_1(SampleTarget.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes this object to the file named by ac_file_name. No pending-exception check follows, so
  /// the caller learns the outcome only from the returned elmx_error.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleTarget_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Fills this object from the named file and reports the outcome as an elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleTarget_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from ap_memory, passing a_memory_size with it. Both values go to native code unchanged.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleTarget_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}
}
}
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native object with a Header, an Owner and a Version, following the same ownership rules
/// as sg_Function.
/// </summary>
public class Preamble : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Preamble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Preamble obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Preamble() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Preamble(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Preamble() : this(CxFModulePINVOKE.new_Preamble__SWIG_0(), true) {
  }

  public Preamble(Preamble ar_rhs) : this(CxFModulePINVOKE.new_Preamble__SWIG_1(Preamble.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Preamble ar_rhs) {
    CxFModulePINVOKE.Preamble_swap(swigCPtr, Preamble.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Header wrapper is non-owning; disposing it does not delete the native Header.
  /// </summary>
  public Header get_Header() {
    Header ret = new Header(CxFModulePINVOKE.Preamble_get_Header__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Unlike Owner and Version, Header has no isset_/unset_ pair here.
  /// </summary>
  public Header assign_Header(Header a) {
    Header ret = new Header(CxFModulePINVOKE.Preamble_assign_Header(swigCPtr, Header.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning OwnerType wrapper. Use isset_Owner to tell whether Owner has been set.
  /// </summary>
  public OwnerType get_Owner() {
    OwnerType ret = new OwnerType(CxFModulePINVOKE.Preamble_get_Owner__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Assigns from a's native pointer; an exception recorded by native code is thrown after the
  /// call.
  /// </summary>
  public OwnerType assign_Owner(OwnerType a) {
    OwnerType ret = new OwnerType(CxFModulePINVOKE.Preamble_assign_Owner(swigCPtr, OwnerType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether Owner is set; unset_Owner clears it.
  /// </summary>
  public bool isset_Owner() {
    bool ret = CxFModulePINVOKE.Preamble_isset_Owner(swigCPtr);
    return ret;
  }

  public void unset_Owner() {
    CxFModulePINVOKE.Preamble_unset_Owner(swigCPtr);
  }

  /// <summary>
  /// Here Version is this namespace's wrapper class, not System.Version: a name in the enclosing
  /// namespace wins over the using directive.
  /// </summary>
  public Version get_Version() {
    Version ret = new Version(CxFModulePINVOKE.Preamble_get_Version__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper around what native code gives back after the assignment.
  /// </summary>
  public Version assign_Version(Version a) {
    Version ret = new Version(CxFModulePINVOKE.Preamble_assign_Version(swigCPtr, Version.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether Version is set; unset_Version clears it.
  /// </summary>
  public bool isset_Version() {
    bool ret = CxFModulePINVOKE.Preamble_isset_Version(swigCPtr);
    return ret;
  }

  public void unset_Version() {
    CxFModulePINVOKE.Preamble_unset_Version(swigCPtr);
  }

  /// <summary>
  /// Occurrence check over Preamble's content, returned without an exception check.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Preamble_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Resets native content. The handle and ownership of this wrapper are unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Preamble_reset(swigCPtr);
  }

}

}
}
}
