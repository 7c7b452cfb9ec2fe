/*
 * Wraps a native object through a pointer held in a HandleRef and forwards marshal and unmarshal
 * calls to the native module, which report outcomes as elmx_error codes. The constructor hands the
 * base class an upcast pointer and keeps the original pointer for its own calls. Dispose releases
 * this level first, then calls the base Dispose.
 */
namespace com.privilio.v2;

public class ColorSpaceCIEXYZ : ColorSpaceCIEXYZType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ColorSpaceCIEXYZ(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceCIEXYZUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceCIEXYZ obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceCIEXYZ() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The inherited ownership flag is cleared before the delete, so the base Dispose called
      // below sees it false and does not delete the same object a second time.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceCIEXYZ(swigCPtr);
      }
      // Zeroing the handle makes any later Dispose call skip the delete.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceCIEXYZ() : this(CxFModulePINVOKE.new_ColorSpaceCIEXYZ__SWIG_0(), true) {
  }

  public ColorSpaceCIEXYZ( ColorSpaceCIEXYZ ar_rhs )
    : this( CxFModulePINVOKE.new_ColorSpaceCIEXYZ__SWIG_1( ColorSpaceCIEXYZ.getCPtr( ar_rhs ) ), true ) {
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZ_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZ_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIEXYZ_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}
