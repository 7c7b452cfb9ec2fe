/*
 * Wraps a native choice that holds either a ProfileFile element or a URI string. getchosen reports
 * which alternative is set, using the elmx_chosen enum, whose Echoice_not_set value covers the
 * case where neither is chosen. Ownership and disposal follow the usual pattern: public
 * constructors own the native object, and accessor results do not. get_ProfileURI receives a BSTR
 * from native code, copies it into a managed string and frees it.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;


 /// <summary>
 ///<para> ProfileChoice
 ///Anonymous_complexType;</para>
 ///
 /// <para>colorspace_-_transformation, device-profile_-_color_conversion.</para>
 /// </summary>
public class ProfileChoice : IDisposable {

  internal HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object in Dispose.
  /// </summary>
  protected bool   swigCMemOwn;

  internal ProfileChoice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfileChoice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileChoice() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper with a live pointer deletes. A second Dispose sees a zero handle.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ProfileChoice(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }


	/// <summary>
	/// Order must match the native integer values, because getchosen casts the native result
	/// straight to this enum.
	/// </summary>
	public enum elmx_chosen { EProfileFile, EProfileURI, Echoice_not_set };

 
  public ProfileChoice() : this(CxFModulePINVOKE.new_ProfileChoice__SWIG_0(), true) {
  }

 
  public ProfileChoice(ProfileChoice ar_rhs) : this(CxFModulePINVOKE.new_ProfileChoice__SWIG_1(ProfileChoice.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  public  void swap(ProfileChoice ar_rhs) {
    CxFModulePINVOKE.ProfileChoice_swap(swigCPtr, ProfileChoice.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
  public  ProfileChoice.elmx_chosen getchosen() {
    // Direct integer cast, so a native value outside the three members still produces an unnamed
    // enum value.
    ProfileChoice.elmx_chosen ret = (ProfileChoice.elmx_chosen)CxFModulePINVOKE.ProfileChoice_getchosen(swigCPtr);
    return ret;
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ProfileFile() and
 ///assign_ProfileFile().</para>
 /// </summary>
 
  public  ProfileFile get_ProfileFile() {
    // Non-owning wrapper: disposing it does not free the ProfileFile inside this choice.
    ProfileFile ret = new ProfileFile(CxFModulePINVOKE.ProfileChoice_get_ProfileFile__SWIG_0(swigCPtr), false);
    return ret;
  }

  public  ProfileFile assign_ProfileFile(ProfileFile a) {
    // a's ownership is unaffected. The result wraps the native return pointer without ownership.
    ProfileFile ret = new ProfileFile(CxFModulePINVOKE.ProfileChoice_assign_ProfileFile(swigCPtr, ProfileFile.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


 /// <summary>
 ///<para>Element can be accessed by method get_ProfileURI() and
 ///set_ProfileURI().</para>
 /// </summary>
 
  public  string get_ProfileURI() {
    IntPtr ptr = CxFModulePINVOKE.ProfileChoice_get_ProfileURI(swigCPtr);
// The managed copy is made before the BSTR is freed; reversing these two lines would read freed
// memory.
string ret = Marshal.PtrToStringBSTR(ptr);
Marshal.FreeBSTR(ptr);;
    return ret;
  }

  public  elmx_error set_ProfileURI(string a) {
    // The status comes back as elmx_error, and exceptions recorded by the native side are
    // rethrown.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileChoice_set_ProfileURI(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ProfileChoice_is_occurs_ok(swigCPtr);
    return ret;
  }

  public  void reset() {
    CxFModulePINVOKE.ProfileChoice_reset(swigCPtr);
  }

}

}
