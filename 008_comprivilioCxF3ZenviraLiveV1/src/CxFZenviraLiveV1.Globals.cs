/*
 * Exposes native library routines and constants to .NET as static members of one class. Each
 * wrapper passes its arguments to a matching native entry point on CxFZenviraLiveV1PINVOKE and
 * returns the result, converting string and handle types on the way. Many wrappers then check
 * whether the native call queued an exception in SWIGPendingException and throw it in managed
 * code. Wrappers that receive a BSTR copy it into a managed string and free the native buffer
 * before returning. The integer constants at the end are read from native getters once, when the
 * class's static fields are initialized.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {

/// <summary>
/// Static-only facade: it holds no instance state, and every call goes straight to the native side.
/// </summary>
public class CxFZenviraLiveV1 {
  /// <summary>
  /// Forwards the native handle of the opaque binary wrapper to the native test and returns its
  /// boolean result.
  /// </summary>
  public static bool empty(SWIGTYPE_p_c_binary ar_binary) {
    bool ret = CxFZenviraLiveV1PINVOKE.empty(SWIGTYPE_p_c_binary.getCPtr(ar_binary));
    // A native error cannot cross the P/Invoke boundary as an exception, so it is queued and
    // rethrown here, after the return value has been read.
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This wrapper does not check for a pending native exception, unlike most wrappers in this
  /// class.
  /// </summary>
  public static string inittouristring(string ap_string) {
    System.IntPtr cPtr = CxFZenviraLiveV1PINVOKE.inittouristring(ap_string);
    // The BSTR must be copied into a managed string before FreeBSTR runs, because reading it after
    // the free would touch released memory.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    // Freeing the BSTR here means the caller receives only a managed string and owns no native
    // buffer.
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// The string is marshalled directly by the P/Invoke declaration, so no pointer is freed here.
  /// </summary>
  public static string inittostring(string ap_string) {
    string ret = CxFZenviraLiveV1PINVOKE.inittostring(ap_string);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so any int value, including one not defined on
  /// elmx_error, reaches native code.
  /// </summary>
  public static string get_error_description(elmx_error a_error_code) {
    // Copies the returned pointer as an ANSI C string into a managed string. No memory is freed
    // here.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(CxFZenviraLiveV1PINVOKE.get_error_description((int)a_error_code));
    return ret;
  }

  /// <summary>
  /// Static property backed by native global state: the setter writes it, and each get returns a
  /// fresh managed copy.
  /// </summary>
  public static string m_unused_non_mixed_text {
    set {
      CxFZenviraLiveV1PINVOKE.m_unused_non_mixed_text_set(value);
      if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The getter reads a BSTR pointer that it must free itself, using the same copy-then-free
      // order as the methods above.
      System.IntPtr cPtr = CxFZenviraLiveV1PINVOKE.m_unused_non_mixed_text_get();
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      // The pending-exception check comes after the BSTR is freed, so the buffer is released even
      // when the call throws.
      if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The six character-class checks (xisalpha through xisprint) take an int code and skip the
  /// pending-exception check.
  /// </summary>
  public static bool xisalpha(int x) {
    bool ret = CxFZenviraLiveV1PINVOKE.xisalpha(x);
    return ret;
  }

  public static bool xisspace(int x) {
    bool ret = CxFZenviraLiveV1PINVOKE.xisspace(x);
    return ret;
  }

  public static bool xisalnum(int x) {
    bool ret = CxFZenviraLiveV1PINVOKE.xisalnum(x);
    return ret;
  }

  public static bool xisdigit(int x) {
    bool ret = CxFZenviraLiveV1PINVOKE.xisdigit(x);
    return ret;
  }

  public static bool xisxdigit(int x) {
    bool ret = CxFZenviraLiveV1PINVOKE.xisxdigit(x);
    return ret;
  }

  public static bool xisprint(int x) {
    bool ret = CxFZenviraLiveV1PINVOKE.xisprint(x);
    return ret;
  }

  /// <summary>
  /// The first overload leaves the length of ap_rhs to native code. The next overload passes it
  /// explicitly as a_rhs_len. Both pass the a_first and a_num ranges through unchanged.
  /// </summary>
  public static int stringncompare(string ar_lhs, string ap_rhs, uint a_first, uint a_num) {
    int ret = CxFZenviraLiveV1PINVOKE.stringncompare__SWIG_0(ar_lhs, ap_rhs, a_first, a_num);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int stringncompare(string ar_lhs, string ap_rhs, uint a_rhs_len, uint a_first, uint a_num) {
    int ret = CxFZenviraLiveV1PINVOKE.stringncompare__SWIG_1(ar_lhs, ap_rhs, a_rhs_len, a_first, a_num);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The integer result comes straight from native code and is not normalized here.
  /// </summary>
  public static int stringcompare(string ar_lhs, string ap_rhs, uint a_rhs_len) {
    int ret = CxFZenviraLiveV1PINVOKE.stringcompare(ar_lhs, ap_rhs, a_rhs_len);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native length as a uint, so the count can never be negative.
  /// </summary>
  public static uint length(string ar_utf8_string) {
    uint ret = CxFZenviraLiveV1PINVOKE.length(ar_utf8_string);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both bound checks hand the string and a_length to native code and return its verdict
  /// unchanged.
  /// </summary>
  public static bool is_min_length_ok(string ar_utf8_string, uint a_length) {
    bool ret = CxFZenviraLiveV1PINVOKE.is_min_length_ok(ar_utf8_string, a_length);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_max_length_ok(string ar_utf8_string, uint a_length) {
    bool ret = CxFZenviraLiveV1PINVOKE.is_max_length_ok(ar_utf8_string, a_length);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three is_valid_* checks each return a native boolean result and rethrow any queued native
  /// exception.
  /// </summary>
  public static bool is_valid_bool(string ar_s) {
    bool ret = CxFZenviraLiveV1PINVOKE.is_valid_bool(ar_s);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_valid_float(string ar_s) {
    bool ret = CxFZenviraLiveV1PINVOKE.is_valid_float(ar_s);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_valid_integer(string value) {
    bool ret = CxFZenviraLiveV1PINVOKE.is_valid_integer(value);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// total_digits and fraction_digits return native int counts for the given string.
  /// </summary>
  public static int total_digits(string ar_value) {
    int ret = CxFZenviraLiveV1PINVOKE.total_digits(ar_value);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int fraction_digits(string ar_value) {
    int ret = CxFZenviraLiveV1PINVOKE.fraction_digits(ar_value);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# resolves the swap overload from the argument types at compile time. Each overload passes
  /// the two native handles to its own native entry point.
  /// </summary>
  public static void swap(c_big_int ar_lhs, c_big_int ar_rhs) {
    CxFZenviraLiveV1PINVOKE.swap__SWIG_2(c_big_int.getCPtr(ar_lhs), c_big_int.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public static void swap(c_decimal ar_lhs, c_decimal ar_rhs) {
    CxFZenviraLiveV1PINVOKE.swap__SWIG_3(c_decimal.getCPtr(ar_lhs), c_decimal.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public static void swap(c_binary ar_lhs, c_binary ar_rhs) {
    CxFZenviraLiveV1PINVOKE.swap__SWIG_4(c_binary.getCPtr(ar_lhs), c_binary.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These two overloads take opaque pointer wrappers, so the handles are passed through without
  /// any typed conversion.
  /// </summary>
  public static void swap(SWIGTYPE_p_lmx__ct_qnameT_std__string_t ar_lhs, SWIGTYPE_p_lmx__ct_qnameT_std__string_t ar_rhs) {
    CxFZenviraLiveV1PINVOKE.swap__SWIG_5(SWIGTYPE_p_lmx__ct_qnameT_std__string_t.getCPtr(ar_lhs), SWIGTYPE_p_lmx__ct_qnameT_std__string_t.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public static void swap(SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t ar_lhs, SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t ar_rhs) {
    CxFZenviraLiveV1PINVOKE.swap__SWIG_6(SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t.getCPtr(ar_lhs), SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a BSTR, so it copies and frees it like inittouristring, then rethrows any pending
  /// native error.
  /// </summary>
  public static string convert(string ar_in) {
    System.IntPtr cPtr = CxFZenviraLiveV1PINVOKE.convert__SWIG_0(ar_in);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike convert and convert_to_wide, this result is marshalled directly as a string, so there
  /// is no pointer to free.
  /// </summary>
  public static string convert_to_narrow(string ar_in) {
    string ret = CxFZenviraLiveV1PINVOKE.convert_to_narrow__SWIG_0(ar_in);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string convert_to_wide(string ar_in) {
    System.IntPtr cPtr = CxFZenviraLiveV1PINVOKE.convert_to_wide__SWIG_0(ar_in);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each readonly field is filled by one native getter call during static initialization. The
  /// value stays fixed for the rest of the process.
  /// </summary>
  public static readonly int LMXNULL = CxFZenviraLiveV1PINVOKE.LMXNULL_get();
  public static readonly int LMX_USE_USER_VALIDATE_EXCEPTIONS = CxFZenviraLiveV1PINVOKE.LMX_USE_USER_VALIDATE_EXCEPTIONS_get();
  public static readonly int LMX_USE_EXCEPTIONS = CxFZenviraLiveV1PINVOKE.LMX_USE_EXCEPTIONS_get();
  public static readonly int LMX_WANT_DECIMAL_FLOAT_SET = CxFZenviraLiveV1PINVOKE.LMX_WANT_DECIMAL_FLOAT_SET_get();
  public static readonly int LMX_WANT_DLL = CxFZenviraLiveV1PINVOKE.LMX_WANT_DLL_get();
  public static readonly int LMX_WANT_GEN_IMPORT_DLL = CxFZenviraLiveV1PINVOKE.LMX_WANT_GEN_IMPORT_DLL_get();
  public static readonly int LMX_XML_STRICT = CxFZenviraLiveV1PINVOKE.LMX_XML_STRICT_get();
  public static readonly int LMX_NARROW_UNICODE_STRINGS = CxFZenviraLiveV1PINVOKE.LMX_NARROW_UNICODE_STRINGS_get();
  public static readonly int LMX_NARROW_URI_STRINGS = CxFZenviraLiveV1PINVOKE.LMX_NARROW_URI_STRINGS_get();
  public static readonly int LMX_VALIDATE_PATTERNS = CxFZenviraLiveV1PINVOKE.LMX_VALIDATE_PATTERNS_get();
  public static readonly int LMX_TWO_PHASE_TEMPLATES_SUPPORTED = CxFZenviraLiveV1PINVOKE.LMX_TWO_PHASE_TEMPLATES_SUPPORTED_get();
  public static readonly int LMX_USE_TEMPLATE_SPECIALISATIONS = CxFZenviraLiveV1PINVOKE.LMX_USE_TEMPLATE_SPECIALISATIONS_get();
  public static readonly int LMX_WANT_WIDE_FILE_NAMES = CxFZenviraLiveV1PINVOKE.LMX_WANT_WIDE_FILE_NAMES_get();
  public static readonly int LMX_ATOFLOAT_MODE_DEFAULT = CxFZenviraLiveV1PINVOKE.LMX_ATOFLOAT_MODE_DEFAULT_get();
  public static readonly int LMX_ATOFLOAT_MODE_USE_FACET = CxFZenviraLiveV1PINVOKE.LMX_ATOFLOAT_MODE_USE_FACET_get();
  public static readonly int LMX_ATOFLOAT_MODE_IOSTREAM = CxFZenviraLiveV1PINVOKE.LMX_ATOFLOAT_MODE_IOSTREAM_get();
  public static readonly int LMX_ATOFLOAT_MODE_SIMPLE = CxFZenviraLiveV1PINVOKE.LMX_ATOFLOAT_MODE_SIMPLE_get();
  /// <summary>
  /// Read from its own native getter like the rest, so its value may differ from each
  /// LMX_ATOFLOAT_MODE_* field above.
  /// </summary>
  public static readonly int LMX_ATOFLOAT_MODE = CxFZenviraLiveV1PINVOKE.LMX_ATOFLOAT_MODE_get();
  public static readonly int LMX_WRITER_LOCK_FORMAT = CxFZenviraLiveV1PINVOKE.LMX_WRITER_LOCK_FORMAT_get();
  /// <summary>
  /// The e_ fields are integers supplied by native code. Their values are not set in this class.
  /// </summary>
  public static readonly int e_error = CxFZenviraLiveV1PINVOKE.e_error_get();
  public static readonly int e_NS1000_ZenviraLive = CxFZenviraLiveV1PINVOKE.e_NS1000_ZenviraLive_get();
  public static readonly int e_NONE_version = CxFZenviraLiveV1PINVOKE.e_NONE_version_get();
  public static readonly int e_NONE_Description = CxFZenviraLiveV1PINVOKE.e_NONE_Description_get();
  public static readonly int e_NS1000_PLLibrary = CxFZenviraLiveV1PINVOKE.e_NS1000_PLLibrary_get();
  public static readonly int e_NONE_PLType = CxFZenviraLiveV1PINVOKE.e_NONE_PLType_get();
  public static readonly int e_NONE_name = CxFZenviraLiveV1PINVOKE.e_NONE_name_get();
  public static readonly int e_NONE_Status = CxFZenviraLiveV1PINVOKE.e_NONE_Status_get();
  public static readonly int e_NONE_Revision = CxFZenviraLiveV1PINVOKE.e_NONE_Revision_get();
  public static readonly int e_NONE_GUID = CxFZenviraLiveV1PINVOKE.e_NONE_GUID_get();
  public static readonly int e_NONE_PublicName = CxFZenviraLiveV1PINVOKE.e_NONE_PublicName_get();
  public static readonly int e_NONE_Comment = CxFZenviraLiveV1PINVOKE.e_NONE_Comment_get();
  public static readonly int e_NS1000_PLColor = CxFZenviraLiveV1PINVOKE.e_NS1000_PLColor_get();
  public static readonly int e_NONE_ref = CxFZenviraLiveV1PINVOKE.e_NONE_ref_get();
  public static readonly int e_NONE_Tint = CxFZenviraLiveV1PINVOKE.e_NONE_Tint_get();
  public static readonly int e_NONE_Code = CxFZenviraLiveV1PINVOKE.e_NONE_Code_get();
  public static readonly int e_NONE_stdref = CxFZenviraLiveV1PINVOKE.e_NONE_stdref_get();
  public static readonly int e_NONE_NPSignature = CxFZenviraLiveV1PINVOKE.e_NONE_NPSignature_get();
  public static readonly int e_NONE_LibraryUpdateBatch = CxFZenviraLiveV1PINVOKE.e_NONE_LibraryUpdateBatch_get();
  public static readonly int e_NS1000_MasterStandard = CxFZenviraLiveV1PINVOKE.e_NS1000_MasterStandard_get();
  public static readonly int e_NONE_publicname = CxFZenviraLiveV1PINVOKE.e_NONE_publicname_get();
  public static readonly int e_NS1000_DependentStandard = CxFZenviraLiveV1PINVOKE.e_NS1000_DependentStandard_get();
  public static readonly int e_NS1000_Substrate = CxFZenviraLiveV1PINVOKE.e_NS1000_Substrate_get();
  public static readonly int e_NS1000_PrintingCondition = CxFZenviraLiveV1PINVOKE.e_NS1000_PrintingCondition_get();
  public static readonly int e_NONE_type = CxFZenviraLiveV1PINVOKE.e_NONE_type_get();
  public static readonly int e_NS1000_WorkingStandard = CxFZenviraLiveV1PINVOKE.e_NS1000_WorkingStandard_get();
  public static readonly int e_NS1000_Finish = CxFZenviraLiveV1PINVOKE.e_NS1000_Finish_get();
  public static readonly int e_NS1000_WorkflowRestriction = CxFZenviraLiveV1PINVOKE.e_NS1000_WorkflowRestriction_get();
  public static readonly int e_any = CxFZenviraLiveV1PINVOKE.e_any_get();

}
}
