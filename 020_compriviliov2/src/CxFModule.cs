/*
 * Exposes module-level functions and constants of the native library as static members with no
 * state of their own. The helpers forward to CxFModulePINVOKE: character-class tests on an int
 * code, string comparison and length checks, digit counts, and checks that text parses as a bool,
 * float or integer. Helpers that take strings rethrow any exception the native side leaves
 * pending. The constants are read once from native getters when the class is first initialized.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

  public class CxFModule {
    /// <summary>
    /// Turns an elmx_error status, as returned by the setters and appenders of the wrapper classes,
    /// into text. The enum is passed as its int value, and the returned pointer is read as an ANSI
    /// string.
    /// </summary>
    public static string get_error_description(elmx_error a_error_code) {
    	IntPtr p = CxFModulePINVOKE.get_error_description((int)a_error_code);
	return Marshal.PtrToStringAnsi(p);
    }

    /// <summary>
    /// The character tests take an int code rather than a char and add no managed checks. The
    /// result is whatever the native test returns.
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
    /// a_first and a_num are passed through unchanged, and the native comparison result comes back
    /// as an int.
    /// </summary>
    public static int stringncompare(string ar_lhs, string ap_rhs, uint a_first, uint a_num) {
      int ret = CxFModulePINVOKE.stringncompare(ar_lhs, ap_rhs, a_first, a_num);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This and the string helpers below check for a pending native exception after the call, so
    /// bad input can surface as a thrown exception rather than as a return value.
    /// </summary>
    public static uint length(string ar_utf8_string) {
      uint ret = CxFModulePINVOKE.length(ar_utf8_string);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool is_min_length_ok(string ar_utf8_string, uint a_length) {
      bool ret = CxFModulePINVOKE.is_min_length_ok(ar_utf8_string, a_length);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool is_max_length_ok(string ar_utf8_string, uint a_length) {
      bool ret = CxFModulePINVOKE.is_max_length_ok(ar_utf8_string, a_length);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool is_valid_bool(string ar_s) {
      bool ret = CxFModulePINVOKE.is_valid_bool(ar_s);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool is_valid_float(string ar_s) {
      bool ret = CxFModulePINVOKE.is_valid_float(ar_s);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool is_valid_integer(string value) {
      bool ret = CxFModulePINVOKE.is_valid_integer(value);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// total_digits and fraction_digits return int counts computed on the native side from the text
    /// of ar_value.
    /// </summary>
    public static int total_digits(string ar_value) {
      int ret = CxFModulePINVOKE.total_digits(ar_value);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static int fraction_digits(string ar_value) {
      int ret = CxFModulePINVOKE.fraction_digits(ar_value);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// These readonly fields are filled by native getter calls during type initialization. The
    /// native library must therefore load before any member of this class is used, and a load
    /// failure surfaces as a type initialization exception.
    /// </summary>
    public static readonly int LMXNULL = CxFModulePINVOKE.LMXNULL_get();
    public static readonly int LMX_USE_EXCEPTIONS = CxFModulePINVOKE.LMX_USE_EXCEPTIONS_get();
    public static readonly int LMX_WANT_DECIMAL_FLOAT_SET = CxFModulePINVOKE.LMX_WANT_DECIMAL_FLOAT_SET_get();
    public static readonly int LMX_WANT_DLL = CxFModulePINVOKE.LMX_WANT_DLL_get();
    public static readonly int LMX_WANT_GEN_IMPORT_DLL = CxFModulePINVOKE.LMX_WANT_GEN_IMPORT_DLL_get();
    public static readonly int LMX_XML_STRICT = CxFModulePINVOKE.LMX_XML_STRICT_get();
    public static readonly int LMX_NARROW_UNICODE_STRINGS = CxFModulePINVOKE.LMX_NARROW_UNICODE_STRINGS_get();
    public static readonly int LMX_VALIDATE_PATTERNS = CxFModulePINVOKE.LMX_VALIDATE_PATTERNS_get();
    public static readonly int LMX_ATOFLOAT_MODE_DEFAULT = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_DEFAULT_get();
    public static readonly int LMX_ATOFLOAT_MODE_USE_FACET = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_USE_FACET_get();
    public static readonly int LMX_ATOFLOAT_MODE_IOSTREAM = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_IOSTREAM_get();
    public static readonly int LMX_ATOFLOAT_MODE_SIMPLE = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_SIMPLE_get();
    public static readonly int LMX_ATOFLOAT_MODE = CxFModulePINVOKE.LMX_ATOFLOAT_MODE_get();
  }

}
