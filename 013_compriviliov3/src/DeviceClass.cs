namespace com.privilio.v3
{
   using System;
   using System.Runtime.InteropServices;

 
    /// <summary>
    /// Defines what kind of technique is used to project light from the instrument onto the measurement sample.
    /// The standard defines the following options:
    /// <p>
    /// 1) Spot measurement.
    /// 2) Scanning measurement.
    /// 3) Other. This must be defined via the pDeviceClassString attribute.
    /// </summary>
    public class DeviceClass : IDisposable {
    /// <summary>
    /// Values 1 to 3 map to the three techniques the standard allows; Other needs the free-text
    /// attribute as well.
    /// </summary>
    public enum Eenum_DeviceClass
    {
      /// <summary>
      /// Zero is what the attribute reports when no recognised value is set.
      /// </summary>
      EDeviceClass_unknown = 0,
  
      EDeviceClass__DeviceClass_Spot = 1,
      EDeviceClass__DeviceClass_Scanning = 2,
      EDeviceClass__DeviceClass_Other = 3
    } ;

   private HandleRef swigCPtr;
   /// <summary>
   /// True only while this wrapper is responsible for deleting the native object.
   /// </summary>
   protected bool swigCMemOwn;
  
   /// <summary>
   /// Wrappers built with cMemoryOwn true delete the native object on Dispose; with false they only
   /// refer to it.
   /// </summary>
   internal DeviceClass(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
   }
  
   internal static HandleRef getCPtr(DeviceClass obj) {
      // A null wrapper is passed to native code as a null pointer rather than throwing here, so
      // the native side decides what null means for each call.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }
  
   /// <summary>
   /// Last resort for wrappers that were never disposed; it runs on the finalizer thread, so native
   /// deletion happens at an unpredictable time.
   /// </summary>
   ~DeviceClass() {
      Dispose();
   }
  
   /// <summary>
   /// Idempotent: the handle is zeroed after the first call, so later calls, including the one from
   /// the finalizer, skip the native delete. The lock keeps two threads from deleting the same
   /// native object twice.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete so that a re-entrant Dispose cannot
          // delete the object a second time.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DeviceClass(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the native object, so any later
        // native call through it receives a null pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, so a disposed wrapper is never finalized again.
      GC.SuppressFinalize(this);
    }
   }
  public DeviceClass() : this(CxFModulePINVOKE.new_DeviceClass__SWIG_0(), true) {
  }

 
    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="ar_rhs">Input data to be copied.</param>
    public DeviceClass(DeviceClass ar_rhs) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_1(DeviceClass.getCPtr(ar_rhs)), true) {
    // Errors raised inside the native constructor are queued rather than thrown across the native
    // boundary; they are rethrown here, after the wrapper already owns the new native object.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
 }

  
    public virtual DeviceClass clone() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceClass_clone(swigCPtr);
    // The wrapper is created with cMemoryOwn true, so Dispose deletes the native clone.
    DeviceClass ret = (cPtr == IntPtr.Zero) ? null : new DeviceClass(cPtr, true);
    return ret;
  }


    /// <summary>
    /// Copy internal buffer from one object to another without duplicating attributes. It is the user's responsibility
    /// to make sure this is being done from a valid object.
    /// </summary>
    /// <param name="ar_rhs">The source object.</param>
    public void swap(DeviceClass ar_rhs) {
    CxFModulePINVOKE.DeviceClass_swap(swigCPtr, DeviceClass.getCPtr(ar_rhs));
    // After the native swap, a queued native error is rethrown here; checking before the call
    // would miss it.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

 
    /// <summary>
    /// Construct from a reader.
    /// </summary>
    /// <param name="ar_reader">Reader.</param>
    /// <param name="ap_error">Pointer to the error object. Typically ap_error =& amp; error. The error
    /// object gets updated by all the marshal functions. The ar_error object can be cleared and reused
    /// on subsequent calls.</param>
    public DeviceClass(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    // The native read may queue an error even though a pointer came back; it is rethrown before
    // the constructor returns.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
 

    /// <summary>
    /// Construct from a file.
    /// </summary>
    /// <param name="ac_file_name">Name of the file that needs to be loaded.</param>
    /// <param name="ap_error">Pointer to the error object. Typically ap_error =& amp; error. The error
    /// object gets updated by all the marshal functions. The ar_error object can be cleared and reused
    /// on subsequent calls.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error = &debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public DeviceClass(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }


    /// <summary>
    /// Construct from a file.
    /// </summary>
    /// <param name="ac_file_name">Name of the file that needs to be loaded.</param>
    /// <param name="ap_error">Pointer to the error object.</param>
    public DeviceClass(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }
 

    /// <summary>
    /// Construct from memory.
    /// </summary>
    /// <param name="ap_memory">Pointer to the memory from where to start constructing from.</param>
    /// <param name="a_memory_size">Size of the memory buffer.</param>
    /// <param name="ap_error">Pointer to the error object. Typically ap_error =& amp; error. The error
    /// object gets updated by all the marshal functions. The ar_error object can be cleared and reused
    /// on subsequent calls.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error =& amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public DeviceClass(System.String ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }


    /// <summary>
    /// Construct from memory.
    /// </summary>
    /// <param name="ap_memory">Pointer to the memory from where to start constructing from.</param>
    /// <param name="a_memory_size">Size of the memory buffer.</param>
    /// <param name="ap_error">Pointer to the error object.</param>
    public DeviceClass(System.String ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }
   
 
    /// <summary>
    /// Construct from info about any XML.
    /// </summary>
    /// <param name="ar_any_info">Any information (typically contructed from SC_reader.get_any_info() after a
    /// SC_reader::read is performed).</param>
    /// <param name="ap_error">Pointer to the error object. Typically ap_error =& amp; error. The error
    /// object gets updated by all the marshal functions. The ar_error object can be cleared and reused
    /// on subsequent calls.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error =& amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public DeviceClass(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// Construct from info about any XML.
    /// </summary>
    /// <param name="ar_any_info">Any information (typically contructed from SC_reader.get_any_info() after a
    /// SC_reader::read is performed).</param>
    /// <param name="ap_error">Pointer to the error object.</param>
    public DeviceClass(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceClass__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
   

    /// <summary>
    /// Returns the value of the attribute.
    /// </summary>
    public string get_DeviceClass() {
    IntPtr ptr = CxFModulePINVOKE.DeviceClass_get_DeviceClass(swigCPtr);
    // The native getter hands back a BSTR; it is copied into a managed string first and then freed
    // here, so dropping the free leaks native memory on every call and freeing before the copy
    // would read released memory.
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }


    /// <summary>
    /// Set the value of the DeviceClass attribute.
    /// </summary>
    public elmx_error set_DeviceClass(string pValue) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_set_DeviceClass(swigCPtr, pValue);
    // Two failure channels: a queued native exception is thrown, otherwise the returned error code
    // reports whether the string was accepted.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Returns the object in its C enumated value.
    /// </summary>
    public DeviceClass.Eenum_DeviceClass getenum_DeviceClass() {
    // The native integer is cast without range checking, so a value outside 0 to 3 comes back as
    // an undefined member rather than failing.
    DeviceClass.Eenum_DeviceClass ret = (DeviceClass.Eenum_DeviceClass)CxFModulePINVOKE.DeviceClass_getenum_DeviceClass(swigCPtr);
    return ret;
  }


    /// <summary>
    /// Set the value of the DeviceClass attribute.
    /// </summary>
    /// <param name="aenum_set">ENUM value of the DeviceClass attribute to set to.</param>
    /// <returns>False if operation fails. True if operation succeeds.</returns>
    public bool setenum_DeviceClass(DeviceClass.Eenum_DeviceClass aenum_set) {
    // The enum is passed to native code as its integer value, so the member numbers 0 to 3 have to
    // stay in step with the native enumeration.
    bool ret = CxFModulePINVOKE.DeviceClass_setenum_DeviceClass(swigCPtr, (int)aenum_set);
    return ret;
  }


    /// <summary>
    /// Check whether non optional element/attributes occurances are met.
    /// </summary>
    public bool is_occurs_ok() {
    // False means at least one required element or attribute is missing, so this should be checked
    // before marshalling.
    bool ret = CxFModulePINVOKE.DeviceClass_is_occurs_ok(swigCPtr);
    return ret;
  }


    public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceClass_ns_map();
    // The namespace map is wrapped without ownership, so disposing the returned object never
    // deletes the native map.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }


    /// <summary>
    /// Marshalls the information to file.
    /// </summary>
    /// <param name="ac_file_name">Name of the file that needs to be created.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error = &amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }


    /// <summary>
    /// Marshalls the information to file.
    /// </summary>
    /// <param name="ac_file_name">Name of the file that needs to be created.</param>
    public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }
 
 
    /// <summary>
    /// Marshalls the information to output stream.
    /// </summary>
    /// <param name="ar_sos">Stream where data should be marshalled.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error =& amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    // Stream marshalling can queue a native exception that is rethrown here; the file overloads
    // only report problems through the returned code.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Unmarshalls the element from a lmx encoded XML file.
    /// </summary>
    /// <param name="ac_file_name">Name of the file from which to read from.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error =& amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }


    /// <summary>
    /// Unmarshalls the element from a lmx encoded XML file.
    /// </summary>
    /// <param name="ac_file_name">Name of the file from which to read from.</param>
    public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }


    /// <summary>
    /// Unmarshalls the element from a lmx encoded XML from memory.
    /// </summary>
    /// <param name="ap_memory">Pointer to the memory where lmx encoded XML is stored.</param>
    /// <param name="a_memory_size">Size of the memory buffer.</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error =& amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public elmx_error unmarshal(System.String ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    // The size is passed separately from the string, so it has to describe the buffer that the
    // native reader will parse.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }


    /// <summary>
    /// Unmarshalls the element from a lmx encoded XML from memory.
    /// </summary>
    /// <param name="ap_memory">Pointer to the memory where lmx encoded XML is stored.</param>
    /// <param name="a_memory_size">Size of the memory buffer.</param>
    public elmx_error unmarshal(System.String ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }
 

    /// <summary>
    /// Unmarshalls the element from a lmx encoded XML contained in an object of type c_any_info.
    /// </summary>
    /// <param name="ar_any_info">Any information (typically contructed from SC_reader.get_any_info() after a
    /// SC_reader::read is performed).</param>
    /// <param name="ap_debug_error">Support for debug. Typically ap_debug_error =& amp; debug_error where debug_error
    /// is a member variable of a lmx::s_debug_error. This structure contains the file and line
    /// number where the error occured as well as a static array to store context for the
    /// error. Currently the context is user set via a public method in s_debug_error.</param>
    public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    // Reading from any-info can queue a native exception, which is rethrown before the error code
    // is returned.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Unmarshalls the element from a lmx encoded XML contained in an object of type c_any_info.
    /// </summary>
    /// <param name="ar_any_info">Any information (typically contructed from SC_reader.get_any_info() after a
    /// SC_reader::read is performed).</param>
    public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceClass_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    // Same exception check as the overload that takes a debug-error object.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
   

    /// <summary>
    /// Reset all attributes to default.
    /// </summary>
    public void reset() {
    // Returns the attribute to its default state; a later getenum call then reports whatever value
    // the native default maps to.
    CxFModulePINVOKE.DeviceClass_reset(swigCPtr);
  }

 
}
}
