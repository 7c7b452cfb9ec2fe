/*
 * Wraps a native collection of six optional colour-space-specification elements, plus a derived
 * element class that adds marshalling to a file and from a file or memory. Each wrapper holds a
 * HandleRef to its native object and a flag saying whether it owns that object. Every call passes
 * the handle to a CxFModulePINVOKE entry point, and all data stays on the native side. Wrappers
 * made by the public constructors own their object and free it in Dispose or the finalizer.
 * Wrappers returned by the get_ and assign_ accessors are created without ownership. After calls
 * that can raise a native error, SWIGPendingException is checked and any pending error is rethrown
 * as a managed exception.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;


 /// <summary>
 ///<para> CollectionColorSpaceSpecificationType
 ///complexType;</para>
 ///
 /// <para>Machine_Understandable_Tolerances_-_Measurement_Capabilities, Default_ColorSpace_-_Measurement_Capabilities.</para>
 /// </summary>
public class CollectionColorSpaceSpecificationType : IDisposable {

  /// <summary>
  /// Handle to the native object. Because this wrapper is its HandleRef owner, the wrapper cannot
  /// be collected while a native call that received the handle is still running.
  /// </summary>
  internal HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is protected so derived wrappers
  /// can clear it before calling base.Dispose, which stops a second delete.
  /// </summary>
  protected bool   swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose frees it: the accessors
  /// below pass false and the public constructors pass true.
  /// </summary>
  internal CollectionColorSpaceSpecificationType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper reach native calls as a zero pointer instead of throwing
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(CollectionColorSpaceSpecificationType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fallback for when Dispose is never called. It takes the same release path, so an owned native
  /// object is deleted at most once.
  /// </summary>
  ~CollectionColorSpaceSpecificationType() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so that an explicit Dispose and the finalizer cannot both delete. A
  /// second call finds a zero handle and only resets state.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // Deletes only when a pointer is present and owned. Non-owning wrappers from get_ or assign_
      // skip this branch and only drop their handle.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Cleared before the native delete, so any later pass through Dispose sees no ownership.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_CollectionColorSpaceSpecificationType(swigCPtr);
      }
      // After this line, any method called on the disposed wrapper passes a zero pointer to native
      // code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

 
  /// <summary>
  /// Creates a new native object and takes ownership of it.
  /// </summary>
  public CollectionColorSpaceSpecificationType() : this(CxFModulePINVOKE.new_CollectionColorSpaceSpecificationType__SWIG_0(), true) {
  }

 
  /// <summary>
  /// Copy constructor: ar_rhs's handle goes to the native copy routine, and the new wrapper owns
  /// the result. A null ar_rhs is sent as a zero pointer.
  /// </summary>
  public CollectionColorSpaceSpecificationType(CollectionColorSpaceSpecificationType ar_rhs) : this(CxFModulePINVOKE.new_CollectionColorSpaceSpecificationType__SWIG_1(CollectionColorSpaceSpecificationType.getCPtr(ar_rhs)), true) {
    // If the native copy recorded an error, the constructor throws here instead of returning
    // normally.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  /// <summary>
  /// Passes both handles to the native swap. The managed handles and ownership flags of the two
  /// wrappers are not changed by this call.
  /// </summary>
  public  void swap(CollectionColorSpaceSpecificationType ar_rhs) {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_swap(swigCPtr, CollectionColorSpaceSpecificationType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ColorSpaceSpecificationSpectrumGeneric(),
 ///assign_ColorSpaceSpecificationSpectrumGeneric() and test using method
 ///isset_ColorSpaceSpecificationSpectrumGeneric().</para>
 /// </summary>
 
  public  ColorSpaceSpecificationSpectrumGenericType get_ColorSpaceSpecificationSpectrumGeneric() {
    // Wrapped with ownership false, so disposing the returned object never frees the element. Each
    // call builds a new wrapper, so two calls give two distinct managed objects.
    ColorSpaceSpecificationSpectrumGenericType ret = new ColorSpaceSpecificationSpectrumGenericType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ColorSpaceSpecificationSpectrumGenericType assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGenericType a) {
    // Sends a's handle to native code and wraps the returned pointer without ownership. a keeps
    // its own ownership flag, so the caller still disposes a as before.
    ColorSpaceSpecificationSpectrumGenericType ret = new ColorSpaceSpecificationSpectrumGenericType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGenericType.getCPtr(a)), false);
    // Errors raised during native assignment surface here as exceptions, unlike get_, which has no
    // such check.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence test for this optional element, answered natively. unset_ is the matching call that
  /// clears it.
  /// </summary>
  public  bool isset_ColorSpaceSpecificationSpectrumGeneric() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_isset_ColorSpaceSpecificationSpectrumGeneric(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike assign_.
  /// </summary>
  public  void unset_ColorSpaceSpecificationSpectrumGeneric() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_unset_ColorSpaceSpecificationSpectrumGeneric(swigCPtr);
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ColorSpaceSpecificationSpectrumSpectral(),
 ///assign_ColorSpaceSpecificationSpectrumSpectral() and test using method
 ///isset_ColorSpaceSpecificationSpectrumSpectral().</para>
 /// </summary>
 
  public  ColorSpaceSpecificationSpectrumSpectralType get_ColorSpaceSpecificationSpectrumSpectral() {
    // Same pattern as the spectrum-generic accessors above: a non-owning get_, an assign_ with an
    // error check, and isset_/unset_. It repeats for the tristimulus and the three emissive
    // elements.
    ColorSpaceSpecificationSpectrumSpectralType ret = new ColorSpaceSpecificationSpectrumSpectralType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_get_ColorSpaceSpecificationSpectrumSpectral__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ColorSpaceSpecificationSpectrumSpectralType assign_ColorSpaceSpecificationSpectrumSpectral(ColorSpaceSpecificationSpectrumSpectralType a) {
    ColorSpaceSpecificationSpectrumSpectralType ret = new ColorSpaceSpecificationSpectrumSpectralType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_assign_ColorSpaceSpecificationSpectrumSpectral(swigCPtr, ColorSpaceSpecificationSpectrumSpectralType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool isset_ColorSpaceSpecificationSpectrumSpectral() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_isset_ColorSpaceSpecificationSpectrumSpectral(swigCPtr);
    return ret;
  }

  public  void unset_ColorSpaceSpecificationSpectrumSpectral() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_unset_ColorSpaceSpecificationSpectrumSpectral(swigCPtr);
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ColorSpaceSpecificationSpectrumTristimulus(),
 ///assign_ColorSpaceSpecificationSpectrumTristimulus() and test using method
 ///isset_ColorSpaceSpecificationSpectrumTristimulus().</para>
 /// </summary>
 
  public  ColorSpaceSpecificationSpectrumTristimulusType get_ColorSpaceSpecificationSpectrumTristimulus() {
    ColorSpaceSpecificationSpectrumTristimulusType ret = new ColorSpaceSpecificationSpectrumTristimulusType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ColorSpaceSpecificationSpectrumTristimulusType assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulusType a) {
    ColorSpaceSpecificationSpectrumTristimulusType ret = new ColorSpaceSpecificationSpectrumTristimulusType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulusType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool isset_ColorSpaceSpecificationSpectrumTristimulus() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_isset_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr);
    return ret;
  }

  public  void unset_ColorSpaceSpecificationSpectrumTristimulus() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_unset_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr);
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ColorSpaceSpecificationEmissiveGeneric(),
 ///assign_ColorSpaceSpecificationEmissiveGeneric() and test using method
 ///isset_ColorSpaceSpecificationEmissiveGeneric().</para>
 /// </summary>
 
  public  ColorSpaceSpecificationEmissiveGenericType get_ColorSpaceSpecificationEmissiveGeneric() {
    ColorSpaceSpecificationEmissiveGenericType ret = new ColorSpaceSpecificationEmissiveGenericType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_get_ColorSpaceSpecificationEmissiveGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ColorSpaceSpecificationEmissiveGenericType assign_ColorSpaceSpecificationEmissiveGeneric(ColorSpaceSpecificationEmissiveGenericType a) {
    ColorSpaceSpecificationEmissiveGenericType ret = new ColorSpaceSpecificationEmissiveGenericType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_assign_ColorSpaceSpecificationEmissiveGeneric(swigCPtr, ColorSpaceSpecificationEmissiveGenericType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool isset_ColorSpaceSpecificationEmissiveGeneric() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_isset_ColorSpaceSpecificationEmissiveGeneric(swigCPtr);
    return ret;
  }

  public  void unset_ColorSpaceSpecificationEmissiveGeneric() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_unset_ColorSpaceSpecificationEmissiveGeneric(swigCPtr);
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ColorSpaceSpecificationEmissiveSpectral(),
 ///assign_ColorSpaceSpecificationEmissiveSpectral() and test using method
 ///isset_ColorSpaceSpecificationEmissiveSpectral().</para>
 /// </summary>
 
  public  ColorSpaceSpecificationEmissiveSpectralType get_ColorSpaceSpecificationEmissiveSpectral() {
    ColorSpaceSpecificationEmissiveSpectralType ret = new ColorSpaceSpecificationEmissiveSpectralType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_get_ColorSpaceSpecificationEmissiveSpectral__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ColorSpaceSpecificationEmissiveSpectralType assign_ColorSpaceSpecificationEmissiveSpectral(ColorSpaceSpecificationEmissiveSpectralType a) {
    ColorSpaceSpecificationEmissiveSpectralType ret = new ColorSpaceSpecificationEmissiveSpectralType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_assign_ColorSpaceSpecificationEmissiveSpectral(swigCPtr, ColorSpaceSpecificationEmissiveSpectralType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool isset_ColorSpaceSpecificationEmissiveSpectral() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_isset_ColorSpaceSpecificationEmissiveSpectral(swigCPtr);
    return ret;
  }

  public  void unset_ColorSpaceSpecificationEmissiveSpectral() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_unset_ColorSpaceSpecificationEmissiveSpectral(swigCPtr);
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ColorSpaceSpecificationEmissiveTristimulus(),
 ///assign_ColorSpaceSpecificationEmissiveTristimulus() and test using method
 ///isset_ColorSpaceSpecificationEmissiveTristimulus().</para>
 /// </summary>
 
  public  ColorSpaceSpecificationEmissiveTristimulusType get_ColorSpaceSpecificationEmissiveTristimulus() {
    ColorSpaceSpecificationEmissiveTristimulusType ret = new ColorSpaceSpecificationEmissiveTristimulusType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_get_ColorSpaceSpecificationEmissiveTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ColorSpaceSpecificationEmissiveTristimulusType assign_ColorSpaceSpecificationEmissiveTristimulus(ColorSpaceSpecificationEmissiveTristimulusType a) {
    ColorSpaceSpecificationEmissiveTristimulusType ret = new ColorSpaceSpecificationEmissiveTristimulusType(CxFModulePINVOKE.CollectionColorSpaceSpecificationType_assign_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr, ColorSpaceSpecificationEmissiveTristimulusType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool isset_ColorSpaceSpecificationEmissiveTristimulus() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_isset_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr);
    return ret;
  }

  public  void unset_ColorSpaceSpecificationEmissiveTristimulus() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_unset_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr);
  }

  /// <summary>
  /// The native check comes back only as a bool; nothing is thrown from here.
  /// </summary>
  public  bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CollectionColorSpaceSpecificationType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Resets the native content; the wrapper's handle and ownership flag stay as they are.
  /// </summary>
  public  void reset() {
    CxFModulePINVOKE.CollectionColorSpaceSpecificationType_reset(swigCPtr);
  }

}


 /// <summary>
 ///<para> CollectionColorSpaceSpecification
 ///complexType;</para>
 ///
 /// <para>Machine_Understandable_Tolerances_-_Measurement_Capabilities, Default_ColorSpace_-_Measurement_Capabilities.</para>
 /// </summary>
public class CollectionColorSpaceSpecification : CollectionColorSpaceSpecificationType {
  /// <summary>
  /// Hides the base field. This one keeps the pointer in the derived class's native type, while the
  /// base keeps the upcast pointer used by the inherited accessors.
  /// </summary>
  internal HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the natively upcast pointer with the same ownership flag, and this
  /// class stores the original pointer for its own calls.
  /// </summary>
  internal CollectionColorSpaceSpecification(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.CollectionColorSpaceSpecificationUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns this class's handle. Calling the base getCPtr on the same object gives the upcast
  /// handle instead.
  /// </summary>
  internal static HandleRef getCPtr(CollectionColorSpaceSpecification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CollectionColorSpaceSpecification() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived native destructor, then calls base.Dispose. Because swigCMemOwn is
  /// already false, the base only clears its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Must happen before base.Dispose; otherwise the base would issue its own delete on the
        // same native object.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_CollectionColorSpaceSpecification(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Runs inside the lock, so the base clean-up cannot interleave with another Dispose on this
      // object.
      base.Dispose();
    }
  }

 
  /// <summary>
  /// Owning constructor. The true flag reaches the base too, but it is consumed by this class's
  /// Dispose.
  /// </summary>
  public CollectionColorSpaceSpecification() : this(CxFModulePINVOKE.new_CollectionColorSpaceSpecification__SWIG_0(), true) {
  }

 
  public CollectionColorSpaceSpecification(CollectionColorSpaceSpecification ar_rhs) : this(CxFModulePINVOKE.new_CollectionColorSpaceSpecification__SWIG_1(CollectionColorSpaceSpecification.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  /// <summary>
  /// Native marshal to the named file. The native status is cast to elmx_error and returned, not
  /// thrown.
  /// </summary>
  public  elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CollectionColorSpaceSpecification_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

 
  /// <summary>
  /// Native unmarshal from the named file into this object, with the status returned as elmx_error.
  /// </summary>
  public  elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CollectionColorSpaceSpecification_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

 
  /// <summary>
  /// Memory overload: ap_memory and its length a_memory_size are passed unchanged to native code,
  /// and the status is returned the same way.
  /// </summary>
  public  elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CollectionColorSpaceSpecification_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}
