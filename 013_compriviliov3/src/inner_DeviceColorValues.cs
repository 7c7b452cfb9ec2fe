/*
 * Wraps one native object, reached through a pointer, and forwards each operation to a
 * CxFModulePINVOKE entry point. The native object holds one choice among ten kinds of color value
 * lists. For each kind the class offers the same set of calls: get, append, back, insert, delete,
 * clear, assign, size and select. getchosen reports the active kind as an elmx_chosen value.
 * Public constructors and clone give wrappers that own their native object and delete it on
 * Dispose or finalization, while the element wrappers returned by get, back and assign are built
 * with false as their second constructor argument.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each public method passes swigCPtr as its first argument, so every call works on the one native
/// object this wrapper was built around. After Dispose that handle is zero, and any later call
/// passes a zero handle to the native side.
/// </summary>
public class inner_DeviceColorValues : IDisposable {
  /// <summary>
  /// getchosen turns the native integer into this enum by a plain cast, and the members take the
  /// default numbering 0 to 10. The order of the members must therefore match the native numbering:
  /// inserting or moving a member would shift every later value and make getchosen report the wrong
  /// kind.
  /// </summary>
  public enum elmx_chosen {
    EColorHTML,
    EColorNotation,
    EColorRGB,
    EColorHSL,
    EColorCMYK,
    EColorCMYKPlusN,
    EColorCustom,
    EColorZenviraHexachrome,
    EColorRecipe,
    EPrivateColorValues,
    Echoice_not_set
  }

  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call that receives it, so
  /// the finalizer cannot delete the object while a call is still using it. Dispose sets it to a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so the delete can run at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn false the wrapper only views memory that
  /// something else owns, and disposing it just detaches the handle. With true it takes over the
  /// deletion.
  /// </summary>
  internal inner_DeviceColorValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing. This lets the copy constructor,
  /// swap, the append and insert overloads and assign pass a missing argument on to the native
  /// side. There, any complaint about it shows up only through the pending-exception checks, or not
  /// at all.
  /// </summary>
  internal static HandleRef getCPtr(inner_DeviceColorValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// The finalizer runs the same Dispose path, so an owned native object is still deleted if the
  /// caller never disposes. In that case the delete happens on the finalizer thread, at a time the
  /// caller does not control.
  /// </summary>
  ~inner_DeviceColorValues() {
    Dispose();
  }

  /// <summary>
  /// Dispose can be called more than once. The first call deletes the native object if it is owned
  /// and zeroes the handle. Later calls find a zero handle and skip straight to SuppressFinalize.
  /// The lock keeps an explicit Dispose on one thread from racing another Dispose call into a
  /// double delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a re-entrant or repeated call can
          // never delete the same pointer twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_inner_DeviceColorValues(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning view
        // also stops pointing at memory it does not control.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This is called on every path, even when there was nothing left to release, so a disposed
      // wrapper never reaches the finalizer queue.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object and owns it, so the caller should Dispose it or leave the
  /// deletion to the finalizer.
  /// </summary>
  public inner_DeviceColorValues() : this(CxFModulePINVOKE.new_inner_DeviceColorValues__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds a copy of ar_rhs, and this wrapper owns the copy. The pending-exception
  /// check runs only after the wrapper is fully built. If it throws, the new object is never
  /// returned, and its native copy is left for the finalizer to delete.
  /// </summary>
  public inner_DeviceColorValues(inner_DeviceColorValues ar_rhs) : this(CxFModulePINVOKE.new_inner_DeviceColorValues__SWIG_1(inner_DeviceColorValues.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an independent native copy, or null when the native clone call gives back a zero
  /// pointer, so callers must check the result for null.
  /// </summary>
  public virtual inner_DeviceColorValues clone() {
    IntPtr cPtr = CxFModulePINVOKE.inner_DeviceColorValues_clone(swigCPtr);
    // The result is built with cMemoryOwn true, so disposing or finalizing it deletes the cloned
    // native object.
    inner_DeviceColorValues ret = (cPtr == IntPtr.Zero) ? null : new inner_DeviceColorValues(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The contents are exchanged on the native side only; neither wrapper's swigCPtr or ownership
  /// flag changes. After the call, each wrapper still owns (or views) the same native object, now
  /// holding the other's former contents. Native errors are rethrown here.
  /// </summary>
  public void swap(inner_DeviceColorValues ar_rhs) {
    CxFModulePINVOKE.inner_DeviceColorValues_swap(swigCPtr, inner_DeviceColorValues.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Example: if the native call returns 2, the cast gives EColorRGB; if it returns 10, the cast
  /// gives Echoice_not_set. A value outside 0 to 10 would still cast, but it would match no named
  /// member.
  /// </summary>
  public elmx_chosen getchosen() {
    elmx_chosen ret = (elmx_chosen)CxFModulePINVOKE.inner_DeviceColorValues_getchosen(swigCPtr);
    return ret;
  }

  /// <summary>
  /// a_index is forwarded as given, with no range check in managed code. The returned wrapper gets
  /// false as its second constructor argument, so it views the native element rather than taking it
  /// over.
  /// </summary>
  public ColorHTML get_ColorHTML(uint a_index) {
    ColorHTML ret = new ColorHTML(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorHTML__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a default element and returns the native status as an elmx_error, rather than
  /// throwing. Callers must inspect the result to detect failure.
  /// </summary>
  public elmx_error append_ColorHTML() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorHTML__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes a_p's handle to the native append; a null a_p arrives as a zero handle. The outcome is
  /// reported only through the returned elmx_error, because no pending-exception check follows.
  /// </summary>
  public elmx_error append_ColorHTML(ColorHTML a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorHTML__SWIG_1(swigCPtr, ColorHTML.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Wraps the list's last element without ownership. After append_ColorHTML() with no argument,
  /// this gives a way to reach the default element that was just added.
  /// </summary>
  public ColorHTML back_ColorHTML() {
    ColorHTML ret = new ColorHTML(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorHTML(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts a default element at a_index. As with append, any failure, such as an index the native
  /// side rejects, is reported through the returned elmx_error.
  /// </summary>
  public elmx_error insert_ColorHTML(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorHTML__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Same as the single-argument insert, but passes a_p's handle so the native side fills the new
  /// position from it.
  /// </summary>
  public elmx_error insert_ColorHTML(uint a_index, ColorHTML a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorHTML__SWIG_1(swigCPtr, a_index, ColorHTML.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns nothing and checks for no pending exception, so the caller cannot see from here
  /// whether the index was accepted.
  /// </summary>
  public void delete_ColorHTML(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorHTML(swigCPtr, a_index);
  }

  /// <summary>
  /// Empties the HTML list on the native side. Element wrappers obtained earlier from get or back
  /// were built as non-owning views, so they may no longer refer to a live element.
  /// </summary>
  public void clear_ColorHTML() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorHTML(swigCPtr);
  }

  /// <summary>
  /// Unlike the append and insert calls, assign reports native errors by throwing after the call,
  /// not through a status code. The returned wrapper is a non-owning view of the element at
  /// a_index.
  /// </summary>
  public ColorHTML assign_ColorHTML(uint a_index, ColorHTML a) {
    ColorHTML ret = new ColorHTML(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorHTML__SWIG_0(swigCPtr, a_index, ColorHTML.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count comes back as uint, so valid indexes for get_ColorHTML run from 0 to size minus one.
  /// For example, a size of 3 allows indexes 0, 1 and 2.
  /// </summary>
  public uint size_ColorHTML() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorHTML(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Switches the native choice to the HTML alternative; the call takes no argument and returns
  /// nothing.
  /// </summary>
  public void select_ColorHTML() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorHTML(swigCPtr);
  }

  /// <summary>
  /// The Notation calls follow the HTML pattern exactly. Status codes come back from append and
  /// insert, exceptions are raised only from assign, and the returned element wrappers are
  /// non-owning.
  /// </summary>
  public ColorNotation get_ColorNotation(uint a_index) {
    ColorNotation ret = new ColorNotation(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorNotation__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorNotation() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorNotation__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorNotation(ColorNotation a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorNotation__SWIG_1(swigCPtr, ColorNotation.getCPtr(a_p));
    return ret;
  }

  public ColorNotation back_ColorNotation() {
    ColorNotation ret = new ColorNotation(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorNotation(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorNotation(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorNotation__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorNotation(uint a_index, ColorNotation a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorNotation__SWIG_1(swigCPtr, a_index, ColorNotation.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorNotation(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorNotation(swigCPtr, a_index);
  }

  public void clear_ColorNotation() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorNotation(swigCPtr);
  }

  /// <summary>
  /// The pending-exception check comes after the wrapper is built, so on failure the view is
  /// discarded and the exception is what the caller sees.
  /// </summary>
  public ColorNotation assign_ColorNotation(uint a_index, ColorNotation a) {
    ColorNotation ret = new ColorNotation(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorNotation__SWIG_0(swigCPtr, a_index, ColorNotation.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorNotation() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorNotation(swigCPtr);
    return ret;
  }

  public void select_ColorNotation() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorNotation(swigCPtr);
  }

  /// <summary>
  /// The RGB calls work the same way as the HTML and Notation groups, but act on the RGB list
  /// behind the EColorRGB choice value.
  /// </summary>
  public ColorRGB get_ColorRGB(uint a_index) {
    ColorRGB ret = new ColorRGB(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorRGB__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorRGB() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorRGB__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorRGB(ColorRGB a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorRGB__SWIG_1(swigCPtr, ColorRGB.getCPtr(a_p));
    return ret;
  }

  public ColorRGB back_ColorRGB() {
    ColorRGB ret = new ColorRGB(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorRGB(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorRGB(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorRGB__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorRGB(uint a_index, ColorRGB a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorRGB__SWIG_1(swigCPtr, a_index, ColorRGB.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorRGB(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorRGB(swigCPtr, a_index);
  }

  public void clear_ColorRGB() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorRGB(swigCPtr);
  }

  /// <summary>
  /// As with the other assign calls, a null a passes a zero handle, and any native error surfaces
  /// as an exception after the call.
  /// </summary>
  public ColorRGB assign_ColorRGB(uint a_index, ColorRGB a) {
    ColorRGB ret = new ColorRGB(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorRGB__SWIG_0(swigCPtr, a_index, ColorRGB.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorRGB() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorRGB(swigCPtr);
    return ret;
  }

  public void select_ColorRGB() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorRGB(swigCPtr);
  }

  /// <summary>
  /// The HSL calls act on their own list with the same set of operations. Appending here does not
  /// itself touch the other lists.
  /// </summary>
  public ColorHSL get_ColorHSL(uint a_index) {
    ColorHSL ret = new ColorHSL(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorHSL__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorHSL() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorHSL__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorHSL(ColorHSL a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorHSL__SWIG_1(swigCPtr, ColorHSL.getCPtr(a_p));
    return ret;
  }

  public ColorHSL back_ColorHSL() {
    ColorHSL ret = new ColorHSL(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorHSL(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorHSL(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorHSL__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorHSL(uint a_index, ColorHSL a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorHSL__SWIG_1(swigCPtr, a_index, ColorHSL.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorHSL(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorHSL(swigCPtr, a_index);
  }

  public void clear_ColorHSL() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorHSL(swigCPtr);
  }

  public ColorHSL assign_ColorHSL(uint a_index, ColorHSL a) {
    ColorHSL ret = new ColorHSL(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorHSL__SWIG_0(swigCPtr, a_index, ColorHSL.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorHSL() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorHSL(swigCPtr);
    return ret;
  }

  public void select_ColorHSL() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorHSL(swigCPtr);
  }

  /// <summary>
  /// The CMYK calls use the same indexing and status rules. The index is a uint, so a negative
  /// value cannot be passed from C#.
  /// </summary>
  public ColorCMYK get_ColorCMYK(uint a_index) {
    ColorCMYK ret = new ColorCMYK(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorCMYK__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorCMYK() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorCMYK__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorCMYK(ColorCMYK a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorCMYK__SWIG_1(swigCPtr, ColorCMYK.getCPtr(a_p));
    return ret;
  }

  public ColorCMYK back_ColorCMYK() {
    ColorCMYK ret = new ColorCMYK(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorCMYK(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorCMYK(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorCMYK__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorCMYK(uint a_index, ColorCMYK a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorCMYK__SWIG_1(swigCPtr, a_index, ColorCMYK.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorCMYK(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorCMYK(swigCPtr, a_index);
  }

  public void clear_ColorCMYK() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorCMYK(swigCPtr);
  }

  public ColorCMYK assign_ColorCMYK(uint a_index, ColorCMYK a) {
    ColorCMYK ret = new ColorCMYK(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorCMYK__SWIG_0(swigCPtr, a_index, ColorCMYK.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorCMYK() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorCMYK(swigCPtr);
    return ret;
  }

  public void select_ColorCMYK() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorCMYK(swigCPtr);
  }

  /// <summary>
  /// The CMYKPlusN list has its own entry points, separate from the CMYK group, and its own enum
  /// member EColorCMYKPlusN.
  /// </summary>
  public ColorCMYKPlusN get_ColorCMYKPlusN(uint a_index) {
    ColorCMYKPlusN ret = new ColorCMYKPlusN(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorCMYKPlusN__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorCMYKPlusN() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorCMYKPlusN__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorCMYKPlusN(ColorCMYKPlusN a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorCMYKPlusN__SWIG_1(swigCPtr, ColorCMYKPlusN.getCPtr(a_p));
    return ret;
  }

  public ColorCMYKPlusN back_ColorCMYKPlusN() {
    ColorCMYKPlusN ret = new ColorCMYKPlusN(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorCMYKPlusN(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorCMYKPlusN(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorCMYKPlusN__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorCMYKPlusN(uint a_index, ColorCMYKPlusN a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorCMYKPlusN__SWIG_1(swigCPtr, a_index, ColorCMYKPlusN.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorCMYKPlusN(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorCMYKPlusN(swigCPtr, a_index);
  }

  public void clear_ColorCMYKPlusN() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorCMYKPlusN(swigCPtr);
  }

  /// <summary>
  /// The result is a non-owning view of the element at a_index; disposing it is not needed to free
  /// that element.
  /// </summary>
  public ColorCMYKPlusN assign_ColorCMYKPlusN(uint a_index, ColorCMYKPlusN a) {
    ColorCMYKPlusN ret = new ColorCMYKPlusN(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorCMYKPlusN__SWIG_0(swigCPtr, a_index, ColorCMYKPlusN.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorCMYKPlusN() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorCMYKPlusN(swigCPtr);
    return ret;
  }

  public void select_ColorCMYKPlusN() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorCMYKPlusN(swigCPtr);
  }

  /// <summary>
  /// The Custom calls mirror the other groups. The returned wrappers get false as their second
  /// constructor argument, so the element's storage stays with this object.
  /// </summary>
  public ColorCustom get_ColorCustom(uint a_index) {
    ColorCustom ret = new ColorCustom(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorCustom__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorCustom() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorCustom__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorCustom(ColorCustom a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorCustom__SWIG_1(swigCPtr, ColorCustom.getCPtr(a_p));
    return ret;
  }

  public ColorCustom back_ColorCustom() {
    ColorCustom ret = new ColorCustom(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorCustom(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorCustom(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorCustom__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorCustom(uint a_index, ColorCustom a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorCustom__SWIG_1(swigCPtr, a_index, ColorCustom.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorCustom(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorCustom(swigCPtr, a_index);
  }

  public void clear_ColorCustom() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorCustom(swigCPtr);
  }

  public ColorCustom assign_ColorCustom(uint a_index, ColorCustom a) {
    ColorCustom ret = new ColorCustom(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorCustom__SWIG_0(swigCPtr, a_index, ColorCustom.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorCustom() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorCustom(swigCPtr);
    return ret;
  }

  public void select_ColorCustom() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorCustom(swigCPtr);
  }

  /// <summary>
  /// The ZenviraHexachrome calls follow the same pattern. getchosen maps this group's choice to
  /// EColorZenviraHexachrome, value 7.
  /// </summary>
  public ColorZenviraHexachrome get_ColorZenviraHexachrome(uint a_index) {
    ColorZenviraHexachrome ret = new ColorZenviraHexachrome(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorZenviraHexachrome__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorZenviraHexachrome() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorZenviraHexachrome__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorZenviraHexachrome(ColorZenviraHexachrome a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorZenviraHexachrome__SWIG_1(swigCPtr, ColorZenviraHexachrome.getCPtr(a_p));
    return ret;
  }

  public ColorZenviraHexachrome back_ColorZenviraHexachrome() {
    ColorZenviraHexachrome ret = new ColorZenviraHexachrome(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorZenviraHexachrome(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorZenviraHexachrome(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorZenviraHexachrome__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorZenviraHexachrome(uint a_index, ColorZenviraHexachrome a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorZenviraHexachrome__SWIG_1(swigCPtr, a_index, ColorZenviraHexachrome.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorZenviraHexachrome(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorZenviraHexachrome(swigCPtr, a_index);
  }

  public void clear_ColorZenviraHexachrome() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorZenviraHexachrome(swigCPtr);
  }

  public ColorZenviraHexachrome assign_ColorZenviraHexachrome(uint a_index, ColorZenviraHexachrome a) {
    ColorZenviraHexachrome ret = new ColorZenviraHexachrome(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorZenviraHexachrome__SWIG_0(swigCPtr, a_index, ColorZenviraHexachrome.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorZenviraHexachrome() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorZenviraHexachrome(swigCPtr);
    return ret;
  }

  public void select_ColorZenviraHexachrome() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorZenviraHexachrome(swigCPtr);
  }

  /// <summary>
  /// The Recipe calls follow the same get, append, back, insert, delete, clear, assign, size and
  /// select pattern; getchosen maps this group's choice to EColorRecipe, value 8.
  /// </summary>
  public ColorRecipe get_ColorRecipe(uint a_index) {
    ColorRecipe ret = new ColorRecipe(CxFModulePINVOKE.inner_DeviceColorValues_get_ColorRecipe__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorRecipe() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorRecipe__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorRecipe(ColorRecipe a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_ColorRecipe__SWIG_1(swigCPtr, ColorRecipe.getCPtr(a_p));
    return ret;
  }

  public ColorRecipe back_ColorRecipe() {
    ColorRecipe ret = new ColorRecipe(CxFModulePINVOKE.inner_DeviceColorValues_back_ColorRecipe(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorRecipe(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorRecipe__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorRecipe(uint a_index, ColorRecipe a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_ColorRecipe__SWIG_1(swigCPtr, a_index, ColorRecipe.getCPtr(a_p));
    return ret;
  }

  public void delete_ColorRecipe(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_ColorRecipe(swigCPtr, a_index);
  }

  public void clear_ColorRecipe() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_ColorRecipe(swigCPtr);
  }

  public ColorRecipe assign_ColorRecipe(uint a_index, ColorRecipe a) {
    ColorRecipe ret = new ColorRecipe(CxFModulePINVOKE.inner_DeviceColorValues_assign_ColorRecipe__SWIG_0(swigCPtr, a_index, ColorRecipe.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorRecipe() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_ColorRecipe(swigCPtr);
    return ret;
  }

  public void select_ColorRecipe() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_ColorRecipe(swigCPtr);
  }

  /// <summary>
  /// The PrivateColorValues group is the last alternative, EPrivateColorValues with value 9, and
  /// uses the same calls and error rules as the others.
  /// </summary>
  public PrivateColorValues get_PrivateColorValues(uint a_index) {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.inner_DeviceColorValues_get_PrivateColorValues__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_PrivateColorValues() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_PrivateColorValues__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_PrivateColorValues(PrivateColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_append_PrivateColorValues__SWIG_1(swigCPtr, PrivateColorValues.getCPtr(a_p));
    return ret;
  }

  public PrivateColorValues back_PrivateColorValues() {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.inner_DeviceColorValues_back_PrivateColorValues(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_PrivateColorValues(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_PrivateColorValues__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_PrivateColorValues(uint a_index, PrivateColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_DeviceColorValues_insert_PrivateColorValues__SWIG_1(swigCPtr, a_index, PrivateColorValues.getCPtr(a_p));
    return ret;
  }

  public void delete_PrivateColorValues(uint a_index) {
    CxFModulePINVOKE.inner_DeviceColorValues_delete_PrivateColorValues(swigCPtr, a_index);
  }

  public void clear_PrivateColorValues() {
    CxFModulePINVOKE.inner_DeviceColorValues_clear_PrivateColorValues(swigCPtr);
  }

  /// <summary>
  /// Like every assign in this class, it throws on a pending native exception instead of returning
  /// a status.
  /// </summary>
  public PrivateColorValues assign_PrivateColorValues(uint a_index, PrivateColorValues a) {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.inner_DeviceColorValues_assign_PrivateColorValues__SWIG_0(swigCPtr, a_index, PrivateColorValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_PrivateColorValues() {
    uint ret = CxFModulePINVOKE.inner_DeviceColorValues_size_PrivateColorValues(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Switches the native choice to the PrivateColorValues alternative, as the other select calls do
  /// for their kinds.
  /// </summary>
  public void select_PrivateColorValues() {
    CxFModulePINVOKE.inner_DeviceColorValues_select_PrivateColorValues(swigCPtr);
  }

  /// <summary>
  /// Takes no argument and returns nothing; it is the only call in the class that clears the choice
  /// rather than selecting a kind.
  /// </summary>
  public void no_choice_set() {
    CxFModulePINVOKE.inner_DeviceColorValues_no_choice_set(swigCPtr);
  }

  /// <summary>
  /// Returns the native check result directly. No pending-exception check follows, so this call
  /// never throws from here.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.inner_DeviceColorValues_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reads this object's content through the native reader. The ap_error wrapper is passed by
  /// handle, so the native side can record an error detail in it. The bool result and the
  /// pending-exception check give two separate ways a failure can surface.
  /// </summary>
  public bool unmarshal(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) {
    bool ret = CxFModulePINVOKE.inner_DeviceColorValues_unmarshal(swigCPtr, SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset and returns nothing, so the outcome cannot be checked from the
  /// managed side.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.inner_DeviceColorValues_reset(swigCPtr);
  }

}

}
