/*
 * Exposes a native vector of unsigned integers as a .NET collection of uint. The outer class holds
 * the native handle and uses the same owned or non-owned disposal scheme as the other wrappers. It
 * maps list operations such as the indexer, Add, Insert, range methods, Reverse and Repeat onto
 * native entry points, rethrowing native errors after the checked calls. The ICollection
 * constructor, Capacity and CopyTo validate arguments in C# first. They then go element by element
 * through the private size and item accessors. The nested enumerator records the count when it is
 * created and stops as soon as that count changes.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class IntVector : IDisposable, IEnumerable<uint> {
        /// <summary>
        /// Native vector address. HandleRef keeps this wrapper alive until each native call that
        /// receives it returns.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when Dispose must delete the native vector. It is cleared before deleting, so the
        /// delete happens at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal IntVector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper becomes a zero handle, so AddRange, InsertRange and SetRange pass null
        /// arguments to native code as a null pointer.
        /// </summary>
        internal static HandleRef getCPtr(IntVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Lets an undisposed owning vector still free its native memory when collected.
        /// </summary>
        ~IntVector() {
            Dispose();
        }

        /// <summary>
        /// The lock serializes concurrent Dispose calls. The handle is zeroed whether or not this
        /// wrapper owned the native vector.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_IntVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Starts from an empty owned native vector through the default constructor, then appends
        /// in enumeration order. A non-uint element fails the foreach cast with
        /// InvalidCastException, and the elements before it stay added.
        /// </summary>
        public IntVector(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (uint element in c) {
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
        /// Index validation is left to native code. Errors come back through the pending-exception
        /// check inside getitem and setitem.
        /// </summary>
        public uint this[int index]  {
            get {
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        /// <summary>
        /// Capacity cannot drop below Count. With 5 elements, setting 3 throws, while setting 10
        /// calls reserve(10).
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

        /// <summary>
        /// The native unsigned size is cast to int for the .NET collection contract.
        /// </summary>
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
        /// Copies every element, starting at element 0, to the front of array.
        /// </summary>
        public void CopyTo(uint[] array) {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(uint[] array, int arrayIndex) {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// All checks run before any element is copied, so a rejected call leaves array unchanged.
        /// With Count 4, index 1 and count 3 pass because 1+3 = 4, while count 4 fails.
        /// arrayIndex+count is checked against array.Length the same way.
        /// </summary>
        public void CopyTo(int index, uint[] array, int arrayIndex, int count) {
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
            // Each element costs one native call through getitemcopy.
            for (int i=0; i<count; i++)
                array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        IEnumerator<uint> IEnumerable<uint>.GetEnumerator() {
            return new IntVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new IntVectorEnumerator(this);
        }

        /// <summary>
        /// Returning the concrete enumerator type lets foreach bind to it directly. The two
        /// interface versions return the same kind of enumerator.
        /// </summary>
        public IntVectorEnumerator GetEnumerator() {
            return new IntVectorEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class IntVectorEnumerator : IEnumerator<uint>
        {
            /// <summary>
            /// The vector being enumerated. It is read on each MoveNext, so enumeration sees the
            /// live native data.
            /// </summary>
            private IntVector collectionRef;
            private int currentIndex;
            /// <summary>
            /// Boxed value of the current element. Null whenever the last MoveNext returned false
            /// or enumeration has not started.
            /// </summary>
            private object currentObject;
            /// <summary>
            /// Element count when enumeration started. MoveNext and Reset compare the live count
            /// against it.
            /// </summary>
            private int currentSize;

            public IntVectorEnumerator(IntVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                // Begins before the first element. Current throws until MoveNext succeeds.
                currentSize = collectionRef.Count;
            }

            // Type-safe iterator Current
            public uint Current {
                // The checks run in order: not started, past the recorded end, then no value
                // because the last MoveNext failed.
                get {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (uint)currentObject;
                }
            }

            // Type-unsafe IEnumerator.Current
            object IEnumerator.Current {
                get {
                    return Current;
                }
            }

            public bool MoveNext() {
                int size = collectionRef.Count;
                // Advancing needs another element and an unchanged count. With a recorded count of
                // 3, an Add that makes 4 ends enumeration on the next call.
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    // Read through the indexer, so each step is one native getitem call.
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// State is rewound before the count is compared, so even when Reset throws, the
            /// enumerator already sits before the first element.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only rewinds this enumerator. The vector and its native memory are left untouched.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }

        public void Clear() {
            CxFModulePINVOKE.IntVector_Clear(swigCPtr);
        }

        public void Add(uint x) {
            CxFModulePINVOKE.IntVector_Add(swigCPtr, x);
        }

        /// <summary>
        /// Raw native size. Count and the Capacity setter use it.
        /// </summary>
        private uint size() {
            uint ret = CxFModulePINVOKE.IntVector_size(swigCPtr);
            return ret;
        }

        private uint capacity() {
            uint ret = CxFModulePINVOKE.IntVector_capacity(swigCPtr);
            return ret;
        }

        private void reserve(uint n) {
            CxFModulePINVOKE.IntVector_reserve(swigCPtr, n);
        }

        /// <summary>
        /// Creates an empty native vector owned by this wrapper.
        /// </summary>
        public IntVector() : this(CxFModulePINVOKE.new_IntVector__SWIG_0(), true) {
        }

        /// <summary>
        /// Copies other into a new owned native vector. A null other reaches native code as a zero
        /// pointer.
        /// </summary>
        public IntVector(IntVector other) : this(CxFModulePINVOKE.new_IntVector__SWIG_1(IntVector.getCPtr(other)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The int is handed to the native constructor as is. A native error is rethrown after the
        /// wrapper is built.
        /// </summary>
        public IntVector(int capacity) : this(CxFModulePINVOKE.new_IntVector__SWIG_2(capacity), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// CopyTo uses this accessor, while the indexer uses getitem. Both rethrow native errors.
        /// </summary>
        private uint getitemcopy(int index) {
            uint ret = CxFModulePINVOKE.IntVector_getitemcopy(swigCPtr, index);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private uint getitem(int index) {
            uint ret = CxFModulePINVOKE.IntVector_getitem(swigCPtr, index);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, uint val) {
            CxFModulePINVOKE.IntVector_setitem(swigCPtr, index, val);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Appends all of values on the native side in one call instead of per element.
        /// </summary>
        public void AddRange(IntVector values) {
            CxFModulePINVOKE.IntVector_AddRange(swigCPtr, IntVector.getCPtr(values));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The result is wrapped as owned, so disposing it deletes the native vector it points to.
        /// A zero pointer yields null.
        /// </summary>
        public IntVector GetRange(int index, int count) {
            IntPtr cPtr = CxFModulePINVOKE.IntVector_GetRange(swigCPtr, index, count);
            IntVector ret = (cPtr == IntPtr.Zero) ? null : new IntVector(cPtr, true);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, uint x) {
            CxFModulePINVOKE.IntVector_Insert(swigCPtr, index, x);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, IntVector values) {
            CxFModulePINVOKE.IntVector_InsertRange(swigCPtr, index, IntVector.getCPtr(values));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index) {
            CxFModulePINVOKE.IntVector_RemoveAt(swigCPtr, index);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count) {
            CxFModulePINVOKE.IntVector_RemoveRange(swigCPtr, index, count);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static: builds a new owned vector from value and count in one native call.
        /// </summary>
        public static IntVector Repeat(uint value, int count) {
            IntPtr cPtr = CxFModulePINVOKE.IntVector_Repeat(value, count);
            IntVector ret = (cPtr == IntPtr.Zero) ? null : new IntVector(cPtr, true);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Reverses the whole vector. Unlike the range overload, no pending-exception check follows
        /// this call.
        /// </summary>
        public void Reverse() {
            CxFModulePINVOKE.IntVector_Reverse__SWIG_0(swigCPtr);
        }

        public void Reverse(int index, int count) {
            CxFModulePINVOKE.IntVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Overwrites elements starting at index with those of values. Range errors come back as a
        /// rethrown native exception.
        /// </summary>
        public void SetRange(int index, IntVector values) {
            CxFModulePINVOKE.IntVector_SetRange(swigCPtr, index, IntVector.getCPtr(values));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
