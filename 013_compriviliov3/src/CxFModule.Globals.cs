/*
 * Exposes a set of native functions and constants to C# by forwarding each call to the matching
 * CxFModulePINVOKE entry point and turning the native result into a managed value. Strings come
 * back in one of three ways. Some arrive as a BSTR pointer, which is copied with PtrToStringBSTR
 * and then released with FreeBSTR. One arrives as an ANSI pointer, which is only copied. The rest
 * are already marshalled as a string. Many wrappers then check
 * CxFModulePINVOKE.SWIGPendingException and rethrow any exception the native side recorded during
 * the call. The static readonly fields are read from native getters during type initialization and
 * are the only state the class holds.
 */
namespace com.privilio.v3;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static, so the class is used without creating an instance. The readonly fields
/// are initialized by native calls, so a failure in any getter during static initialization
/// surfaces as a TypeInitializationException rather than at the field that failed.
/// </summary>
public class CxFModule {
  /// <summary>
  /// Returns a managed copy of a BSTR produced natively. No pending-exception check follows the
  /// call, so a native error recorded here is not rethrown by this method.
  /// </summary>
  public static string inittouristring(string ap_string) { // used to convert narrow/wide C++ strings to/from C# strings
    // cPtr points to a BSTR that this method must release once its text has been copied.
    IntPtr cPtr = CxFModulePINVOKE.inittouristring(ap_string);
    // The copy has to happen before the free on the next line; swapping the two lines would read
    // memory that has already been released.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    // Releases the BSTR so each call leaves no native allocation behind. ret is a separate managed
    // string and does not depend on the pointer afterwards.
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// The P/Invoke declaration marshals the native return value straight into a string, so no
  /// pointer is handled or freed here. No pending-exception check follows.
  /// </summary>
  public static string inittostring(string ap_string) { // used to convert narrow/wide C++ strings to/from C# strings
    string ret = CxFModulePINVOKE.inittostring(ap_string);
    return ret;
  }

  /// <summary>
  /// Casts the enum to int for the native call. The returned pointer is read as a null-terminated
  /// ANSI string and is not freed here, so the buffer stays owned by the native side. A zero
  /// pointer yields null from PtrToStringAnsi.
  /// </summary>
  public static string get_error_description(elmx_error a_error_code) {
    IntPtr cPtr = CxFModulePINVOKE.get_error_description((int)a_error_code);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  /// <summary>
  /// Static property backed by native storage. Each get and set goes through the native accessors,
  /// so every caller of this property sees the same value and nothing is cached in C#.
  /// </summary>
  public static string m_unused_non_mixed_text {
    set {
      // Hands the managed string to the native setter, then checks whether that call recorded an
      // exception and rethrows it before the setter returns.
      CxFModulePINVOKE.m_unused_non_mixed_text_set(value);
      if (CxFModulePINVOKE.SWIGPendingException.Pending)
        throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Each read receives a BSTR pointer that the getter must release itself.
      IntPtr cPtr = CxFModulePINVOKE.m_unused_non_mixed_text_get();
      string ret = Marshal.PtrToStringBSTR(cPtr);
      // Freeing happens before the pending-exception check, so the BSTR is released even when the
      // getter goes on to throw.
      Marshal.FreeBSTR(cPtr);
      if (CxFModulePINVOKE.SWIGPendingException.Pending)
        throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passes x unchanged to the native function of the same name and returns its bool. This wrapper
  /// and the five after it do no pending-exception check; each returns whatever the native call
  /// produced.
  /// </summary>
  public static bool xisalpha(int x) {
    bool ret = CxFModulePINVOKE.xisalpha(x);
    return ret;
  }

  public static bool xisspace(int x) {
    bool ret = CxFModulePINVOKE.xisspace(x);
    return ret;
  }

  public static bool xisalnum(int x) {
    bool ret = CxFModulePINVOKE.xisalnum(x);
    return ret;
  }

  public static bool xisdigit(int x) {
    bool ret = CxFModulePINVOKE.xisdigit(x);
    return ret;
  }

  public static bool xisxdigit(int x) {
    bool ret = CxFModulePINVOKE.xisxdigit(x);
    return ret;
  }

  public static bool xisprint(int x) {
    bool ret = CxFModulePINVOKE.xisprint(x);
    return ret;
  }

  /// <summary>
  /// The four-argument overload calls the __SWIG_0 entry point, and the five-argument form below
  /// calls __SWIG_1. Position and count are uint, so an int must be cast; casting -1 gives
  /// 4294967295, which reaches the native side unchanged.
  /// </summary>
  public static int stringncompare(string ar_lhs, string ap_rhs, uint a_first, uint a_num) {
    // The int result is computed natively. The pending check below runs before it is returned, so
    // a recorded native exception takes precedence over the value.
    int ret = CxFModulePINVOKE.stringncompare__SWIG_0(ar_lhs, ap_rhs, a_first, a_num);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a_rhs_len, also a uint, and dispatches to the separate __SWIG_1 entry point. C# picks
  /// this form purely by argument count.
  /// </summary>
  public static int stringncompare(string ar_lhs, string ap_rhs, uint a_rhs_len, uint a_first, uint a_num) {
    int ret = CxFModulePINVOKE.stringncompare__SWIG_1(ar_lhs, ap_rhs, a_rhs_len, a_first, a_num);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an explicit uint length for ap_rhs. All comparison work happens natively, and any
  /// recorded exception is rethrown before ret is returned.
  /// </summary>
  public static int stringcompare(string ar_lhs, string ap_rhs, uint a_rhs_len) {
    int ret = CxFModulePINVOKE.stringcompare(ar_lhs, ap_rhs, a_rhs_len);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native count as a uint, so callers needing an int must cast. A count above
  /// int.MaxValue (2147483647) would not fit in an unchecked cast.
  /// </summary>
  public static uint length(string ar_utf8_string) {
    uint ret = CxFModulePINVOKE.length(ar_utf8_string);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// is_min_length_ok and is_max_length_ok each pass the string and a uint bound to the native
  /// function of the same name. If a native exception is pending, both throw instead of returning a
  /// bool.
  /// </summary>
  public static bool is_min_length_ok(string ar_utf8_string, uint a_length) {
    bool ret = CxFModulePINVOKE.is_min_length_ok(ar_utf8_string, a_length);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_max_length_ok(string ar_utf8_string, uint a_length) {
    bool ret = CxFModulePINVOKE.is_max_length_ok(ar_utf8_string, a_length);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the three is_valid_* wrappers forwards one string and returns the native verdict. A
  /// pending native exception takes precedence over the bool.
  /// </summary>
  public static bool is_valid_bool(string ar_s) {
    bool ret = CxFModulePINVOKE.is_valid_bool(ar_s);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_valid_float(string ar_s) {
    bool ret = CxFModulePINVOKE.is_valid_float(ar_s);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_valid_integer(string value) {
    bool ret = CxFModulePINVOKE.is_valid_integer(value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// total_digits and fraction_digits return int counts computed natively from the given string.
  /// The pending check runs before either count reaches the caller.
  /// </summary>
  public static int total_digits(string ar_value) {
    int ret = CxFModulePINVOKE.total_digits(ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int fraction_digits(string ar_value) {
    int ret = CxFModulePINVOKE.fraction_digits(ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SWIGTYPE_p_bool wraps a native bool pointer, and getCPtr extracts its handle so the native
  /// function receives that address. arp_s is an immutable C# string, so nothing the native side
  /// does to its copy is visible to the caller.
  /// </summary>
  public static bool get_sign(string arp_s, SWIGTYPE_p_bool ar_is_neg) {
    bool ret = CxFModulePINVOKE.get_sign(arp_s, SWIGTYPE_p_bool.getCPtr(ar_is_neg));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as get_sign, calling the native get_opt_sign instead.
  /// </summary>
  public static bool get_opt_sign(string arp_s, SWIGTYPE_p_bool ar_is_neg) {
    bool ret = CxFModulePINVOKE.get_opt_sign(arp_s, SWIGTYPE_p_bool.getCPtr(ar_is_neg));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two get_digits overloads differ only in the pointer wrapper. This one passes an unsigned
  /// int handle to __SWIG_0, and the next passes an int handle to __SWIG_1. The C# argument type
  /// selects between them at compile time.
  /// </summary>
  public static int get_digits(string arp_s, SWIGTYPE_p_unsigned_int ar_int) {
    int ret = CxFModulePINVOKE.get_digits__SWIG_0(arp_s, SWIGTYPE_p_unsigned_int.getCPtr(ar_int));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int get_digits(string arp_s, SWIGTYPE_p_int ar_int) {
    int ret = CxFModulePINVOKE.get_digits__SWIG_1(arp_s, SWIGTYPE_p_int.getCPtr(ar_int));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a handle to a native float together with the string and returns the native int result,
  /// rethrowing any pending exception first.
  /// </summary>
  public static int get_decimal(string arp_s, SWIGTYPE_p_float ar_float) {
    int ret = CxFModulePINVOKE.get_decimal(arp_s, SWIGTYPE_p_float.getCPtr(ar_float));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both strings are marshalled as inputs. Because C# strings are immutable, ap_string cannot
  /// receive text from this call, and only the bool comes back.
  /// </summary>
  public static bool get_non_ws(string arp_s, string ap_string) {
    bool ret = CxFModulePINVOKE.get_non_ws(arp_s, ap_string);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The skip_* wrappers run their native function on a marshalled copy of arp_s and return its
  /// result with no pending-exception check. The caller's string is left as it was.
  /// </summary>
  public static bool skip_sign(string arp_s) {
    bool ret = CxFModulePINVOKE.skip_sign(arp_s);
    return ret;
  }

  public static bool skip_opt_sign(string arp_s) {
    bool ret = CxFModulePINVOKE.skip_opt_sign(arp_s);
    return ret;
  }

  /// <summary>
  /// skip_digits and skip_decimal return an int from the native side rather than a bool, and
  /// skip_non_ws returns a uint.
  /// </summary>
  public static int skip_digits(string arp_s) {
    int ret = CxFModulePINVOKE.skip_digits(arp_s);
    return ret;
  }

  public static int skip_decimal(string arp_s) {
    int ret = CxFModulePINVOKE.skip_decimal(arp_s);
    return ret;
  }

  /// <summary>
  /// Passes ap_const alongside arp_s; both are inputs only.
  /// </summary>
  public static bool skip_const(string arp_s, string ap_const) {
    bool ret = CxFModulePINVOKE.skip_const(arp_s, ap_const);
    return ret;
  }

  public static bool skip_ws(string arp_s) {
    bool ret = CxFModulePINVOKE.skip_ws(arp_s);
    return ret;
  }

  public static bool skip_opt_ws(string arp_s) {
    bool ret = CxFModulePINVOKE.skip_opt_ws(arp_s);
    return ret;
  }

  public static uint skip_non_ws(string arp_s) {
    uint ret = CxFModulePINVOKE.skip_non_ws(arp_s);
    return ret;
  }

  public static bool skip_opt_non_ws(string arp_s) {
    bool ret = CxFModulePINVOKE.skip_opt_non_ws(arp_s);
    return ret;
  }

  /// <summary>
  /// Each value is read once from a native getter during static initialization. Because the fields
  /// are readonly, they keep that first value even if the native side later changes.
  /// </summary>
  public static readonly int LMXNULL = CxFModulePINVOKE.LMXNULL_get();
  public static readonly int LMX_USE_USER_VALIDATE_EXCEPTIONS = CxFModulePINVOKE.LMX_USE_USER_VALIDATE_EXCEPTIONS_get();
  public static readonly int LMX_USE_EXCEPTIONS = CxFModulePINVOKE.LMX_USE_EXCEPTIONS_get();
  public static readonly int LMX_WANT_DECIMAL_FLOAT_SET = CxFModulePINVOKE.LMX_WANT_DECIMAL_FLOAT_SET_get();
  public static readonly int LMX_WANT_DLL = CxFModulePINVOKE.LMX_WANT_DLL_get();
  public static readonly int LMX_WANT_GEN_IMPORT_DLL = CxFModulePINVOKE.LMX_WANT_GEN_IMPORT_DLL_get();
  public static readonly int LMX_XML_STRICT = CxFModulePINVOKE.LMX_XML_STRICT_get();
  public static readonly int LMX_NARROW_UNICODE_STRINGS = CxFModulePINVOKE.LMX_NARROW_UNICODE_STRINGS_get();
  public static readonly int LMX_NARROW_URI_STRINGS = CxFModulePINVOKE.LMX_NARROW_URI_STRINGS_get();
  public static readonly int LMX_VALIDATE_PATTERNS = CxFModulePINVOKE.LMX_VALIDATE_PATTERNS_get();
  public static readonly int LMX_TWO_PHASE_TEMPLATES_SUPPORTED = CxFModulePINVOKE.LMX_TWO_PHASE_TEMPLATES_SUPPORTED_get();
  public static readonly int LMX_USE_TEMPLATE_SPECIALISATIONS = CxFModulePINVOKE.LMX_USE_TEMPLATE_SPECIALISATIONS_get();
  public static readonly int LMX_WANT_WIDE_FILE_NAMES = CxFModulePINVOKE.LMX_WANT_WIDE_FILE_NAMES_get();
  /// <summary>
  /// The LMX_ATOFLOAT_MODE_* fields and LMX_ATOFLOAT_MODE are plain ints with no enum joining them.
  /// Any comparison between them is an ordinary int comparison in caller code.
  /// </summary>
  public static readonly int LMX_ATOFLOAT_MODE_DEFAULT = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_DEFAULT_get();
  public static readonly int LMX_ATOFLOAT_MODE_USE_FACET = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_USE_FACET_get();
  public static readonly int LMX_ATOFLOAT_MODE_IOSTREAM = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_IOSTREAM_get();
  public static readonly int LMX_ATOFLOAT_MODE_SIMPLE = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_SIMPLE_get();
  public static readonly int LMX_ATOFLOAT_MODE = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_get();
  public static readonly int LMX_WRITER_LOCK_FORMAT = CxFModulePINVOKE.LMX_WRITER_LOCK_FORMAT_get();

  /// <summary>
  /// Each swap overload passes the native handles of both objects to one of the entry points
  /// __SWIG_2 to __SWIG_6, chosen by argument type. The C# objects are not reassigned here, so any
  /// exchange happens in the native objects their handles refer to.
  /// </summary>
  public static void swap(c_big_int ar_lhs, c_big_int ar_rhs) {
    CxFModulePINVOKE.swap__SWIG_2(c_big_int.getCPtr(ar_lhs), c_big_int.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void swap(c_decimal ar_lhs, c_decimal ar_rhs) {
    CxFModulePINVOKE.swap__SWIG_3(c_decimal.getCPtr(ar_lhs), c_decimal.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void swap(c_binary ar_lhs, c_binary ar_rhs) {
    CxFModulePINVOKE.swap__SWIG_4(c_binary.getCPtr(ar_lhs), c_binary.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload and the next take opaque pointer wrappers rather than full classes. Their
  /// handles are extracted with getCPtr exactly as for the class-based overloads.
  /// </summary>
  public static void swap(SWIGTYPE_p_lmx__ct_qnameT_std__string_t ar_lhs, SWIGTYPE_p_lmx__ct_qnameT_std__string_t ar_rhs) {
    CxFModulePINVOKE.swap__SWIG_5(SWIGTYPE_p_lmx__ct_qnameT_std__string_t.getCPtr(ar_lhs), SWIGTYPE_p_lmx__ct_qnameT_std__string_t.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void swap(SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t ar_lhs, SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t ar_rhs) {
    CxFModulePINVOKE.swap__SWIG_6(SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t.getCPtr(ar_lhs), SWIGTYPE_p_lmx__ct_qnameT_std__wstring_t.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// convert and convert_to_wide receive BSTRs that are copied and then freed before the pending
  /// check. convert_to_narrow gets an already marshalled string. All three rethrow a recorded
  /// native exception.
  /// </summary>
  public static string convert(string ar_in) {
    IntPtr cPtr = CxFModulePINVOKE.convert__SWIG_0(ar_in);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    // The BSTR is freed before the possible throw below, so the allocation is released on both
    // paths.
    Marshal.FreeBSTR(cPtr);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string convert_to_narrow(string ar_in) {
    // There is no pointer to free here, because the P/Invoke layer returns the result directly as
    // a string.
    string ret = CxFModulePINVOKE.convert_to_narrow__SWIG_0(ar_in);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string convert_to_wide(string ar_in) {
    IntPtr cPtr = CxFModulePINVOKE.convert_to_wide__SWIG_0(ar_in);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    // As in convert, freeing precedes the pending check so the BSTR is not left behind when an
    // exception is rethrown.
    Marshal.FreeBSTR(cPtr);
    if (CxFModulePINVOKE.SWIGPendingException.Pending)
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Each field copies one native int during static initialization. Because these are static
  /// readonly rather than const, they cannot be used as switch case labels; compare them with if
  /// statements instead.
  /// </summary>
  public static readonly int ENS1000_CxF = CxFModulePINVOKE.ENS1000_CxF_get();
  public static readonly int ENS1000_FileInformation = CxFModulePINVOKE.ENS1000_FileInformation_get();
  public static readonly int ENS1000_Creator = CxFModulePINVOKE.ENS1000_Creator_get();
  public static readonly int ENS1000_CreationDate = CxFModulePINVOKE.ENS1000_CreationDate_get();
  public static readonly int ENS1000_Description = CxFModulePINVOKE.ENS1000_Description_get();
  public static readonly int ENS1000_Comment = CxFModulePINVOKE.ENS1000_Comment_get();
  public static readonly int ENS1000_Tag = CxFModulePINVOKE.ENS1000_Tag_get();
  /// <summary>
  /// ENONE_ fields are interleaved with ENS1000_ ones, so field order does not group them by
  /// prefix.
  /// </summary>
  public static readonly int ENONE_Value = CxFModulePINVOKE.ENONE_Value_get();
  public static readonly int ENS1000_Resources = CxFModulePINVOKE.ENS1000_Resources_get();
  public static readonly int ENS1000_ObjectCollection = CxFModulePINVOKE.ENS1000_ObjectCollection_get();
  public static readonly int ENS1000_Object = CxFModulePINVOKE.ENS1000_Object_get();
  public static readonly int ENONE_ObjectType = CxFModulePINVOKE.ENONE_ObjectType_get();
  public static readonly int ENONE_GUID = CxFModulePINVOKE.ENONE_GUID_get();
  public static readonly int ENS1000_ColorValues = CxFModulePINVOKE.ENS1000_ColorValues_get();
  public static readonly int ENS1000_ReflectanceSpectrum = CxFModulePINVOKE.ENS1000_ReflectanceSpectrum_get();
  public static readonly int ENONE_MeasureDate = CxFModulePINVOKE.ENONE_MeasureDate_get();
  public static readonly int ENONE_StartWL = CxFModulePINVOKE.ENONE_StartWL_get();
  public static readonly int ENONE_ColorSpecification = CxFModulePINVOKE.ENONE_ColorSpecification_get();
  public static readonly int ENS1000_TransmittanceSpectrum = CxFModulePINVOKE.ENS1000_TransmittanceSpectrum_get();
  public static readonly int ENS1000_EmissiveSpectrum = CxFModulePINVOKE.ENS1000_EmissiveSpectrum_get();
  public static readonly int ENS1000_CustomSpectrum = CxFModulePINVOKE.ENS1000_CustomSpectrum_get();
  public static readonly int ENS1000_SpectralPoint = CxFModulePINVOKE.ENS1000_SpectralPoint_get();
  public static readonly int ENONE_WL = CxFModulePINVOKE.ENONE_WL_get();
  public static readonly int ENS1000_ColorSRGB = CxFModulePINVOKE.ENS1000_ColorSRGB_get();
  public static readonly int ENS1000_MaxRange = CxFModulePINVOKE.ENS1000_MaxRange_get();
  public static readonly int ENS1000_R = CxFModulePINVOKE.ENS1000_R_get();
  public static readonly int ENS1000_G = CxFModulePINVOKE.ENS1000_G_get();
  public static readonly int ENS1000_B = CxFModulePINVOKE.ENS1000_B_get();
  public static readonly int ENS1000_ColorAdobeRGB = CxFModulePINVOKE.ENS1000_ColorAdobeRGB_get();
  public static readonly int ENONE_ProfileSpecification = CxFModulePINVOKE.ENONE_ProfileSpecification_get();
  public static readonly int ENS1000_Alpha = CxFModulePINVOKE.ENS1000_Alpha_get();
  public static readonly int ENS1000_ColorCIELab = CxFModulePINVOKE.ENS1000_ColorCIELab_get();
  public static readonly int ENS1000_L = CxFModulePINVOKE.ENS1000_L_get();
  public static readonly int ENS1000_A = CxFModulePINVOKE.ENS1000_A_get();
  public static readonly int ENS1000_ColorCIELCh = CxFModulePINVOKE.ENS1000_ColorCIELCh_get();
  public static readonly int ENS1000_C = CxFModulePINVOKE.ENS1000_C_get();
  public static readonly int ENS1000_H = CxFModulePINVOKE.ENS1000_H_get();
  public static readonly int ENS1000_ColorCIEXYZ = CxFModulePINVOKE.ENS1000_ColorCIEXYZ_get();
  public static readonly int ENS1000_X = CxFModulePINVOKE.ENS1000_X_get();
  public static readonly int ENS1000_Y = CxFModulePINVOKE.ENS1000_Y_get();
  public static readonly int ENS1000_Z = CxFModulePINVOKE.ENS1000_Z_get();
  public static readonly int ENS1000_ColorEmissiveCIEXYZ = CxFModulePINVOKE.ENS1000_ColorEmissiveCIEXYZ_get();
  public static readonly int ENS1000_ColorCIExyY = CxFModulePINVOKE.ENS1000_ColorCIExyY_get();
  /// <summary>
  /// ENS1000_x and ENS1000_y differ from ENS1000_X and ENS1000_Y only by letter case. C# treats
  /// them as separate fields, each read from its own getter.
  /// </summary>
  public static readonly int ENS1000_x = CxFModulePINVOKE.ENS1000_x_get();
  public static readonly int ENS1000_y = CxFModulePINVOKE.ENS1000_y_get();
  public static readonly int ENS1000_ColorEmissiveCIExyY = CxFModulePINVOKE.ENS1000_ColorEmissiveCIExyY_get();
  public static readonly int ENS1000_ColorCIELuv = CxFModulePINVOKE.ENS1000_ColorCIELuv_get();
  public static readonly int ENS1000_U = CxFModulePINVOKE.ENS1000_U_get();
  public static readonly int ENS1000_V = CxFModulePINVOKE.ENS1000_V_get();
  public static readonly int ENS1000_ColorDensity = CxFModulePINVOKE.ENS1000_ColorDensity_get();
  public static readonly int ENS1000_Density = CxFModulePINVOKE.ENS1000_Density_get();
  public static readonly int ENS1000_Status = CxFModulePINVOKE.ENS1000_Status_get();
  public static readonly int ENS1000_Filter = CxFModulePINVOKE.ENS1000_Filter_get();
  public static readonly int ENS1000_BaseOffset = CxFModulePINVOKE.ENS1000_BaseOffset_get();
  public static readonly int ENS1000_PrivateSpectrum = CxFModulePINVOKE.ENS1000_PrivateSpectrum_get();
  public static readonly int ENONE_KeyID = CxFModulePINVOKE.ENONE_KeyID_get();
  public static readonly int ENS1000_PrivateColorValues = CxFModulePINVOKE.ENS1000_PrivateColorValues_get();
  public static readonly int ENS1000_CustomColorSpace = CxFModulePINVOKE.ENS1000_CustomColorSpace_get();
  public static readonly int ENS1000_Value = CxFModulePINVOKE.ENS1000_Value_get();
  public static readonly int ENONE_Label = CxFModulePINVOKE.ENONE_Label_get();
  public static readonly int ENS1000_ColorDifferenceValues = CxFModulePINVOKE.ENS1000_ColorDifferenceValues_get();
  public static readonly int ENS1000_DeltaCIELab = CxFModulePINVOKE.ENS1000_DeltaCIELab_get();
  public static readonly int ENONE_StandardRef = CxFModulePINVOKE.ENONE_StandardRef_get();
  public static readonly int ENS1000_dL = CxFModulePINVOKE.ENS1000_dL_get();
  public static readonly int ENS1000_dA = CxFModulePINVOKE.ENS1000_dA_get();
  public static readonly int ENS1000_dB = CxFModulePINVOKE.ENS1000_dB_get();
  public static readonly int ENS1000_dC = CxFModulePINVOKE.ENS1000_dC_get();
  public static readonly int ENS1000_dH = CxFModulePINVOKE.ENS1000_dH_get();
  public static readonly int ENS1000_dE = CxFModulePINVOKE.ENS1000_dE_get();
  public static readonly int ENS1000_dEcmc = CxFModulePINVOKE.ENS1000_dEcmc_get();
  public static readonly int ENONE_LRatio = CxFModulePINVOKE.ENONE_LRatio_get();
  public static readonly int ENS1000_dE94 = CxFModulePINVOKE.ENS1000_dE94_get();
  public static readonly int ENS1000_dE2000 = CxFModulePINVOKE.ENS1000_dE2000_get();
  public static readonly int ENS1000_DeltaCustom = CxFModulePINVOKE.ENS1000_DeltaCustom_get();
  public static readonly int ENS1000_DeltaValue = CxFModulePINVOKE.ENS1000_DeltaValue_get();
  public static readonly int ENS1000_DeviceColorValues = CxFModulePINVOKE.ENS1000_DeviceColorValues_get();
  public static readonly int ENS1000_ColorHTML = CxFModulePINVOKE.ENS1000_ColorHTML_get();
  public static readonly int ENONE_HTML = CxFModulePINVOKE.ENONE_HTML_get();
  public static readonly int ENS1000_ColorNotation = CxFModulePINVOKE.ENS1000_ColorNotation_get();
  public static readonly int ENONE_Notation = CxFModulePINVOKE.ENONE_Notation_get();
  public static readonly int ENS1000_ColorRGB = CxFModulePINVOKE.ENS1000_ColorRGB_get();
  public static readonly int ENS1000_ColorHSL = CxFModulePINVOKE.ENS1000_ColorHSL_get();
  public static readonly int ENS1000_Hue = CxFModulePINVOKE.ENS1000_Hue_get();
  public static readonly int ENS1000_Saturation = CxFModulePINVOKE.ENS1000_Saturation_get();
  public static readonly int ENS1000_Lightness = CxFModulePINVOKE.ENS1000_Lightness_get();
  public static readonly int ENS1000_ColorCMYK = CxFModulePINVOKE.ENS1000_ColorCMYK_get();
  public static readonly int ENS1000_Cyan = CxFModulePINVOKE.ENS1000_Cyan_get();
  public static readonly int ENS1000_Magenta = CxFModulePINVOKE.ENS1000_Magenta_get();
  public static readonly int ENS1000_Yellow = CxFModulePINVOKE.ENS1000_Yellow_get();
  public static readonly int ENS1000_Black = CxFModulePINVOKE.ENS1000_Black_get();
  public static readonly int ENS1000_ColorCMYKPlusN = CxFModulePINVOKE.ENS1000_ColorCMYKPlusN_get();
  public static readonly int ENS1000_SpotColor = CxFModulePINVOKE.ENS1000_SpotColor_get();
  public static readonly int ENS1000_Name = CxFModulePINVOKE.ENS1000_Name_get();
  public static readonly int ENS1000_Percentage = CxFModulePINVOKE.ENS1000_Percentage_get();
  public static readonly int ENS1000_ColorCustom = CxFModulePINVOKE.ENS1000_ColorCustom_get();
  public static readonly int ENS1000_ColorZenviraHexachrome = CxFModulePINVOKE.ENS1000_ColorZenviraHexachrome_get();
  public static readonly int ENS1000_Orange = CxFModulePINVOKE.ENS1000_Orange_get();
  public static readonly int ENS1000_Green = CxFModulePINVOKE.ENS1000_Green_get();
  public static readonly int ENS1000_ColorRecipe = CxFModulePINVOKE.ENS1000_ColorRecipe_get();
  public static readonly int ENONE_Units = CxFModulePINVOKE.ENONE_Units_get();
  public static readonly int ENONE_Comments = CxFModulePINVOKE.ENONE_Comments_get();
  public static readonly int ENS1000_Substrate = CxFModulePINVOKE.ENS1000_Substrate_get();
  public static readonly int ENS1000_Process = CxFModulePINVOKE.ENS1000_Process_get();
  public static readonly int ENS1000_Colorant = CxFModulePINVOKE.ENS1000_Colorant_get();
  public static readonly int ENONE_ID = CxFModulePINVOKE.ENONE_ID_get();
  public static readonly int ENONE_isBase = CxFModulePINVOKE.ENONE_isBase_get();
  public static readonly int ENS1000_PartNumber = CxFModulePINVOKE.ENS1000_PartNumber_get();
  public static readonly int ENS1000_TagCollection = CxFModulePINVOKE.ENS1000_TagCollection_get();
  public static readonly int ENS1000_PhysicalAttributes = CxFModulePINVOKE.ENS1000_PhysicalAttributes_get();
  public static readonly int ENS1000_TargetType = CxFModulePINVOKE.ENS1000_TargetType_get();
  public static readonly int ENONE_OtherType = CxFModulePINVOKE.ENONE_OtherType_get();
  public static readonly int ENS1000_FinishType = CxFModulePINVOKE.ENS1000_FinishType_get();
  public static readonly int ENS1000_SubstrateType = CxFModulePINVOKE.ENS1000_SubstrateType_get();
  public static readonly int ENS1000_Quantity = CxFModulePINVOKE.ENS1000_Quantity_get();
  public static readonly int ENS1000_Height = CxFModulePINVOKE.ENS1000_Height_get();
  public static readonly int ENS1000_Width = CxFModulePINVOKE.ENS1000_Width_get();
  public static readonly int ENS1000_Length = CxFModulePINVOKE.ENS1000_Length_get();
  public static readonly int ENS1000_Thickness = CxFModulePINVOKE.ENS1000_Thickness_get();
  public static readonly int ENS1000_Gloss = CxFModulePINVOKE.ENS1000_Gloss_get();
  /// <summary>
  /// ENONE_Method and ENS1000_Method (further down) are distinct fields with distinct getters, so
  /// their values are independent.
  /// </summary>
  public static readonly int ENONE_Method = CxFModulePINVOKE.ENONE_Method_get();
  public static readonly int ENS1000_Opacity = CxFModulePINVOKE.ENS1000_Opacity_get();
  public static readonly int ENS1000_CustomAttributeString = CxFModulePINVOKE.ENS1000_CustomAttributeString_get();
  public static readonly int ENS1000_CustomAttributeValue = CxFModulePINVOKE.ENS1000_CustomAttributeValue_get();
  public static readonly int ENS1000_Image = CxFModulePINVOKE.ENS1000_Image_get();
  public static readonly int ENONE_ImageFileName = CxFModulePINVOKE.ENONE_ImageFileName_get();
  public static readonly int ENS1000_ColorSpecificationCollection = CxFModulePINVOKE.ENS1000_ColorSpecificationCollection_get();
  public static readonly int ENS1000_ColorSpecification = CxFModulePINVOKE.ENS1000_ColorSpecification_get();
  public static readonly int ENS1000_TristimulusSpec = CxFModulePINVOKE.ENS1000_TristimulusSpec_get();
  public static readonly int ENS1000_Illuminant = CxFModulePINVOKE.ENS1000_Illuminant_get();
  /// <summary>
  /// ENONE_X, ENONE_Y and ENONE_Z are separate from ENS1000_X, ENS1000_Y and ENS1000_Z, and each is
  /// filled by its own native getter.
  /// </summary>
  public static readonly int ENONE_X = CxFModulePINVOKE.ENONE_X_get();
  public static readonly int ENONE_Y = CxFModulePINVOKE.ENONE_Y_get();
  public static readonly int ENONE_Z = CxFModulePINVOKE.ENONE_Z_get();
  public static readonly int ENS1000_CustomIlluminant = CxFModulePINVOKE.ENS1000_CustomIlluminant_get();
  public static readonly int ENONE_WLStart = CxFModulePINVOKE.ENONE_WLStart_get();
  public static readonly int ENONE_List_Increment = CxFModulePINVOKE.ENONE_List_Increment_get();
  public static readonly int ENS1000_SPDList = CxFModulePINVOKE.ENS1000_SPDList_get();
  public static readonly int ENS1000_Observer = CxFModulePINVOKE.ENS1000_Observer_get();
  public static readonly int ENONE_Angle = CxFModulePINVOKE.ENONE_Angle_get();
  public static readonly int ENONE_Age = CxFModulePINVOKE.ENONE_Age_get();
  public static readonly int ENS1000_Method = CxFModulePINVOKE.ENS1000_Method_get();
  public static readonly int ENS1000_MeasurementSpec = CxFModulePINVOKE.ENS1000_MeasurementSpec_get();
  public static readonly int ENS1000_MeasurementType = CxFModulePINVOKE.ENS1000_MeasurementType_get();
  public static readonly int ENS1000_GeometryChoice = CxFModulePINVOKE.ENS1000_GeometryChoice_get();
  public static readonly int ENS1000_EmissiveMode = CxFModulePINVOKE.ENS1000_EmissiveMode_get();
  public static readonly int ENS1000_SphereGeometry = CxFModulePINVOKE.ENS1000_SphereGeometry_get();
  public static readonly int ENS1000_SingleAngle = CxFModulePINVOKE.ENS1000_SingleAngle_get();
  public static readonly int ENS1000_SingleAngleConfiguration = CxFModulePINVOKE.ENS1000_SingleAngleConfiguration_get();
  public static readonly int ENS1000_IlluminationAngle = CxFModulePINVOKE.ENS1000_IlluminationAngle_get();
  public static readonly int ENS1000_MeasurementAngle = CxFModulePINVOKE.ENS1000_MeasurementAngle_get();
  public static readonly int ENS1000_UnknownGeometry = CxFModulePINVOKE.ENS1000_UnknownGeometry_get();
  public static readonly int ENS1000_MultiAngle = CxFModulePINVOKE.ENS1000_MultiAngle_get();
  public static readonly int ENS1000_BRDFAngle = CxFModulePINVOKE.ENS1000_BRDFAngle_get();
  public static readonly int ENS1000_Aspecular = CxFModulePINVOKE.ENS1000_Aspecular_get();
  public static readonly int ENS1000_Azimuth = CxFModulePINVOKE.ENS1000_Azimuth_get();
  public static readonly int ENS1000_WavelengthRange = CxFModulePINVOKE.ENS1000_WavelengthRange_get();
  public static readonly int ENONE_Increment = CxFModulePINVOKE.ENONE_Increment_get();
  public static readonly int ENS1000_LuminanceUnitsType = CxFModulePINVOKE.ENS1000_LuminanceUnitsType_get();
  public static readonly int ENS1000_CalibrationStandard = CxFModulePINVOKE.ENS1000_CalibrationStandard_get();
  public static readonly int ENS1000_Aperture = CxFModulePINVOKE.ENS1000_Aperture_get();
  public static readonly int ENS1000_Backing = CxFModulePINVOKE.ENS1000_Backing_get();
  public static readonly int ENS1000_BandpassCorrected = CxFModulePINVOKE.ENS1000_BandpassCorrected_get();
  public static readonly int ENS1000_Device = CxFModulePINVOKE.ENS1000_Device_get();
  public static readonly int ENS1000_Manufacturer = CxFModulePINVOKE.ENS1000_Manufacturer_get();
  public static readonly int ENS1000_Model = CxFModulePINVOKE.ENS1000_Model_get();
  public static readonly int ENS1000_SerialNumber = CxFModulePINVOKE.ENS1000_SerialNumber_get();
  public static readonly int ENS1000_DeviceClass = CxFModulePINVOKE.ENS1000_DeviceClass_get();
  public static readonly int ENS1000_DeviceFilter = CxFModulePINVOKE.ENS1000_DeviceFilter_get();
  public static readonly int ENONE_FilterDescription = CxFModulePINVOKE.ENONE_FilterDescription_get();
  public static readonly int ENONE_FilterPosition = CxFModulePINVOKE.ENONE_FilterPosition_get();
  public static readonly int ENS1000_DeviceIllumination = CxFModulePINVOKE.ENS1000_DeviceIllumination_get();
  public static readonly int ENONE_CustomType = CxFModulePINVOKE.ENONE_CustomType_get();
  public static readonly int ENS1000_DevicePolarization = CxFModulePINVOKE.ENS1000_DevicePolarization_get();
  public static readonly int ENS1000_ProfileCollection = CxFModulePINVOKE.ENS1000_ProfileCollection_get();
  public static readonly int ENS1000_Profile = CxFModulePINVOKE.ENS1000_Profile_get();
  public static readonly int ENONE_Direction = CxFModulePINVOKE.ENONE_Direction_get();
  public static readonly int ENS1000_ProfileChoice = CxFModulePINVOKE.ENS1000_ProfileChoice_get();
  public static readonly int ENS1000_ProfileFile = CxFModulePINVOKE.ENS1000_ProfileFile_get();
  public static readonly int ENONE_ProfileName = CxFModulePINVOKE.ENONE_ProfileName_get();
  public static readonly int ENS1000_ProfileURI = CxFModulePINVOKE.ENS1000_ProfileURI_get();
  public static readonly int ENS1000_Parameters = CxFModulePINVOKE.ENS1000_Parameters_get();
  public static readonly int ENS1000_ValueChoice = CxFModulePINVOKE.ENS1000_ValueChoice_get();
  public static readonly int ENS1000_DoubleValue = CxFModulePINVOKE.ENS1000_DoubleValue_get();
  public static readonly int ENS1000_IntegerValue = CxFModulePINVOKE.ENS1000_IntegerValue_get();
  public static readonly int ENS1000_StringValue = CxFModulePINVOKE.ENS1000_StringValue_get();
  public static readonly int ENS1000_Created = CxFModulePINVOKE.ENS1000_Created_get();
  public static readonly int ENS1000_CustomResources = CxFModulePINVOKE.ENS1000_CustomResources_get();
  public static readonly int ENS1000_ColorPage = CxFModulePINVOKE.ENS1000_ColorPage_get();
  public static readonly int ENONE_NumPages = CxFModulePINVOKE.ENONE_NumPages_get();
  public static readonly int ENONE_MaxRows = CxFModulePINVOKE.ENONE_MaxRows_get();
  public static readonly int ENONE_MaxColumns = CxFModulePINVOKE.ENONE_MaxColumns_get();
  public static readonly int ENS1000_Page = CxFModulePINVOKE.ENS1000_Page_get();
  public static readonly int ENONE_NumRows = CxFModulePINVOKE.ENONE_NumRows_get();
  public static readonly int ENS1000_Row = CxFModulePINVOKE.ENS1000_Row_get();
  public static readonly int ENONE_NumColumns = CxFModulePINVOKE.ENONE_NumColumns_get();
  public static readonly int ENS1000_Obj = CxFModulePINVOKE.ENS1000_Obj_get();
  /// <summary>
  /// e_error begins a group with an e_ prefix. Like the fields above, each member is read once from
  /// a native getter, and its value is known only at run time.
  /// </summary>
  public static readonly int e_error = CxFModulePINVOKE.e_error_get();
  public static readonly int e_NS1000_QualityControl = CxFModulePINVOKE.e_NS1000_QualityControl_get();
  public static readonly int e_NONE_Name = CxFModulePINVOKE.e_NONE_Name_get();
  public static readonly int e_NS1000_QCSet = CxFModulePINVOKE.e_NS1000_QCSet_get();
  public static readonly int e_NONE_StandardRef = CxFModulePINVOKE.e_NONE_StandardRef_get();
  public static readonly int e_NS1000_ToleranceSet = CxFModulePINVOKE.e_NS1000_ToleranceSet_get();
  public static readonly int e_NONE_ColorSpecification = CxFModulePINVOKE.e_NONE_ColorSpecification_get();
  public static readonly int e_NS1000_CIELabTolerances = CxFModulePINVOKE.e_NS1000_CIELabTolerances_get();
  public static readonly int e_NS1000_dLTol = CxFModulePINVOKE.e_NS1000_dLTol_get();
  public static readonly int e_NS1000_max = CxFModulePINVOKE.e_NS1000_max_get();
  public static readonly int e_NS1000_min = CxFModulePINVOKE.e_NS1000_min_get();
  public static readonly int e_NS1000_dATol = CxFModulePINVOKE.e_NS1000_dATol_get();
  public static readonly int e_NS1000_dBTol = CxFModulePINVOKE.e_NS1000_dBTol_get();
  public static readonly int e_NS1000_dCTol = CxFModulePINVOKE.e_NS1000_dCTol_get();
  public static readonly int e_NS1000_dHTol = CxFModulePINVOKE.e_NS1000_dHTol_get();
  public static readonly int e_NS1000_dETol = CxFModulePINVOKE.e_NS1000_dETol_get();
  public static readonly int e_NONE_LRatio = CxFModulePINVOKE.e_NONE_LRatio_get();
  public static readonly int e_NS1000_dEcmcTol = CxFModulePINVOKE.e_NS1000_dEcmcTol_get();
  public static readonly int e_NS1000_dE94Tol = CxFModulePINVOKE.e_NS1000_dE94Tol_get();
  public static readonly int e_NS1000_dE2000Tol = CxFModulePINVOKE.e_NS1000_dE2000Tol_get();
  public static readonly int e_NS1000_CustomTolerances = CxFModulePINVOKE.e_NS1000_CustomTolerances_get();
  public static readonly int e_NS1000_Tol = CxFModulePINVOKE.e_NS1000_Tol_get();
  public static readonly int e_NONE_Label = CxFModulePINVOKE.e_NONE_Label_get();
  public static readonly int e_NS1000_SampleSet = CxFModulePINVOKE.e_NS1000_SampleSet_get();
  public static readonly int e_NS1000_Obj = CxFModulePINVOKE.e_NS1000_Obj_get();
  public static readonly int e_NONE_Id = CxFModulePINVOKE.e_NONE_Id_get();
  /// <summary>
  /// e_any is the last field in the group. Like every field here, its value is fixed once static
  /// initialization has run.
  /// </summary>
  public static readonly int e_any = CxFModulePINVOKE.e_any_get();
}
