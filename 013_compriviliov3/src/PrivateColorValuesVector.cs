/*
 * Exposes a native vector of PrivateColorValues, reached through a HandleRef, as a .NET list-style
 * collection. Each member passes the handle to a CxFModulePINVOKE entry point, and most then check
 * SWIGPendingException.Pending to rethrow an error raised on the native side. The swigCMemOwn flag
 * decides whether Dispose or the finalizer deletes the native vector before zeroing the handle.
 * Elements come back as non-owning views through the indexer or as owning copies through CopyTo.
 * The nested enumerator reads through the indexer and stops once Count differs from the size it
 * captured at creation.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;
using System.Collections;


public class PrivateColorValuesVector : IDisposable, System.Collections.Generic.IEnumerable<PrivateColorValues>, IEnumerable {
  /// <summary>
  /// Handle to the native vector; Dispose replaces it with a zero handle, so later calls pass a
  /// null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; the public constructors, GetRange and
  /// Repeat all pass true.
  /// </summary>
  protected bool swigCMemOwn;

  internal PrivateColorValuesVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this vector to native calls; a null wrapper becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(PrivateColorValuesVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same release path as Dispose, so an owning vector that was never disposed is still
  /// freed.
  /// </summary>
  ~PrivateColorValuesVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle make a second call, such as an
  /// explicit Dispose followed by the finalizer, skip deletion; SuppressFinalize runs even when the
  /// handle was already zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_PrivateColorValuesVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Starts from an empty owning vector and adds elements one at a time; the foreach casts each
    /// element, so an element of another type throws InvalidCastException.
    /// </summary>
    public PrivateColorValuesVector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PrivateColorValues element in c) {
        this.Add(element);
      }
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter wraps the element with ownership false, so the result refers into this vector;
    /// index checks happen natively and surface through the pending exception.
    /// </summary>
    public PrivateColorValues this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Setting below the current size throws, otherwise it reserves; with Count 5, setting 3 throws
    /// and setting 10 reserves 10.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// Copies every element, starting at vector position 0 and array position 0.
    /// </summary>
    public void CopyTo(PrivateColorValues[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PrivateColorValues[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// With Count 4, index 2 and count 3, index+count is 5 &gt; 4, so it throws before copying
    /// anything. Each slot receives an owning copy from getitemcopy, independent of later changes
    /// to this vector.
    /// </summary>
    public void CopyTo(int index, PrivateColorValues[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<PrivateColorValues> System.Collections.Generic.IEnumerable<PrivateColorValues>.GetEnumerator() {
      return new PrivateColorValuesVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new PrivateColorValuesVectorEnumerator(this);
    }

    /// <summary>
    /// foreach on the concrete type binds here; the two explicit versions serve interface callers,
    /// and all three build the same enumerator.
    /// </summary>
    public PrivateColorValuesVectorEnumerator GetEnumerator() {
      return new PrivateColorValuesVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class PrivateColorValuesVectorEnumerator : System.Collections.Generic.IEnumerator<PrivateColorValues>, IEnumerator {
      private PrivateColorValuesVector collectionRef;
      /// <summary>
      /// -1 means positioned before the first element; MoveNext and Reset return it here.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Null marks a position with no valid element; Current throws while it is null.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction, compared on each MoveNext to detect size changes.
      /// </summary>
      private int currentSize;

      public PrivateColorValuesVectorEnumerator(PrivateColorValuesVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public PrivateColorValues Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (PrivateColorValues)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Succeeds only while another element exists and Count still equals the captured size; with
      /// a captured size of 3 and a Count that has fallen to 2, it returns false and clears
      /// currentObject.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds before checking the size, so the position is reset even when this throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
      
      /// <summary>
      /// Only rewinds; the collection reference and the native vector are left untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// No pending-exception check follows this call, unlike most members here.
  /// </summary>
  public void Clear() {
    CxFModulePINVOKE.PrivateColorValuesVector_Clear(swigCPtr);
  }

  /// <summary>
  /// The element is passed by handle; a native error is stored as pending and rethrown here.
  /// </summary>
  public void Add(PrivateColorValues x) {
    CxFModulePINVOKE.PrivateColorValuesVector_Add(swigCPtr, PrivateColorValues.getCPtr(x));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native unsigned count; Count and the Capacity setter cast it to and from int.
  /// </summary>
  private uint size() {
    uint ret = CxFModulePINVOKE.PrivateColorValuesVector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = CxFModulePINVOKE.PrivateColorValuesVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    CxFModulePINVOKE.PrivateColorValuesVector_reserve(swigCPtr, n);
  }

  public PrivateColorValuesVector() : this(CxFModulePINVOKE.new_PrivateColorValuesVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a separate native vector from other, owned by the new wrapper.
  /// </summary>
  public PrivateColorValuesVector(PrivateColorValuesVector other) : this(CxFModulePINVOKE.new_PrivateColorValuesVector__SWIG_1(PrivateColorValuesVector.getCPtr(other)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The argument goes to the native constructor; a native error surfaces through the pending
  /// exception.
  /// </summary>
  public PrivateColorValuesVector(int capacity) : this(CxFModulePINVOKE.new_PrivateColorValuesVector__SWIG_2(capacity), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership true: the returned wrapper owns a copy, unlike getitem below, which passes false.
  /// </summary>
  private PrivateColorValues getitemcopy(int index) {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.PrivateColorValuesVector_getitemcopy(swigCPtr, index), true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private PrivateColorValues getitem(int index) {
    PrivateColorValues ret = new PrivateColorValues(CxFModulePINVOKE.PrivateColorValuesVector_getitem(swigCPtr, index), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PrivateColorValues val) {
    CxFModulePINVOKE.PrivateColorValuesVector_setitem(swigCPtr, index, PrivateColorValues.getCPtr(val));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(PrivateColorValuesVector values) {
    CxFModulePINVOKE.PrivateColorValuesVector_AddRange(swigCPtr, PrivateColorValuesVector.getCPtr(values));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code yields null; otherwise the new vector is owned by the caller's
  /// wrapper.
  /// </summary>
  public PrivateColorValuesVector GetRange(int index, int count) {
    IntPtr cPtr = CxFModulePINVOKE.PrivateColorValuesVector_GetRange(swigCPtr, index, count);
    PrivateColorValuesVector ret = (cPtr == IntPtr.Zero) ? null : new PrivateColorValuesVector(cPtr, true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, PrivateColorValues x) {
    CxFModulePINVOKE.PrivateColorValuesVector_Insert(swigCPtr, index, PrivateColorValues.getCPtr(x));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, PrivateColorValuesVector values) {
    CxFModulePINVOKE.PrivateColorValuesVector_InsertRange(swigCPtr, index, PrivateColorValuesVector.getCPtr(values));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CxFModulePINVOKE.PrivateColorValuesVector_RemoveAt(swigCPtr, index);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CxFModulePINVOKE.PrivateColorValuesVector_RemoveRange(swigCPtr, index, count);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds a new owning vector holding count entries of value, or null on a zero pointer.
  /// </summary>
  public static PrivateColorValuesVector Repeat(PrivateColorValues value, int count) {
    IntPtr cPtr = CxFModulePINVOKE.PrivateColorValuesVector_Repeat(PrivateColorValues.getCPtr(value), count);
    PrivateColorValuesVector ret = (cPtr == IntPtr.Zero) ? null : new PrivateColorValuesVector(cPtr, true);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector; unlike the ranged form below, no pending-exception check follows.
  /// </summary>
  public void Reverse() {
    CxFModulePINVOKE.PrivateColorValuesVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    CxFModulePINVOKE.PrivateColorValuesVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes values over this vector starting at index; native range errors are rethrown here.
  /// </summary>
  public void SetRange(int index, PrivateColorValuesVector values) {
    CxFModulePINVOKE.PrivateColorValuesVector_SetRange(swigCPtr, index, PrivateColorValuesVector.getCPtr(values));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
