/*
 * Wraps a native set of search results and releases it on dispose. Count and GetSwatch read the
 * set by index, and each swatch found comes back as a new PCSwatch built around its native
 * pointer.
 */
using System;
using WelroLio.Core.Interop;
using System.Runtime.InteropServices;

namespace MeldaRio
{
  public class PCSearchResults : PCLDisposableBase
  {
    private nint mClassPtr;

    /// Wrapper for PCSearchResultsRelease
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
    static extern void PCSearchResultsRelease(nint inPtr);

    /// Wrapper for PCSearchResultsGetCount
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
    static extern nint PCSearchResultsGetCount(nint inPtr);
    
    /// Wrapper for PCSearchResultsGetSwatch
    [DllImport("MeldaRio.dll", CallingConvention = CallingConvention.Cdecl)]
    static extern nint PCSearchResultsGetSwatch(nint inPtr, nint inIndex);
    

    /// constructor holds no native results
    private PCSearchResults()
    {
      // A zero pointer makes OnDispose skip the release.
      mClassPtr = IntPtr.Zero;
    }

    internal PCSearchResults(nint inClassPtr)
    {
      mClassPtr = inClassPtr;
    }

    protected override void OnDispose()
    {
      // Clearing the pointer after release stops a second release of the same results.
      if (mClassPtr != IntPtr.Zero)
      {
        PCSearchResultsRelease(mClassPtr);
        mClassPtr = IntPtr.Zero;
      }
    }

    public UInt32 Count
    {
      get { return (UInt32) PCSearchResultsGetCount(mClassPtr); }
    }
    
    public PCSwatch GetSwatch(UInt32 inIndex)
    {
      nint ptr = PCSearchResultsGetSwatch(mClassPtr, (IntPtr)inIndex);
      // A zero native pointer yields null rather than a wrapper around nothing.
      if (ptr != IntPtr.Zero)
      {
        return new PCSwatch(ptr);
      }
      return null;
    }


  }
}
