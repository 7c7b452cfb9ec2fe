/*
 * Wraps a native choice element that holds one of seventeen alternatives: spectra, color spaces,
 * or three indexed lists. Every method forwards to a CxFModulePINVOKE call that takes the
 * wrapper's stored handle. Each alternative has get, assign and select methods, and each list
 * alternative also has append, insert, delete, clear, size and back; getchosen reports the active
 * alternative as an elmx_chosen value. Objects made by the public constructors or by clone own
 * their native memory and free it in Dispose or the finalizer, while wrappers returned by get,
 * assign and back are built with ownership off. Calls that can fail natively are followed by a
 * check that rethrows any pending exception in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {
public class inner_ColorValues : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper through HandleRef, which keeps the wrapper reachable
  /// until each native call that receives it returns, so the finalizer cannot run in the middle of
  /// a call. It becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before the delete, so
  /// a second Dispose or the finalizer never deletes the same pointer twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Shared by every public constructor and by clone; cMemoryOwn decides whether Dispose will call
  /// delete_inner_ColorValues on cPtr.
  /// </summary>
  internal inner_ColorValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when this object is passed to native calls; a null argument becomes a zero handle instead
  /// of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(inner_ColorValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~inner_ColorValues() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls on the same object.
    lock(this) {
      // A zero handle means the object is already disposed or was never bound, so a repeat call
      // only suppresses finalization again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_inner_ColorValues(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object, so a non-owning
        // wrapper also stops referring to it; later calls on it pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it.
  /// </summary>
  public inner_ColorValues() : this(CxFModulePINVOKE.new_inner_ColorValues__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side copies ar_rhs, and a null ar_rhs is passed as a zero pointer. The wrapper owns
  /// its pointer before the exception check below runs, so if that check throws, the finalizer
  /// still deletes a non-zero pointer.
  /// </summary>
  public inner_ColorValues(inner_ColorValues ar_rhs) : this(CxFModulePINVOKE.new_inner_ColorValues__SWIG_1(inner_ColorValues.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning wrapper around the pointer the native clone returns, or null when that
  /// pointer is zero; no pending-exception check follows.
  /// </summary>
  public virtual inner_ColorValues clone() {
    IntPtr cPtr = CxFModulePINVOKE.inner_ColorValues_clone(swigCPtr);
    inner_ColorValues ret = (cPtr == IntPtr.Zero) ? null : new inner_ColorValues(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The C# handles and ownership flags of both wrappers stay unchanged; any exchange happens
  /// inside the native objects.
  /// </summary>
  public void swap(inner_ColorValues ar_rhs) {
    CxFModulePINVOKE.inner_ColorValues_swap(swigCPtr, inner_ColorValues.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast directly to elmx_chosen, so the enum numbering must match the
  /// native side. For example, a return of 6 reads as EColorCIELab and 17 reads as Echoice_not_set.
  /// </summary>
  public inner_ColorValues.elmx_chosen getchosen() {
    inner_ColorValues.elmx_chosen ret = (inner_ColorValues.elmx_chosen)CxFModulePINVOKE.inner_ColorValues_getchosen(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The wrapper is built with ownership false, so disposing it does not delete the native
  /// ReflectanceSpectrum. No pending-exception check follows this call.
  /// </summary>
  public ReflectanceSpectrum get_ReflectanceSpectrum() {
    ReflectanceSpectrum ret = new ReflectanceSpectrum(CxFModulePINVOKE.inner_ColorValues_get_ReflectanceSpectrum__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// A null a becomes a zero pointer through getCPtr. The returned pointer is wrapped without
  /// ownership, and a native failure surfaces as the exception rethrown on the next line.
  /// </summary>
  public ReflectanceSpectrum assign_ReflectanceSpectrum(ReflectanceSpectrum a) {
    ReflectanceSpectrum ret = new ReflectanceSpectrum(CxFModulePINVOKE.inner_ColorValues_assign_ReflectanceSpectrum__SWIG_0(swigCPtr, ReflectanceSpectrum.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes only the native select call: there is no result and no pending-exception check.
  /// </summary>
  public void select_ReflectanceSpectrum() {
    CxFModulePINVOKE.inner_ColorValues_select_ReflectanceSpectrum(swigCPtr);
  }

  /// <summary>
  /// TransmittanceSpectrum and every single-valued alternative down to ColorDensity repeat the get,
  /// assign and select pattern above, each with its own native entry points.
  /// </summary>
  public TransmittanceSpectrum get_TransmittanceSpectrum() {
    TransmittanceSpectrum ret = new TransmittanceSpectrum(CxFModulePINVOKE.inner_ColorValues_get_TransmittanceSpectrum__SWIG_0(swigCPtr), false);
    return ret;
  }

  public TransmittanceSpectrum assign_TransmittanceSpectrum(TransmittanceSpectrum a) {
    TransmittanceSpectrum ret = new TransmittanceSpectrum(CxFModulePINVOKE.inner_ColorValues_assign_TransmittanceSpectrum__SWIG_0(swigCPtr, TransmittanceSpectrum.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_TransmittanceSpectrum() {
    CxFModulePINVOKE.inner_ColorValues_select_TransmittanceSpectrum(swigCPtr);
  }

  public EmissiveSpectrum get_EmissiveSpectrum() {
    EmissiveSpectrum ret = new EmissiveSpectrum(CxFModulePINVOKE.inner_ColorValues_get_EmissiveSpectrum__SWIG_0(swigCPtr), false);
    return ret;
  }

  public EmissiveSpectrum assign_EmissiveSpectrum(EmissiveSpectrum a) {
    EmissiveSpectrum ret = new EmissiveSpectrum(CxFModulePINVOKE.inner_ColorValues_assign_EmissiveSpectrum__SWIG_0(swigCPtr, EmissiveSpectrum.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_EmissiveSpectrum() {
    CxFModulePINVOKE.inner_ColorValues_select_EmissiveSpectrum(swigCPtr);
  }

  public CustomSpectrum get_CustomSpectrum() {
    CustomSpectrum ret = new CustomSpectrum(CxFModulePINVOKE.inner_ColorValues_get_CustomSpectrum__SWIG_0(swigCPtr), false);
    return ret;
  }

  public CustomSpectrum assign_CustomSpectrum(CustomSpectrum a) {
    CustomSpectrum ret = new CustomSpectrum(CxFModulePINVOKE.inner_ColorValues_assign_CustomSpectrum__SWIG_0(swigCPtr, CustomSpectrum.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_CustomSpectrum() {
    CxFModulePINVOKE.inner_ColorValues_select_CustomSpectrum(swigCPtr);
  }

  public ColorSRGB get_ColorSRGB() {
    ColorSRGB ret = new ColorSRGB(CxFModulePINVOKE.inner_ColorValues_get_ColorSRGB__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSRGB assign_ColorSRGB(ColorSRGB a) {
    ColorSRGB ret = new ColorSRGB(CxFModulePINVOKE.inner_ColorValues_assign_ColorSRGB__SWIG_0(swigCPtr, ColorSRGB.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorSRGB() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorSRGB(swigCPtr);
  }

  public ColorAdobeRGB get_ColorAdobeRGB() {
    ColorAdobeRGB ret = new ColorAdobeRGB(CxFModulePINVOKE.inner_ColorValues_get_ColorAdobeRGB__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorAdobeRGB assign_ColorAdobeRGB(ColorAdobeRGB a) {
    ColorAdobeRGB ret = new ColorAdobeRGB(CxFModulePINVOKE.inner_ColorValues_assign_ColorAdobeRGB__SWIG_0(swigCPtr, ColorAdobeRGB.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorAdobeRGB() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorAdobeRGB(swigCPtr);
  }

  public ColorCIELab get_ColorCIELab() {
    ColorCIELab ret = new ColorCIELab(CxFModulePINVOKE.inner_ColorValues_get_ColorCIELab__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorCIELab assign_ColorCIELab(ColorCIELab a) {
    ColorCIELab ret = new ColorCIELab(CxFModulePINVOKE.inner_ColorValues_assign_ColorCIELab__SWIG_0(swigCPtr, ColorCIELab.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorCIELab() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorCIELab(swigCPtr);
  }

  public ColorCIELCh get_ColorCIELCh() {
    ColorCIELCh ret = new ColorCIELCh(CxFModulePINVOKE.inner_ColorValues_get_ColorCIELCh__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorCIELCh assign_ColorCIELCh(ColorCIELCh a) {
    ColorCIELCh ret = new ColorCIELCh(CxFModulePINVOKE.inner_ColorValues_assign_ColorCIELCh__SWIG_0(swigCPtr, ColorCIELCh.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorCIELCh() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorCIELCh(swigCPtr);
  }

  public ColorCIEXYZ get_ColorCIEXYZ() {
    ColorCIEXYZ ret = new ColorCIEXYZ(CxFModulePINVOKE.inner_ColorValues_get_ColorCIEXYZ__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorCIEXYZ assign_ColorCIEXYZ(ColorCIEXYZ a) {
    ColorCIEXYZ ret = new ColorCIEXYZ(CxFModulePINVOKE.inner_ColorValues_assign_ColorCIEXYZ__SWIG_0(swigCPtr, ColorCIEXYZ.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorCIEXYZ() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorCIEXYZ(swigCPtr);
  }

  /// <summary>
  /// ColorEmissiveCIEXYZ is a separate alternative from ColorCIEXYZ, with its own enum value (9
  /// against 8).
  /// </summary>
  public ColorEmissiveCIEXYZ get_ColorEmissiveCIEXYZ() {
    ColorEmissiveCIEXYZ ret = new ColorEmissiveCIEXYZ(CxFModulePINVOKE.inner_ColorValues_get_ColorEmissiveCIEXYZ__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorEmissiveCIEXYZ assign_ColorEmissiveCIEXYZ(ColorEmissiveCIEXYZ a) {
    ColorEmissiveCIEXYZ ret = new ColorEmissiveCIEXYZ(CxFModulePINVOKE.inner_ColorValues_assign_ColorEmissiveCIEXYZ__SWIG_0(swigCPtr, ColorEmissiveCIEXYZ.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorEmissiveCIEXYZ() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorEmissiveCIEXYZ(swigCPtr);
  }

  public ColorCIExyY get_ColorCIExyY() {
    ColorCIExyY ret = new ColorCIExyY(CxFModulePINVOKE.inner_ColorValues_get_ColorCIExyY__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorCIExyY assign_ColorCIExyY(ColorCIExyY a) {
    ColorCIExyY ret = new ColorCIExyY(CxFModulePINVOKE.inner_ColorValues_assign_ColorCIExyY__SWIG_0(swigCPtr, ColorCIExyY.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorCIExyY() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorCIExyY(swigCPtr);
  }

  /// <summary>
  /// ColorEmissiveCIExyY is likewise separate from ColorCIExyY (11 against 10).
  /// </summary>
  public ColorEmissiveCIExyY get_ColorEmissiveCIExyY() {
    ColorEmissiveCIExyY ret = new ColorEmissiveCIExyY(CxFModulePINVOKE.inner_ColorValues_get_ColorEmissiveCIExyY__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorEmissiveCIExyY assign_ColorEmissiveCIExyY(ColorEmissiveCIExyY a) {
    ColorEmissiveCIExyY ret = new ColorEmissiveCIExyY(CxFModulePINVOKE.inner_ColorValues_assign_ColorEmissiveCIExyY__SWIG_0(swigCPtr, ColorEmissiveCIExyY.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorEmissiveCIExyY() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorEmissiveCIExyY(swigCPtr);
  }

  public ColorCIELuv get_ColorCIELuv() {
    ColorCIELuv ret = new ColorCIELuv(CxFModulePINVOKE.inner_ColorValues_get_ColorCIELuv__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorCIELuv assign_ColorCIELuv(ColorCIELuv a) {
    ColorCIELuv ret = new ColorCIELuv(CxFModulePINVOKE.inner_ColorValues_assign_ColorCIELuv__SWIG_0(swigCPtr, ColorCIELuv.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorCIELuv() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorCIELuv(swigCPtr);
  }

  /// <summary>
  /// ColorDensity is the last single-valued alternative, number 13 in elmx_chosen; the alternatives
  /// after it are indexed lists.
  /// </summary>
  public ColorDensity get_ColorDensity() {
    ColorDensity ret = new ColorDensity(CxFModulePINVOKE.inner_ColorValues_get_ColorDensity__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorDensity assign_ColorDensity(ColorDensity a) {
    ColorDensity ret = new ColorDensity(CxFModulePINVOKE.inner_ColorValues_assign_ColorDensity__SWIG_0(swigCPtr, ColorDensity.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ColorDensity() {
    CxFModulePINVOKE.inner_ColorValues_select_ColorDensity(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning wrapper for the PrivateSpectrum entry at a_index. The index is passed to
  /// native code unchanged, and this side does no range check.
  /// </summary>
  public PrivateSpectrum get_PrivateSpectrum(uint a_index) {
    PrivateSpectrum ret = new PrivateSpectrum(CxFModulePINVOKE.inner_ColorValues_get_PrivateSpectrum__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a default entry and returns the native status cast to elmx_error rather than throwing;
  /// no pending-exception check follows.
  /// </summary>
  public elmx_error append_PrivateSpectrum() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_append_PrivateSpectrum__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Appends an entry built from a_p; a null a_p is passed as a zero pointer.
  /// </summary>
  public elmx_error append_PrivateSpectrum(PrivateSpectrum a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_append_PrivateSpectrum__SWIG_1(swigCPtr, PrivateSpectrum.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the pointer the native back call returns. Together with the
  /// default append above, this gives access to an entry just added.
  /// </summary>
  public PrivateSpectrum back_PrivateSpectrum() {
    PrivateSpectrum ret = new PrivateSpectrum(CxFModulePINVOKE.inner_ColorValues_back_PrivateSpectrum(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Reports its outcome as elmx_error, like append, rather than through an exception.
  /// </summary>
  public elmx_error insert_PrivateSpectrum(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_insert_PrivateSpectrum__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_PrivateSpectrum(uint a_index, PrivateSpectrum a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_insert_PrivateSpectrum__SWIG_1(swigCPtr, a_index, PrivateSpectrum.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Has no return value and no pending-exception check.
  /// </summary>
  public void delete_PrivateSpectrum(uint a_index) {
    CxFModulePINVOKE.inner_ColorValues_delete_PrivateSpectrum(swigCPtr, a_index);
  }

  /// <summary>
  /// Empties the whole PrivateSpectrum list through a single native call.
  /// </summary>
  public void clear_PrivateSpectrum() {
    CxFModulePINVOKE.inner_ColorValues_clear_PrivateSpectrum(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned pointer without ownership. Unlike append and insert, this method reports
  /// native failures by throwing on the next line, not through an elmx_error.
  /// </summary>
  public PrivateSpectrum assign_PrivateSpectrum(uint a_index, PrivateSpectrum a) {
    PrivateSpectrum ret = new PrivateSpectrum(CxFModulePINVOKE.inner_ColorValues_assign_PrivateSpectrum__SWIG_0(swigCPtr, a_index, PrivateSpectrum.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is unsigned, so on an empty list size minus one wraps to 4294967295. Check for a
  /// count above zero before deriving a last index from it.
  /// </summary>
  public uint size_PrivateSpectrum() {
    uint ret = CxFModulePINVOKE.inner_ColorValues_size_PrivateSpectrum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Selects the list alternative itself, which is a separate call from adding entries to it.
  /// </summary>
  public void select_PrivateSpectrum() {
    CxFModulePINVOKE.inner_ColorValues_select_PrivateSpectrum(swigCPtr);
  }

  /// <summary>
  /// PrivateColorValues (enum value 15) offers the same list operations as PrivateSpectrum, each
  /// through its own native entry point.
  /// </summary>
  public PrivateColorValues get_PrivateColorValues(uint a_index) {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.inner_ColorValues_get_PrivateColorValues__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_PrivateColorValues() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_append_PrivateColorValues__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_PrivateColorValues(PrivateColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_append_PrivateColorValues__SWIG_1(swigCPtr, PrivateColorValues.getCPtr(a_p));
    return ret;
  }

  public PrivateColorValues back_PrivateColorValues() {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.inner_ColorValues_back_PrivateColorValues(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_PrivateColorValues(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_insert_PrivateColorValues__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_PrivateColorValues(uint a_index, PrivateColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_insert_PrivateColorValues__SWIG_1(swigCPtr, a_index, PrivateColorValues.getCPtr(a_p));
    return ret;
  }

  public void delete_PrivateColorValues(uint a_index) {
    CxFModulePINVOKE.inner_ColorValues_delete_PrivateColorValues(swigCPtr, a_index);
  }

  public void clear_PrivateColorValues() {
    CxFModulePINVOKE.inner_ColorValues_clear_PrivateColorValues(swigCPtr);
  }

  public PrivateColorValues assign_PrivateColorValues(uint a_index, PrivateColorValues a) {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.inner_ColorValues_assign_PrivateColorValues__SWIG_0(swigCPtr, a_index, PrivateColorValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_PrivateColorValues() {
    uint ret = CxFModulePINVOKE.inner_ColorValues_size_PrivateColorValues(swigCPtr);
    return ret;
  }

  public void select_PrivateColorValues() {
    CxFModulePINVOKE.inner_ColorValues_select_PrivateColorValues(swigCPtr);
  }

  /// <summary>
  /// CustomColorSpace (enum value 16) is the third list alternative and has the same operations
  /// again.
  /// </summary>
  public CustomColorSpace get_CustomColorSpace(uint a_index) {
    CustomColorSpace ret = new CustomColorSpace(CxFModulePINVOKE.inner_ColorValues_get_CustomColorSpace__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomColorSpace() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_append_CustomColorSpace__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_CustomColorSpace(CustomColorSpace a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_append_CustomColorSpace__SWIG_1(swigCPtr, CustomColorSpace.getCPtr(a_p));
    return ret;
  }

  public CustomColorSpace back_CustomColorSpace() {
    CustomColorSpace ret = new CustomColorSpace(CxFModulePINVOKE.inner_ColorValues_back_CustomColorSpace(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomColorSpace(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_insert_CustomColorSpace__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_CustomColorSpace(uint a_index, CustomColorSpace a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_ColorValues_insert_CustomColorSpace__SWIG_1(swigCPtr, a_index, CustomColorSpace.getCPtr(a_p));
    return ret;
  }

  public void delete_CustomColorSpace(uint a_index) {
    CxFModulePINVOKE.inner_ColorValues_delete_CustomColorSpace(swigCPtr, a_index);
  }

  public void clear_CustomColorSpace() {
    CxFModulePINVOKE.inner_ColorValues_clear_CustomColorSpace(swigCPtr);
  }

  public CustomColorSpace assign_CustomColorSpace(uint a_index, CustomColorSpace a) {
    CustomColorSpace ret = new CustomColorSpace(CxFModulePINVOKE.inner_ColorValues_assign_CustomColorSpace__SWIG_0(swigCPtr, a_index, CustomColorSpace.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomColorSpace() {
    uint ret = CxFModulePINVOKE.inner_ColorValues_size_CustomColorSpace(swigCPtr);
    return ret;
  }

  public void select_CustomColorSpace() {
    CxFModulePINVOKE.inner_ColorValues_select_CustomColorSpace(swigCPtr);
  }

  /// <summary>
  /// Makes only the native call, with no result and no pending-exception check.
  /// </summary>
  public void no_choice_set() {
    CxFModulePINVOKE.inner_ColorValues_no_choice_set(swigCPtr);
  }

  /// <summary>
  /// Returns the native bool result directly; nothing here throws.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.inner_ColorValues_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the reader and the error object to native code as pointers and returns its bool result.
  /// Any exception the native side left pending is rethrown after the call.
  /// </summary>
  public bool unmarshal(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) {
    bool ret = CxFModulePINVOKE.inner_ColorValues_unmarshal(swigCPtr, SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native call with no result and no pending-exception check.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.inner_ColorValues_reset(swigCPtr);
  }

  /// <summary>
  /// Values 0 through 16 follow the order of the alternatives' method groups above, and 17 means no
  /// alternative is chosen. Because getchosen casts the native integer directly, these numbers must
  /// stay in step with the native numbering.
  /// </summary>
  public enum elmx_chosen {
    EReflectanceSpectrum = 0,
    ETransmittanceSpectrum = 1,
    EEmissiveSpectrum = 2,
    ECustomSpectrum = 3,
    EColorSRGB = 4,
    EColorAdobeRGB = 5,
    EColorCIELab = 6,
    EColorCIELCh = 7,
    EColorCIEXYZ = 8,
    EColorEmissiveCIEXYZ = 9,
    EColorCIExyY = 10,
    EColorEmissiveCIExyY = 11,
    EColorCIELuv = 12,
    EColorDensity = 13,
    EPrivateSpectrum = 14,
    EPrivateColorValues = 15,
    ECustomColorSpace = 16,
    Echoice_not_set = 17
  }

}

}
