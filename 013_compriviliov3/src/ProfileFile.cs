/*
 * Wraps a native ProfileFile, which holds binary data and an optional ProfileName string, using
 * the same pattern as Length: the handle is owned when built by a public constructor and deleted
 * once in Dispose. The optional attribute can be read, set, tested and cleared through four native
 * calls. The binary content is handed out as a non-owning c_binary wrapper.
 */
namespace com.privilio.v3 {
using System;


/// 
///  XML schema
///  <code>
///  < element name = "ProfileFile" maxOccurs = "1" minOccurs = "0" >
///    < annotation >
///      < documentation > Binary data of an International Color Consortium (ICC) color profile .
/// </documentation>
///    </annotation>
///    <complexType>
///      <simpleContent>
///        <extension base="cd:base64Binary">
///          <attribute name="ProfileName" type="cd:token" use="optional"/>
///        </extension>
///      </simpleContent>
///    </complexType>
///  </element>
///  </code>
/// 
public class ProfileFile : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; cleared before the delete so it runs at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;
  internal ProfileFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ProfileFile obj) {
    // A null wrapper maps to a zero pointer, so a null argument reaches native code instead of
    // throwing here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileFile() {
    Dispose();
  }

  /// <summary>
  /// Same rules as Length.Dispose: delete only when owned, then zero the handle so repeat calls do
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ProfileFile(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public ProfileFile() : this(CxFModulePINVOKE.new_ProfileFile__SWIG_0(), true) {
  }

  public ProfileFile(ProfileFile ar_rhs) : this(CxFModulePINVOKE.new_ProfileFile__SWIG_1(ProfileFile.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// the copy constructor just makes a shallow copy of the object;
  /// users who need a deep copy need to make an explicit call to clone
  public virtual ProfileFile clone() {
    IntPtr cPtr = CxFModulePINVOKE.ProfileFile_clone(swigCPtr);
    ProfileFile ret = (cPtr == IntPtr.Zero) ? null : new ProfileFile(cPtr, true);
    return ret;
  }

  public void swap(ProfileFile ar_rhs) {
    CxFModulePINVOKE.ProfileFile_swap(swigCPtr, ProfileFile.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_ProfileName() {
    IntPtr ret = CxFModulePINVOKE.ProfileFile_get_ProfileName(swigCPtr);
    // Copies the native BSTR into a managed string, then frees the native copy.
    string v = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return v;
  }

  public elmx_error set_ProfileName(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileFile_set_ProfileName(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer comes from the native object; unset_ProfileName below clears the attribute through
  /// a separate native call.
  /// </summary>
  public bool isset_ProfileName() {
    bool ret = CxFModulePINVOKE.ProfileFile_isset_ProfileName(swigCPtr);
    return ret;
  }

  public void unset_ProfileName() {
    CxFModulePINVOKE.ProfileFile_unset_ProfileName(swigCPtr);
  }

  public c_binary get_ProfileFile() {
    // Wrapped with ownership false, so disposing the returned c_binary never deletes the native
    // data it points to.
    c_binary ret = new c_binary(CxFModulePINVOKE.ProfileFile_get_ProfileFile(swigCPtr), false);
    return ret;
  }

  public elmx_error set_ProfileFile(c_binary a) {
    // c_binary.getCPtr turns a null argument into a zero pointer. A pending native exception is
    // thrown before the status is returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileFile_set_ProfileFile(swigCPtr, c_binary.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ProfileFile_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ProfileFile_reset(swigCPtr);
  }

}

}
