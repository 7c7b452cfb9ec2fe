/*
 * Wraps a native document object behind a managed class: each public method passes this wrapper's
 * native pointer and its arguments to a matching static entry on CxFModulePINVOKE and converts the
 * result back. Results come back as elmx_error codes cast from integers, as strings, as uint
 * counts and indices, or as new wrapper objects around returned native pointers. Most of those
 * wrappers are built with ownership true, while FileInformation, Resources, CustomResources and
 * ns_map results are built with ownership false. Many calls then check SWIGPendingException and
 * rethrow an exception recorded on the native side. The native object lives until Dispose or the
 * finalizer releases it; after that, calls hand native code a zero pointer.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable so the native object can be released at a known point; the finalizer is
/// the fallback when Dispose is never called.
/// </summary>
public class CxF : IDisposable {
  /// <summary>
  /// HandleRef ties this wrapper to the native pointer so the wrapper is not collected while a
  /// P/Invoke call that received it is still running. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Every public constructor
  /// and clone set it to true; Dispose clears it before deleting so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose later deletes it.
  /// Every public constructor reaches this one through this(...) chaining, and clone calls it
  /// directly.
  /// </summary>
  internal CxF(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other calls pass a CxF to native code. A null argument becomes a zero handle, so
  /// swap(null) or new CxF((CxF)null) hands native code a null pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(CxF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when no caller did. Because Dispose calls GC.SuppressFinalize, an explicit
  /// Dispose stops this from running later.
  /// </summary>
  ~CxF() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance keeps two Dispose calls, including one from the finalizer thread,
    // from both seeing a non-zero handle and deleting twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before delete_CxF runs, so if that call throws and Dispose is
          // entered again, the second pass skips the delete and only zeroes the handle.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_CxF(swigCPtr);
        }
        // The handle is zeroed for owned and non-owned wrappers alike, so later calls on a
        // disposed instance pass a zero pointer rather than the old address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public elmx_error loadFile(string filespec)
  {
    // The native integer result is cast to elmx_error. No pending-exception check follows, so the
    // caller has to test the returned code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_loadFile(swigCPtr, filespec);
    return ret;
  }

  public elmx_error loadString(string xmlDocument) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_loadString(swigCPtr, xmlDocument);
    // An exception recorded by the native side during the call is held in SWIGPendingException.
    // This check rethrows it here, and ret is then discarded.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error writeFile(string filespec) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_writeFile(swigCPtr, filespec);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string writeString() {
    IntPtr ptr = CxFModulePINVOKE.CxF_writeString(swigCPtr);
    // The native side returns a BSTR. It is copied into a managed string first and freed only
    // afterwards, so these two lines must stay in this order.
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public string get_ColorSpaceName(inner_ColorValues.elmx_chosen chosen) {
    // The enum value crosses to native code as its int value.
    string ret = CxFModulePINVOKE.CxF_get_ColorSpaceName(swigCPtr, (int)chosen);
    return ret;
  }

  public DoubleVector colorValuesToVector(uint ObjectIndex, uint ColorIndex) {
    // The two indices go to native code as given. The resulting vector is wrapped with ownership
    // true, the same flag clone uses for its result.
    DoubleVector ret = new DoubleVector(CxFModulePINVOKE.CxF_colorValuesToVector(swigCPtr, ObjectIndex, ColorIndex), true);
    return ret;
  }

  public ColorSpecification get_ColorSpecificationByID(string id) {
    // Lookups by string id check for a pending exception afterwards. None of the getters that take
    // only indices do.
    ColorSpecification ret = new ColorSpecification(CxFModulePINVOKE.CxF_get_ColorSpecificationByID(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint get_SizeOfColorSpecification() {
    uint ret = CxFModulePINVOKE.CxF_get_SizeOfColorSpecification(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This count takes an object index, unlike get_SizeOfColorSpecification, get_SizeOfObject and
  /// get_SizeOfProfile, which take none.
  /// </summary>
  public uint get_SizeOfColorValues(uint ObjectIndex) {
    uint ret = CxFModulePINVOKE.CxF_get_SizeOfColorValues(swigCPtr, ObjectIndex);
    return ret;
  }

  public Object get_ObjectByID(string id) {
    // Object here is this namespace's wrapper type, not System.Object. A type declared in the
    // enclosing namespace takes precedence over one imported by using System, and System.Object
    // has no (IntPtr, bool) constructor.
    Object ret = new Object(CxFModulePINVOKE.CxF_get_ObjectByID(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint get_SizeOfObject() {
    uint ret = CxFModulePINVOKE.CxF_get_SizeOfObject(swigCPtr);
    return ret;
  }

  public ProfileType get_ProfileByID(string id) {
    ProfileType ret = new ProfileType(CxFModulePINVOKE.CxF_get_ProfileByID(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint get_SizeOfProfile() {
    uint ret = CxFModulePINVOKE.CxF_get_SizeOfProfile(swigCPtr);
    return ret;
  }

  public string get_ColorSpaceSpecification(string id, uint colorValuesIndex) {
    // The BSTR is copied and freed before the pending-exception check, so the native string is
    // released even when an exception is then rethrown.
    IntPtr ptr = CxFModulePINVOKE.CxF_get_ColorSpaceSpecification__SWIG_0(swigCPtr, id, colorValuesIndex);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ColorSpaceSpecification(string id) {
    // Omitting colorValuesIndex selects a separate native entry point (_SWIG_1) rather than
    // sending a default index to the first one.
    IntPtr ptr = CxFModulePINVOKE.CxF_get_ColorSpaceSpecification__SWIG_1(swigCPtr, id);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_CustomResource(uint index, string nameSpace, string name)
  {
    // The string result is converted by the P/Invoke declaration itself, unlike writeString and
    // get_ColorSpaceSpecification, which free a BSTR by hand.
    string ret = CxFModulePINVOKE.CxF_get_CustomResource(swigCPtr, index, nameSpace, name);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ReflectanceSpectrum get_ReflectanceSpectrum(uint index) {
    // Index-based spectrum getters wrap the returned pointer with ownership true and do not check
    // for a pending exception.
    ReflectanceSpectrum ret = new ReflectanceSpectrum(CxFModulePINVOKE.CxF_get_ReflectanceSpectrum(swigCPtr, index), true);
    return ret;
  }

  public TransmittanceSpectrum get_TransmittanceSpectrum(uint objectIndex) {
    TransmittanceSpectrum ret = new TransmittanceSpectrum(CxFModulePINVOKE.CxF_get_TransmittanceSpectrum(swigCPtr, objectIndex), true);
    return ret;
  }

  public EmissiveSpectrum get_EmissiveSpectrum(uint objectIndex) {
    // Each spectrum and color type from here on has a uint overload and a string-id overload
    // mapped to _SWIG_0 and _SWIG_1. Only the id overload rethrows a pending exception.
    EmissiveSpectrum ret = new EmissiveSpectrum(CxFModulePINVOKE.CxF_get_EmissiveSpectrum__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public EmissiveSpectrum get_EmissiveSpectrum(string id) {
    EmissiveSpectrum ret = new EmissiveSpectrum(CxFModulePINVOKE.CxF_get_EmissiveSpectrum__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CustomSpectrum get_CustomSpectrum(uint objectIndex) {
    CustomSpectrum ret = new CustomSpectrum(CxFModulePINVOKE.CxF_get_CustomSpectrum__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public CustomSpectrum get_CustomSpectrum(string id) {
    CustomSpectrum ret = new CustomSpectrum(CxFModulePINVOKE.CxF_get_CustomSpectrum__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorCIELab get_ColorCIELab(uint index) {
    ColorCIELab ret = new ColorCIELab(CxFModulePINVOKE.CxF_get_ColorCIELab__SWIG_0(swigCPtr, index), true);
    return ret;
  }

  public ColorCIELab get_ColorCIELab(string id) {
    ColorCIELab ret = new ColorCIELab(CxFModulePINVOKE.CxF_get_ColorCIELab__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorCIELCh get_ColorCIELCh(uint objectIndex) {
    ColorCIELCh ret = new ColorCIELCh(CxFModulePINVOKE.CxF_get_ColorCIELCh__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorCIELCh get_ColorCIELCh(string id) {
    ColorCIELCh ret = new ColorCIELCh(CxFModulePINVOKE.CxF_get_ColorCIELCh__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorCIEXYZ get_ColorCIEXYZ(uint objectIndex) {
    ColorCIEXYZ ret = new ColorCIEXYZ(CxFModulePINVOKE.CxF_get_ColorCIEXYZ__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorCIEXYZ get_ColorCIEXYZ(string id) {
    ColorCIEXYZ ret = new ColorCIEXYZ(CxFModulePINVOKE.CxF_get_ColorCIEXYZ__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorEmissiveCIEXYZ get_ColorEmissiveCIEXYZ(uint objectIndex) {
    ColorEmissiveCIEXYZ ret = new ColorEmissiveCIEXYZ(CxFModulePINVOKE.CxF_get_ColorEmissiveCIEXYZ__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorEmissiveCIEXYZ get_ColorEmissiveCIEXYZ(string id) {
    ColorEmissiveCIEXYZ ret = new ColorEmissiveCIEXYZ(CxFModulePINVOKE.CxF_get_ColorEmissiveCIEXYZ__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorCIExyY get_ColorCIExyY(uint objectIndex) {
    ColorCIExyY ret = new ColorCIExyY(CxFModulePINVOKE.CxF_get_ColorCIExyY__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorCIExyY get_ColorCIExyY(string id) {
    ColorCIExyY ret = new ColorCIExyY(CxFModulePINVOKE.CxF_get_ColorCIExyY__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorEmissiveCIExyY get_ColorEmissiveCIExyY(uint objectIndex) {
    ColorEmissiveCIExyY ret = new ColorEmissiveCIExyY(CxFModulePINVOKE.CxF_get_ColorEmissiveCIExyY__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorEmissiveCIExyY get_ColorEmissiveCIExyY(string id) {
    ColorEmissiveCIExyY ret = new ColorEmissiveCIExyY(CxFModulePINVOKE.CxF_get_ColorEmissiveCIExyY__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorCIELuv get_ColorCIELuv(uint objectIndex) {
    ColorCIELuv ret = new ColorCIELuv(CxFModulePINVOKE.CxF_get_ColorCIELuv__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorCIELuv get_ColorCIELuv(string id) {
    ColorCIELuv ret = new ColorCIELuv(CxFModulePINVOKE.CxF_get_ColorCIELuv__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorDensity get_ColorDensity(uint objectIndex) {
    ColorDensity ret = new ColorDensity(CxFModulePINVOKE.CxF_get_ColorDensity__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorDensity get_ColorDensity(string id) {
    ColorDensity ret = new ColorDensity(CxFModulePINVOKE.CxF_get_ColorDensity__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorValues get_ColorValues(uint index) {
    // Returned with ownership true. This getter has no id overload, unlike the individual
    // color-space getters above.
    ColorValues ret = new ColorValues(CxFModulePINVOKE.CxF_get_ColorValues(swigCPtr, index), true);
    return ret;
  }

  public uint indexOfObject(string id) {
    // Maps a string id to a uint, the argument type of the index overloads. A pending native
    // exception is rethrown before the value is returned.
    uint ret = CxFModulePINVOKE.CxF_indexOfObject(swigCPtr, id);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint indexOfColorSpace(uint index, inner_ColorValues.elmx_chosen colorSpace) {
    // The two overloads differ only by enum type. An inner_ColorValues.elmx_chosen value goes to
    // the _SWIG_0 entry and an inner_DeviceColorValues.elmx_chosen value to _SWIG_1. Both are sent
    // as int, so the enum's static type, not its number, picks the native function.
    uint ret = CxFModulePINVOKE.CxF_indexOfColorSpace__SWIG_0(swigCPtr, index, (int)colorSpace);
    return ret;
  }

  public uint indexOfColorSpace(uint index, inner_DeviceColorValues.elmx_chosen colorSpace) {
    uint ret = CxFModulePINVOKE.CxF_indexOfColorSpace__SWIG_1(swigCPtr, index, (int)colorSpace);
    return ret;
  }

  public IntVector indexsOfColorSpace(uint ColorValueIndex, inner_ColorValues.elmx_chosen colorSpace) {
    // The plural form returns an IntVector of indices instead of one uint, wrapped with ownership
    // true. Overload selection follows the same enum-type rule as indexOfColorSpace.
    IntVector ret = new IntVector(CxFModulePINVOKE.CxF_indexsOfColorSpace__SWIG_0(swigCPtr, ColorValueIndex, (int)colorSpace), true);
    return ret;
  }

  public IntVector indexsOfColorSpace(uint ColorValueIndex, inner_DeviceColorValues.elmx_chosen colorSpace) {
    IntVector ret = new IntVector(CxFModulePINVOKE.CxF_indexsOfColorSpace__SWIG_1(swigCPtr, ColorValueIndex, (int)colorSpace), true);
    return ret;
  }

  public ColorSRGB get_ColorSRGB(uint objectIndex) {
    ColorSRGB ret = new ColorSRGB(CxFModulePINVOKE.CxF_get_ColorSRGB__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorSRGB get_ColorSRGB(string id) {
    ColorSRGB ret = new ColorSRGB(CxFModulePINVOKE.CxF_get_ColorSRGB__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorAdobeRGB get_ColorAdobeRGB(uint objectIndex) {
    ColorAdobeRGB ret = new ColorAdobeRGB(CxFModulePINVOKE.CxF_get_ColorAdobeRGB__SWIG_0(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorAdobeRGB get_ColorAdobeRGB(string id) {
    ColorAdobeRGB ret = new ColorAdobeRGB(CxFModulePINVOKE.CxF_get_ColorAdobeRGB__SWIG_1(swigCPtr, id), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceColorValues get_DeviceColorValues(uint objectIndex) {
    // The device-color getters from here down take an object index and wrap a returned vector with
    // ownership true. None of them check for a pending exception.
    DeviceColorValues ret = new DeviceColorValues(CxFModulePINVOKE.CxF_get_DeviceColorValues(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorHTMLVector get_DeviceColorHTML(uint objectIndex) {
    ColorHTMLVector ret = new ColorHTMLVector(CxFModulePINVOKE.CxF_get_DeviceColorHTML(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorNotationVector get_DeviceColorNotation(uint objectIndex) {
    ColorNotationVector ret = new ColorNotationVector(CxFModulePINVOKE.CxF_get_DeviceColorNotation(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorRGBVector get_DeviceColorRgb(uint objectIndex) {
    ColorRGBVector ret = new ColorRGBVector(CxFModulePINVOKE.CxF_get_DeviceColorRgb(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorHSLVector get_DeviceColorHSL(uint objectIndex) {
    ColorHSLVector ret = new ColorHSLVector(CxFModulePINVOKE.CxF_get_DeviceColorHSL(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorCMYKVector get_DeviceColorCMYK(uint objectIndex) {
    ColorCMYKVector ret = new ColorCMYKVector(CxFModulePINVOKE.CxF_get_DeviceColorCMYK(swigCPtr, objectIndex), true);
    return ret;
  }

  public inner_DeviceColorValuesVector get_DeviceColorValuesForType(uint objectIndex, inner_DeviceColorValues.elmx_chosen chosen) {
    // Selects the device-color kind by enum, cast to int, instead of by method name as the
    // neighbouring typed getters do.
    inner_DeviceColorValuesVector ret = new inner_DeviceColorValuesVector(CxFModulePINVOKE.CxF_get_DeviceColorValuesForType(swigCPtr, objectIndex, (int)chosen), true);
    return ret;
  }

  public ColorCMYKPlusNVector get_DeviceColorCMYKPlusN(uint objectIndex) {
    ColorCMYKPlusNVector ret = new ColorCMYKPlusNVector(CxFModulePINVOKE.CxF_get_DeviceColorCMYKPlusN(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorZenviraHexachromeVector get_DeviceColorColorZenviraHexachrome(uint objectIndex) {
    ColorZenviraHexachromeVector ret = new ColorZenviraHexachromeVector(CxFModulePINVOKE.CxF_get_DeviceColorColorZenviraHexachrome(swigCPtr, objectIndex), true);
    return ret;
  }

  public ColorRecipeVector get_DeviceColorColorColorRecipe(uint objectIndex) {
    ColorRecipeVector ret = new ColorRecipeVector(CxFModulePINVOKE.CxF_get_DeviceColorColorColorRecipe(swigCPtr, objectIndex), true);
    return ret;
  }

  public PrivateColorValuesVector get_DeviceColorPrivateColorValues(uint objectIndex) {
    PrivateColorValuesVector ret = new PrivateColorValuesVector(CxFModulePINVOKE.CxF_get_DeviceColorPrivateColorValues(swigCPtr, objectIndex), true);
    return ret;
  }

  /// <summary>
  /// Creates a new native object and owns it.
  /// </summary>
  public CxF() : this(CxFModulePINVOKE.new_CxF__SWIG_0(), true) {
  }

  /// <summary>
  /// The this(...) chain has already stored the pointer with ownership true when this check runs.
  /// If it throws, the caller gets no reference, but the finalizer can still run Dispose and delete
  /// the native object.
  /// </summary>
  public CxF(CxF ar_rhs) : this(CxFModulePINVOKE.new_CxF__SWIG_1(CxF.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is built with ownership true. Disposing it or letting it be finalized
  /// deletes the native copy. A zero pointer from native code becomes null.
  /// </summary>
  public virtual CxF clone() {
    IntPtr cPtr = CxFModulePINVOKE.CxF_clone(swigCPtr);
    CxF ret = (cPtr == IntPtr.Zero) ? null : new CxF(cPtr, true);
    return ret;
  }

  public void swap(CxF ar_rhs) {
    // Both native pointers go to native code, and a null ar_rhs becomes a zero pointer through
    // getCPtr. A pending exception is rethrown afterwards.
    CxFModulePINVOKE.CxF_swap(swigCPtr, CxF.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ap_error is passed as its native pointer through getCPtr, not as a value. A pending exception
  /// from the reader-based constructor is rethrown after the chained constructor has stored
  /// ownership.
  /// </summary>
  public CxF(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CxF__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File-name and memory constructors have no pending-exception check, unlike the reader and
  /// c_any_info constructors.
  /// </summary>
  public CxF(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CxF__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CxF(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CxF__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The string and a_memory_size go to native code as separate arguments.
  /// </summary>
  public CxF(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CxF__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CxF(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CxF__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Same ownership and rethrow pattern as the reader constructor: the wrapper is fully initialized
  /// before the check, so a thrown exception leaves finalization to release it.
  /// </summary>
  public CxF(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CxF__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CxF(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CxF__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FileInformation get_FileInformation() {
    // Wrapped with ownership false, unlike the per-object getters above, so this wrapper is not
    // flagged to delete the native data.
    FileInformation ret = new FileInformation(CxFModulePINVOKE.CxF_get_FileInformation__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FileInformation assign_FileInformation(FileInformation a) {
    // The argument goes to native code through getCPtr, so null becomes a zero pointer. The
    // returned wrapper is also built with ownership false.
    FileInformation ret = new FileInformation(CxFModulePINVOKE.CxF_assign_FileInformation__SWIG_0(swigCPtr, FileInformation.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_FileInformation() {
    // Pairs with unset_FileInformation and the assign_/get_ accessors. The same four-member
    // pattern repeats for Resources and CustomResources below.
    bool ret = CxFModulePINVOKE.CxF_isset_FileInformation(swigCPtr);
    return ret;
  }

  public void unset_FileInformation() {
    CxFModulePINVOKE.CxF_unset_FileInformation(swigCPtr);
  }

  public Resources get_Resources() {
    // Built with ownership false, like get_FileInformation.
    Resources ret = new Resources(CxFModulePINVOKE.CxF_get_Resources__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Resources assign_Resources(Resources a) {
    // Same pattern as assign_FileInformation: the result has ownership false, and a pending
    // exception is rethrown.
    Resources ret = new Resources(CxFModulePINVOKE.CxF_assign_Resources__SWIG_0(swigCPtr, Resources.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Resources() {
    bool ret = CxFModulePINVOKE.CxF_isset_Resources(swigCPtr);
    return ret;
  }

  public void unset_Resources() {
    CxFModulePINVOKE.CxF_unset_Resources(swigCPtr);
  }

  public CustomResources get_CustomResources() {
    // Built with ownership false, like the other section accessors.
    CustomResources ret = new CustomResources(CxFModulePINVOKE.CxF_get_CustomResources__SWIG_0(swigCPtr), false);
    return ret;
  }

  public CustomResources assign_CustomResources(CustomResources a) {
    CustomResources ret = new CustomResources(CxFModulePINVOKE.CxF_assign_CustomResources__SWIG_0(swigCPtr, CustomResources.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CustomResources() {
    bool ret = CxFModulePINVOKE.CxF_isset_CustomResources(swigCPtr);
    return ret;
  }

  public void unset_CustomResources() {
    CxFModulePINVOKE.CxF_unset_CustomResources(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CxF_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    // Static, so no instance pointer is passed. A zero pointer yields null; otherwise the wrapper
    // is built with ownership false.
    IntPtr cPtr = CxFModulePINVOKE.CxF_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // The native code is cast to elmx_error. The file-name overloads do not check for a pending
    // exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    // The stream overload does rethrow a pending exception after the native call, unlike the
    // file-name overloads above.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Loads into this existing instance rather than building a new one. As with the file-name and
    // memory constructors, there is no pending-exception check.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // The c_any_info overloads rethrow a pending exception, unlike the file and memory overloads.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CxF_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Operates on the existing native object through the stored pointer; the wrapper and its
    // ownership flag are left unchanged.
    CxFModulePINVOKE.CxF_reset(swigCPtr);
  }

}

}
