/*
 * Wraps a native Length object, which holds a double value and a Units string, behind a pointer
 * held in a HandleRef. Each public constructor gets a fresh native pointer from CxFModulePINVOKE
 * and passes it to the internal constructor with ownership set to true. Accessors, marshal and
 * unmarshal overloads all forward that same handle to native calls. Dispose deletes the native
 * object only when the wrapper owns it, then zeroes the handle.
 */
namespace com.privilio.v3 {
using System;


/// 
///  XML schema
///  <code>
///  < element name = "Length" maxOccurs = "1" minOccurs = "1" >
///    < annotation >
///      < documentation > The Length element specifies a length.
/// </documentation>
///    </annotation>
///    <complexType>
///      <simpleContent>
///        <extension base="xs:double">
///          <attribute name="Units" type="cd:units" use="required"/>
///        </extension>
///      </simpleContent>
///    </complexType>
///  </element>
///  </code>
/// 
public class Length : IDisposable {
  /// <summary>
  /// Pointer to the native object, paired with this wrapper so the wrapper stays reachable for the
  /// length of each native call; set to a zero pointer after Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before the delete so the delete
  /// runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal Length(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  /// <summary>
  /// Gives the handle to pass into native calls; a null wrapper becomes a zero pointer instead of
  /// throwing, which is how null optional arguments such as ap_debug_error reach native code.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Length obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Sends the finalizer through Dispose so an owned native object that was never disposed is still
  /// deleted when the wrapper is collected.
  /// </summary>
  ~Length() {
    Dispose();
  }

  /// <summary>
  /// A non-owning wrapper only drops its handle, while an owning one also deletes the native
  /// object. Because the handle is zeroed, a second Dispose skips both steps. SuppressFinalize
  /// keeps the finalizer from running after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Length(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every public constructor passes true for ownership, so each of these wrappers deletes its
  /// native object when disposed.
  /// </summary>
  public Length() : this(CxFModulePINVOKE.new_Length__SWIG_0(), true) {
  }

  /// <summary>
  /// A native error raised during the copy is held as a pending exception and rethrown here, after
  /// the wrapper already holds the returned pointer.
  /// </summary>
  public Length(Length ar_rhs) : this(CxFModulePINVOKE.new_Length__SWIG_1(Length.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// the copy constructor just makes a shallow copy of the object;
  /// users who need a deep copy need to make an explicit call to clone
  public virtual Length clone() {
    IntPtr cPtr = CxFModulePINVOKE.Length_clone(swigCPtr);
    // Returns null when native code returns a zero pointer. The new wrapper is created with the
    // owning flag set to true.
    Length ret = (cPtr == IntPtr.Zero) ? null : new Length(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only native code acts here: neither wrapper's handle nor its ownership flag changes. A pending
  /// native exception is rethrown after the call.
  /// </summary>
  public void swap(Length ar_rhs) {
    CxFModulePINVOKE.Length_swap(swigCPtr, Length.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// @name reader initialization constructors
  /// Initialize object using a reader.
  /// 
  public Length(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Length__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    // Rethrows any native error that was raised while the object was read from ar_reader.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// 
  /// Initialize object using the XML file named 
  /// @arg @c ac_file_name.
  /// 
  public Length(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Length__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Same as the file constructor above but without a debug record. Neither file constructor checks
  /// for a pending native exception.
  /// </summary>
  public Length(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Length__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// 
  /// Initialize object using the XML in the memory block
  /// pointed to by @arg @c ap_memory.
  /// 
  public Length(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Length__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// a_memory_size is passed along with the string unchanged. Like the file constructors, neither
  /// memory constructor checks for a pending exception.
  /// </summary>
  public Length(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Length__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from ar_any_info and rethrows any pending native exception.
  /// </summary>
  public Length(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Length__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Length(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Length__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns a BSTR. PtrToStringBSTR copies it into a managed string, and FreeBSTR then
  /// releases the native copy, so the caller owns only the managed string.
  /// </summary>
  public string get_Units() {
    IntPtr ret = CxFModulePINVOKE.Length_get_Units(swigCPtr);
    string v = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return v;
  }

  /// <summary>
  /// The native status is cast to elmx_error. A pending native exception is thrown before that
  /// status is returned.
  /// </summary>
  public elmx_error set_Units(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_set_Units(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the double content of the element straight from the native object.
  /// </summary>
  public double get_Length() {
    double ret = CxFModulePINVOKE.Length_get_Length(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error; unlike set_Units, it does not check for a pending
  /// exception.
  /// </summary>
  public elmx_error set_Length(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_set_Length(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// The result comes entirely from the native side.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Length_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no instance handle is passed. The wrapper is created non-owning, so disposing it
  /// never deletes the native map, and a zero pointer yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Length_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// @name Marshalling functions
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Writes to the named file and returns the native status without a pending-exception check.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    // The only marshal overload that rethrows a pending native exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Reads from the named file into this object; the status is returned without a
    // pending-exception check.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    // Reads a_memory_size units of ap_memory; neither memory overload checks for a pending
    // exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // Both c_any_info overloads rethrow a pending native exception before returning the status.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Length_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // The native call works through this wrapper's handle, so the wrapper stays usable afterwards.
    CxFModulePINVOKE.Length_reset(swigCPtr);
  }

}

}
