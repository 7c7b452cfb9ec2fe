/*
 * Holds a native date-time base object behind a HandleRef, created with ownership by the default
 * constructor. No finalizer is declared, so nothing runs Dispose automatically.
 */
namespace com.privilio.v3
{
using System;
using System.Runtime.InteropServices;

public class c_datetime_base : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_datetime_base(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(c_datetime_base obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  //! Default constructor.
  public c_datetime_base() : this(CxFModulePINVOKE.new_c_datetime_base(), true) {
  }

}

}
