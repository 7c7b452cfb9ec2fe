/*
 * Exposes a native vector of inner_DeviceColorValues to C# as a list-like, enumerable collection.
 * The wrapper holds a HandleRef to the native vector and forwards each operation to it through
 * CxFModulePINVOKE. Count, Capacity and the indexer are built on the private size, capacity,
 * reserve, getitem and setitem calls. Elements read through the indexer point into the native
 * vector without owning it, while CopyTo fills arrays with owning copies. The nested enumerator
 * walks the vector by index and stops once the element count differs from the count it saw at the
 * start.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class inner_DeviceColorValuesVector : IDisposable, IEnumerable<inner_DeviceColorValues>, IEnumerable {
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native vector. Wrappers made by the public constructors,
        /// GetRange and Repeat set it.
        /// </summary>
        protected bool swigCMemOwn;

        internal inner_DeviceColorValuesVector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(inner_DeviceColorValuesVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~inner_DeviceColorValuesVector() {
            Dispose();
        }

        public virtual void Dispose() {
            lock(this) {
                // A zero handle means the vector was already disposed, so a repeated Dispose does
                // nothing.
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Cleared before the delete so no later call deletes the same native
                        // vector again.
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_inner_DeviceColorValuesVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Starts from an empty native vector and adds each item in turn. An item of another type
        /// makes the foreach cast throw InvalidCastException.
        /// </summary>
        public inner_DeviceColorValuesVector(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (inner_DeviceColorValues element in c) {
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

        public inner_DeviceColorValues this[int index]  {
            get {
                // The returned wrapper does not own its element; it refers into the native vector
                // and must not outlive the vector or the element's removal.
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        public int Capacity {
            get {
                // The native capacity is unsigned and is cast to int for the .NET-style property.
                return (int)capacity();
            }
            set {
                // Capacity can only grow to at least the current size. With 5 elements, setting 3
                // throws, while setting 8 reserves room for 8.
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

        public void CopyTo(inner_DeviceColorValues[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(inner_DeviceColorValues[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// Copies count elements starting at index into array starting at arrayIndex, after the
        /// argument checks.
        /// </summary>
        public void CopyTo(int index, inner_DeviceColorValues[] array, int arrayIndex, int count)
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
            // Both ranges must fit. With Count 4 and index 1, a count of 3 reaches exactly 4 and
            // passes, but a count of 4 reaches 5 and throws.
            if (index+count > this.Count || arrayIndex+count > array.Length)
                throw new ArgumentException("Number of elements to copy is too large.");
            for (int i = 0; i < count; i++)
                array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        IEnumerator<inner_DeviceColorValues> IEnumerable<inner_DeviceColorValues>.GetEnumerator() {
            return new inner_DeviceColorValuesVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new inner_DeviceColorValuesVectorEnumerator(this);
        }

        public inner_DeviceColorValuesVectorEnumerator GetEnumerator() {
            return new inner_DeviceColorValuesVectorEnumerator(this);
        }

        public sealed class inner_DeviceColorValuesVectorEnumerator : IEnumerator<inner_DeviceColorValues>, IDisposable, IEnumerator {
            private inner_DeviceColorValuesVector collectionRef;
            /// <summary>
            /// Starts at -1, meaning MoveNext has not yet been called.
            /// </summary>
            private int currentIndex;
            private object currentObject;
            /// <summary>
            /// Element count captured when the enumerator is created; MoveNext compares against it
            /// to detect changes to the collection.
            /// </summary>
            private int currentSize;

            public inner_DeviceColorValuesVectorEnumerator(inner_DeviceColorValuesVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            public inner_DeviceColorValues Current {
                get {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    // currentObject is null after a MoveNext that failed, so Current throws
                    // instead of returning a stale element.
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (inner_DeviceColorValues)currentObject;
                }
            }

            object IEnumerator.Current {
                get {
                    return Current;
                }
            }

            public bool MoveNext() {
                int size = collectionRef.Count;
                // Advances only if another element exists and the count still equals the captured
                // size. With 2 elements, the third call returns false and leaves currentIndex at
                // 1.
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    // Reads through the indexer, so the enumerated element is a non-owning view
                    // into the native vector.
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                // The position is reset before the check, so even when this throws the enumerator
                // is back before the first element.
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }

        public void Clear() {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_Clear(swigCPtr);
        }

        public void Add(inner_DeviceColorValues x) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_Add(swigCPtr, inner_DeviceColorValues.getCPtr(x));
            // An error raised by the native Add is stored as pending and rethrown here as a .NET
            // exception.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        private uint size() {
            uint ret = CxFModulePINVOKE.inner_DeviceColorValuesVector_size(swigCPtr);
            return ret;
        }

        private uint capacity() {
            uint ret = CxFModulePINVOKE.inner_DeviceColorValuesVector_capacity(swigCPtr);
            return ret;
        }

        private void reserve(uint n) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_reserve(swigCPtr, n);
        }

        public inner_DeviceColorValuesVector() : this(CxFModulePINVOKE.new_inner_DeviceColorValuesVector__SWIG_0(), true) {
        }

        public inner_DeviceColorValuesVector(inner_DeviceColorValuesVector other) : this(CxFModulePINVOKE.new_inner_DeviceColorValuesVector__SWIG_1(inner_DeviceColorValuesVector.getCPtr(other)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public inner_DeviceColorValuesVector(int capacity) : this(CxFModulePINVOKE.new_inner_DeviceColorValuesVector__SWIG_2(capacity), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        private inner_DeviceColorValues getitemcopy(int index) {
            // Ownership is true here: the native call yields a separate copy, which this wrapper
            // frees when disposed.
            inner_DeviceColorValues ret = new inner_DeviceColorValues(CxFModulePINVOKE.inner_DeviceColorValuesVector_getitemcopy(swigCPtr, index), true);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private inner_DeviceColorValues getitem(int index) {
            // Ownership is false here: the wrapper refers to the element stored in the vector, so
            // disposing it frees nothing.
            inner_DeviceColorValues ret = new inner_DeviceColorValues(CxFModulePINVOKE.inner_DeviceColorValuesVector_getitem(swigCPtr, index), false);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, inner_DeviceColorValues val) {
            // The native setitem receives the value's handle; a null value reaches it as a zero
            // handle.
            CxFModulePINVOKE.inner_DeviceColorValuesVector_setitem(swigCPtr, index, inner_DeviceColorValues.getCPtr(val));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddRange(inner_DeviceColorValuesVector values) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_AddRange(swigCPtr, inner_DeviceColorValuesVector.getCPtr(values));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public inner_DeviceColorValuesVector GetRange(int index, int count) {
            IntPtr cPtr = CxFModulePINVOKE.inner_DeviceColorValuesVector_GetRange(swigCPtr, index, count);
            // A zero pointer gives null; otherwise the new vector is owned by the returned wrapper
            // and freed when it is disposed.
            inner_DeviceColorValuesVector ret = (cPtr == IntPtr.Zero) ? null : new inner_DeviceColorValuesVector(cPtr, true);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, inner_DeviceColorValues x) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_Insert(swigCPtr, index, inner_DeviceColorValues.getCPtr(x));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, inner_DeviceColorValuesVector values) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_InsertRange(swigCPtr, index, inner_DeviceColorValuesVector.getCPtr(values));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_RemoveAt(swigCPtr, index);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count) {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_RemoveRange(swigCPtr, index, count);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public static inner_DeviceColorValuesVector Repeat(inner_DeviceColorValues value, int count) {
            IntPtr cPtr = CxFModulePINVOKE.inner_DeviceColorValuesVector_Repeat(inner_DeviceColorValues.getCPtr(value), count);
            // Builds a new owning vector holding count elements made from value; a zero pointer
            // yields null.
            inner_DeviceColorValuesVector ret = (cPtr == IntPtr.Zero) ? null : new inner_DeviceColorValuesVector(cPtr, true);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Reverse() {
            CxFModulePINVOKE.inner_DeviceColorValuesVector_Reverse__SWIG_0(swigCPtr);
        }

        public void Reverse(int index, int count) {
            // Unlike the parameterless Reverse, this overload takes a range, and any error raised
            // natively is rethrown as an exception.
            CxFModulePINVOKE.inner_DeviceColorValuesVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetRange(int index, inner_DeviceColorValuesVector values) {
            // Overwrites elements starting at index with those of values; errors raised natively,
            // such as an out-of-range index, arrive here as exceptions.
            CxFModulePINVOKE.inner_DeviceColorValuesVector_SetRange(swigCPtr, index, inner_DeviceColorValuesVector.getCPtr(values));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

    }

}
