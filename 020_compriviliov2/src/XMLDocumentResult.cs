/*
 * Holds a native result made of an XML document string together with an elmx_error status. It is
 * built from both values and read back through getXmlDocument and getElmxError, each call
 * forwarding this wrapper's handle to CxFModulePINVOKE.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class XMLDocumentResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal XMLDocumentResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(XMLDocumentResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~XMLDocumentResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_XMLDocumentResult(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The status is cast to int for the native call, and any exception the native side leaves
  /// pending is rethrown once the wrapper exists.
  /// </summary>
  public XMLDocumentResult(string xmlDocument, elmx_error elmx_error) : this(CxFModulePINVOKE.new_XMLDocumentResult(xmlDocument, (int)elmx_error), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string getXmlDocument() {
    IntPtr cPtr = CxFModulePINVOKE.XMLDocumentResult_getXmlDocument(swigCPtr);
    // The document comes back as a BSTR, which is copied into a managed string and then freed, so
    // the caller has nothing to release.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error getElmxError() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.XMLDocumentResult_getElmxError(swigCPtr);
    return ret;
  }

}

}
