/*
 * Managed wrappers over native objects reached through the CxFModulePINVOKE entry points. Each
 * class holds a HandleRef to its native object and forwards most methods to a matching native
 * function, passing that handle first. Derived wrappers give the base constructor the pointer
 * returned by the matching Upcast call and keep the unconverted pointer for their own calls.
 * Ownership is tracked by swigCMemOwn: the public constructors and clone create wrappers that own
 * their native object and delete it on Dispose or finalization, while wrappers built with
 * cMemoryOwn false only borrow it. Calls that can record a native exception are followed by a
 * check that rethrows it, and strings come back either as ANSI pointers read in place or as BSTRs
 * that are copied and then freed.
 */
namespace com
{
    namespace privilio
    {
        namespace v2
        {
            /// <summary>
            /// Wraps a native object whose base view is FunctionType. The overrides of clone, getid
            /// and has_id send calls made through a FunctionType reference to this type's own
            /// native functions.
            /// </summary>
            public class FunctionStdDevCType : FunctionType
            {
                /// <summary>
                /// The pointer as this class sees it. HandleRef keeps this wrapper reachable until
                /// each native call it is passed to returns, so the finalizer cannot delete the
                /// object in the middle of a call.
                /// </summary>
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;

                /// <summary>
                /// The base constructor receives the result of FunctionStdDevCTypeUpcast, while
                /// this class stores cPtr unchanged. cMemoryOwn goes to the base; this class
                /// declares no ownership flag of its own and reads the inherited swigCMemOwn in
                /// Dispose.
                /// </summary>
                internal FunctionStdDevCType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevCTypeUpcast(cPtr), cMemoryOwn)
                {
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                /// <summary>
                /// This is static so it can accept null: a null wrapper yields a HandleRef with a
                /// zero pointer, and that zero pointer is what the native side receives when the
                /// copy constructor or swap gets a null argument.
                /// </summary>
                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FunctionStdDevCType obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                /// <summary>
                /// Runs only if Dispose was never called, because Dispose suppresses finalization.
                /// Through Dispose it then deletes an owned native object.
                /// </summary>
                ~FunctionStdDevCType()
                {
                    Dispose();
                }

                public override void Dispose()
                {
                    // The lock makes two Dispose calls on different threads run one after the
                    // other, so only one of them can pass the ownership check.
                    lock (this)
                    {
                        // The native object is deleted only when this wrapper owns it. Wrappers
                        // built with cMemoryOwn false, such as those returned by getters, leave it alive.
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            // Ownership is cleared before the delete, so any later pass through
                            // this check on the same wrapper skips the delete.
                            swigCMemOwn = false;
                            CxFModulePINVOKE.delete_FunctionStdDevCType(swigCPtr);
                        }
                        // The handle is zeroed whether or not this wrapper owned the object, so a
                        // disposed borrowing wrapper also stops referring to native memory.
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        // Once Dispose has run, whether it was called directly or from the
                        // finalizer, finalization has nothing left to do.
                        global::System.GC.SuppressFinalize(this);
                        // The base class's Dispose runs last, still inside the lock, after this
                        // class's pointer has been zeroed.
                        base.Dispose();
                    }
                }

                /// <summary>
                /// Creates a fresh native object, and this wrapper owns it.
                /// </summary>
                public FunctionStdDevCType() : this(CxFModulePINVOKE.new_FunctionStdDevCType__SWIG_0(), true)
                {
                }

                /// <summary>
                /// Copies ar_rhs on the native side; a null ar_rhs arrives there as a zero pointer.
                /// The pending-exception check runs only after the delegated constructor has
                /// already stored the returned pointer.
                /// </summary>
                public FunctionStdDevCType(FunctionStdDevCType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevCType__SWIG_1(FunctionStdDevCType.getCPtr(ar_rhs)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// The result is returned as the base type, but it is created as
                /// FunctionStdDevCType. Because cMemoryOwn is true, disposing it deletes the
                /// native copy.
                /// </summary>
                public override FunctionType clone()
                {
                    global::System.IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevCType_clone(swigCPtr);
                    // A zero pointer from the native clone becomes null rather than a wrapper
                    // around nothing.
                    FunctionStdDevCType ret = (cPtr == global::System.IntPtr.Zero) ? null : new FunctionStdDevCType(cPtr, true);
                    return ret;
                }

                /// <summary>
                /// Neither wrapper's handle or ownership flag changes; the exchange happens
                /// entirely inside the native call, and any exception it records is rethrown.
                /// </summary>
                public void swap(FunctionStdDevCType ar_rhs)
                {
                    CxFModulePINVOKE.FunctionStdDevCType_swap(swigCPtr, FunctionStdDevCType.getCPtr(ar_rhs));
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// A static property backed by a native value that takes no object pointer, so it
                /// is the same for every instance.
                /// </summary>
                public static string id
                {
                    set
                    {
                        // The setter writes to the native value directly. No managed copy is
                        // cached here that could fall out of step.
                        CxFModulePINVOKE.FunctionStdDevCType_id_set(value);
                    }
                    get
                    {
                        global::System.IntPtr cPtr =  CxFModulePINVOKE.FunctionStdDevCType_id_get();
                        // The pointer is read as ANSI text and is not freed, unlike the BSTR
                        // getters in this file. A zero pointer gives null.
                        return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
                    } 
                }

                /// <summary>
                /// Instance counterpart of id, reached through this object's handle. Because it is
                /// an override, a FunctionType reference to this object also gets this answer.
                /// </summary>
                public override string getid()
                {
                    global::System.IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevCType_getid(swigCPtr);
                    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
                }

                /// <summary>
                /// The comparison happens natively; the wrapper only forwards a_id and returns the
                /// bool.
                /// </summary>
                public override bool has_id(string a_id)
                {
                    bool ret = CxFModulePINVOKE.FunctionStdDevCType_has_id(swigCPtr, a_id);
                    return ret;
                }

                /// <summary>
                /// The native result is returned as it is; no pending-exception check follows this
                /// call.
                /// </summary>
                public bool is_occurs_ok()
                {
                    bool ret = CxFModulePINVOKE.FunctionStdDevCType_is_occurs_ok(swigCPtr);
                    return ret;
                }

                public void reset()
                {
                    // Acts on the native object in place; the wrapper's handle and ownership stay
                    // as they were.
                    CxFModulePINVOKE.FunctionStdDevCType_reset(swigCPtr);
                }

            }

            /// <summary>
            /// Adds file and in-memory marshal and unmarshal calls to FunctionStdDevCType. It keeps
            /// its own handle next to the one its base holds.
            /// </summary>
            public class FunctionStdDevC : FunctionStdDevCType
            {
                /// <summary>
                /// A separate field from the base class's private handle of the same name. Methods
                /// declared here use this one, and inherited methods use the base's.
                /// </summary>
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;

                /// <summary>
                /// The pointer goes through FunctionStdDevCUpcast for the base chain, and
                /// FunctionStdDevCType's constructor then passes that result through
                /// FunctionStdDevCTypeUpcast for its own base.
                /// </summary>
                internal FunctionStdDevC(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevCUpcast(cPtr), cMemoryOwn)
                {
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FunctionStdDevC obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                ~FunctionStdDevC()
                {
                    Dispose();
                }

                public override void Dispose()
                {
                    lock (this)
                    {
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            swigCMemOwn = false;
                            // Both this class and FunctionStdDevCType read the same inherited
                            // swigCMemOwn. Clearing it here means the base Dispose that follows
                            // finds it false and does not delete a second time.
                            CxFModulePINVOKE.delete_FunctionStdDevC(swigCPtr);
                        }
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        global::System.GC.SuppressFinalize(this);
                        // The order is: delete if owned, zero this handle, suppress finalization,
                        // then let the base clear its own handle.
                        base.Dispose();
                    }
                }

                public FunctionStdDevC() : this(CxFModulePINVOKE.new_FunctionStdDevC__SWIG_0(), true)
                {
                }

                /// <summary>
                /// Native copy of ar_rhs; a null ar_rhs becomes a zero pointer, and a recorded
                /// native exception is thrown after the wrapper is built.
                /// </summary>
                public FunctionStdDevC(FunctionStdDevC ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevC__SWIG_1(FunctionStdDevC.getCPtr(ar_rhs)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// Writes this object to the named file. The native status code comes back cast to
                /// elmx_error, and no exception check follows.
                /// </summary>
                public elmx_error marshal(string ac_file_name)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevC_marshal__SWIG_0(swigCPtr, ac_file_name);
                    return ret;
                }

                /// <summary>
                /// Fills this object from the named file, with the status handled as in marshal.
                /// </summary>
                public elmx_error unmarshal(string ac_file_name)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevC_unmarshal__SWIG_0(swigCPtr, ac_file_name);
                    return ret;
                }

                /// <summary>
                /// Reads from a string held in memory instead of a file; a_memory_size is passed
                /// beside it as a separate uint.
                /// </summary>
                public elmx_error unmarshal(string ap_memory, uint a_memory_size)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevC_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
                    return ret;
                }

            }

            /// <summary>
            /// A standalone wrapper with no managed base class. It declares its own ownership flag
            /// and a virtual Dispose.
            /// </summary>
            public class c_big_int : global::System.IDisposable
            {
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;
                /// <summary>
                /// True when Dispose must delete the native object. Dispose clears it before
                /// deleting, so the delete happens at most once.
                /// </summary>
                protected bool swigCMemOwn;

                /// <summary>
                /// Used to wrap pointers handed back by native calls; cMemoryOwn decides whether
                /// this wrapper will delete the object.
                /// </summary>
                internal c_big_int(global::System.IntPtr cPtr, bool cMemoryOwn)
                {
                    swigCMemOwn = cMemoryOwn;
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(c_big_int obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                ~c_big_int()
                {
                    Dispose();
                }

                /// <summary>
                /// Virtual, so a derived wrapper's Dispose can run first and then call this one.
                /// This version has no base class to call.
                /// </summary>
                public virtual void Dispose()
                {
                    lock (this)
                    {
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            // Cleared before the delete, so a second Dispose, for example from the
                            // finalizer, does not reach it again.
                            swigCMemOwn = false;
                            CxFModulePINVOKE.delete_c_big_int(swigCPtr);
                        }
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        global::System.GC.SuppressFinalize(this);
                    }
                }

                public c_big_int() : this(CxFModulePINVOKE.new_c_big_int__SWIG_0(), true)
                {
                }

                /// <summary>
                /// Native copy of ar_big_int; a null argument arrives as a zero pointer, and a
                /// pending exception is rethrown here.
                /// </summary>
                public c_big_int(c_big_int ar_big_int) : this(CxFModulePINVOKE.new_c_big_int__SWIG_1(c_big_int.getCPtr(ar_big_int)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// Builds the number from its text form. Unlike the copy constructor, no
                /// pending-exception check follows.
                /// </summary>
                public c_big_int(string ap_string) : this(CxFModulePINVOKE.new_c_big_int__SWIG_2(ap_string), true)
                {
                }

                /// <summary>
                /// Takes a 32-bit int despite the parameter name, and passes it through unchanged.
                /// </summary>
                public c_big_int(int a_long) : this(CxFModulePINVOKE.new_c_big_int__SWIG_4(a_long), true)
                {
                }

                /// <summary>
                /// Swaps native contents only; both wrappers keep their handles and ownership
                /// flags.
                /// </summary>
                public void swap(c_big_int ar_big_int)
                {
                    CxFModulePINVOKE.c_big_int_swap(swigCPtr, c_big_int.getCPtr(ar_big_int));
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// The string is marshalled by the native call's declared return type; nothing is
                /// freed in this method.
                /// </summary>
                public string get_as_string()
                {
                    string ret = CxFModulePINVOKE.c_big_int_get_as_string(swigCPtr);
                    return ret;
                }

                public int get()
                {
                    int ret = CxFModulePINVOKE.c_big_int_get(swigCPtr);
                    return ret;
                }

                /// <summary>
                /// The same native value returned as a double instead of an int or a string.
                /// </summary>
                public double get_as_float()
                {
                    double ret = CxFModulePINVOKE.c_big_int_get_as_float(swigCPtr);
                    return ret;
                }

            }

            /// <summary>
            /// Wraps a native value holding one alternative of elmx_chosen. getchosen reports which
            /// alternative is in use, or Echoice_not_set.
            /// </summary>
            public class CustomAttributeType_ValueChoice : global::System.IDisposable
            {
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;
                /// <summary>
                /// True when this wrapper must delete its native object; it is cleared before the
                /// delete.
                /// </summary>
                protected bool swigCMemOwn;

                internal CustomAttributeType_ValueChoice(global::System.IntPtr cPtr, bool cMemoryOwn)
                {
                    swigCMemOwn = cMemoryOwn;
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(CustomAttributeType_ValueChoice obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                ~CustomAttributeType_ValueChoice()
                {
                    Dispose();
                }

                public virtual void Dispose()
                {
                    lock (this)
                    {
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            swigCMemOwn = false;
                            CxFModulePINVOKE.delete_CustomAttributeType_ValueChoice(swigCPtr);
                        }
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        global::System.GC.SuppressFinalize(this);
                    }
                }


                /// <summary>
                /// getchosen casts the raw native result straight to this enum, so these numbers
                /// must stay as they are. Reordering the members would misread the native value.
                /// </summary>
                public enum elmx_chosen {
                    EDoubleValue = 0,
                    EIntegerValue = 1,
                    EStringValue = 2,
                    Echoice_not_set = 3,
                };

                public CustomAttributeType_ValueChoice() : this(CxFModulePINVOKE.new_CustomAttributeType_ValueChoice__SWIG_0(), true)
                {
                }

                public CustomAttributeType_ValueChoice(CustomAttributeType_ValueChoice ar_rhs) : this(CxFModulePINVOKE.new_CustomAttributeType_ValueChoice__SWIG_1(CustomAttributeType_ValueChoice.getCPtr(ar_rhs)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                public void swap(CustomAttributeType_ValueChoice ar_rhs)
                {
                    CxFModulePINVOKE.CustomAttributeType_ValueChoice_swap(swigCPtr, CustomAttributeType_ValueChoice.getCPtr(ar_rhs));
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// A plain cast with no range check: a native value outside 0 to 3 would still
                /// produce an enum value, just one with no named member.
                /// </summary>
                public CustomAttributeType_ValueChoice.elmx_chosen getchosen()
                {
                    CustomAttributeType_ValueChoice.elmx_chosen ret = (CustomAttributeType_ValueChoice.elmx_chosen)CxFModulePINVOKE.CustomAttributeType_ValueChoice_getchosen(swigCPtr);
                    return ret;
                }

                /// <summary>
                /// Reads the double alternative. The wrapper does not compare it against getchosen;
                /// any such check is left to the native side.
                /// </summary>
                public double get_DoubleValue()
                {
                    double ret = CxFModulePINVOKE.CustomAttributeType_ValueChoice_get_DoubleValue(swigCPtr);
                    return ret;
                }

                /// <summary>
                /// Returns the native status as elmx_error and does not throw.
                /// </summary>
                public elmx_error set_DoubleValue(double a)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeType_ValueChoice_set_DoubleValue(swigCPtr, a);
                    return ret;
                }

                /// <summary>
                /// Reads the int alternative, with no check against getchosen in the wrapper.
                /// </summary>
                public int get_IntegerValue()
                {
                    int ret = CxFModulePINVOKE.CustomAttributeType_ValueChoice_get_IntegerValue(swigCPtr);
                    return ret;
                }

                /// <summary>
                /// Native status as elmx_error, with no exception check.
                /// </summary>
                public elmx_error set_IntegerValue(int a)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeType_ValueChoice_set_IntegerValue(swigCPtr, a);
                    return ret;
                }

                public string get_StringValue()
                {
                    // The native call returns a BSTR.
                    global::System.IntPtr cPtr = CxFModulePINVOKE.CustomAttributeType_ValueChoice_get_StringValue(swigCPtr);
                    string ret = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
                    // The BSTR is freed once its text is copied into a managed string, so the
                    // native buffer does not outlive this call.
                    global::System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
                    return ret;
                }

                public elmx_error set_StringValue(string a)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeType_ValueChoice_set_StringValue(swigCPtr, a);
                    // Among the three setters, only the string setter checks for a pending
                    // exception after the native call.
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
                }

                public bool is_occurs_ok()
                {
                    bool ret = CxFModulePINVOKE.CustomAttributeType_ValueChoice_is_occurs_ok(swigCPtr);
                    return ret;
                }

                /// <summary>
                /// Acts on the native value in place; the wrapper keeps its handle and ownership.
                /// </summary>
                public void reset()
                {
                    CxFModulePINVOKE.CustomAttributeType_ValueChoice_reset(swigCPtr);
                }

            }

            /// <summary>
            /// Adds nil handling and file or memory marshalling on top of
            /// ColorSpaceSpecificationSpectrumTristimulusType.
            /// </summary>
            public class ColorSpaceSpecificationSpectrumTristimulus : ColorSpaceSpecificationSpectrumTristimulusType
            {
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;

                /// <summary>
                /// The base receives the result of
                /// ColorSpaceSpecificationSpectrumTristimulusUpcast; this class keeps cPtr
                /// unchanged for its own calls.
                /// </summary>
                internal ColorSpaceSpecificationSpectrumTristimulus(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusUpcast(cPtr), cMemoryOwn)
                {
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceSpecificationSpectrumTristimulus obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                ~ColorSpaceSpecificationSpectrumTristimulus()
                {
                    Dispose();
                }

                public override void Dispose()
                {
                    lock (this)
                    {
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            // Ownership is cleared before the delete, so later passes on this
                            // wrapper skip it.
                            swigCMemOwn = false;
                            CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr);
                        }
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        global::System.GC.SuppressFinalize(this);
                        // Runs after this handle is zeroed, still under the lock.
                        base.Dispose();
                    }
                }

                public ColorSpaceSpecificationSpectrumTristimulus() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(), true)
                {
                }

                /// <summary>
                /// Native copy; a null ar_rhs arrives as a zero pointer, and a recorded exception
                /// is rethrown.
                /// </summary>
                public ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumTristimulus__SWIG_1(ColorSpaceSpecificationSpectrumTristimulus.getCPtr(ar_rhs)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                public void swap(ColorSpaceSpecificationSpectrumTristimulus ar_rhs)
                {
                    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_swap(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(ar_rhs));
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// Used together with isnil_ColorSpaceSpecificationSpectrumTristimulus. Both act on
                /// the native object behind this handle and leave the managed wrapper unchanged.
                /// </summary>
                public void setnil_ColorSpaceSpecificationSpectrumTristimulus()
                {
                    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_setnil_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr);
                }

                public bool isnil_ColorSpaceSpecificationSpectrumTristimulus()
                {
                    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_isnil_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr);
                    return ret;
                }

                public bool is_occurs_ok()
                {
                    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_is_occurs_ok(swigCPtr);
                    return ret;
                }

                /// <summary>
                /// Writes to the named file and returns the native status without throwing.
                /// </summary>
                public elmx_error marshal(string ac_file_name)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_marshal__SWIG_0(swigCPtr, ac_file_name);
                    return ret;
                }

                public elmx_error unmarshal(string ac_file_name)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_unmarshal__SWIG_0(swigCPtr, ac_file_name);
                    return ret;
                }

                /// <summary>
                /// The in-memory form of unmarshal; a_memory_size is passed beside the string as a
                /// uint.
                /// </summary>
                public elmx_error unmarshal(string ap_memory, uint a_memory_size)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
                    return ret;
                }

                public void reset()
                {
                    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulus_reset(swigCPtr);
                }

            }

            /// <summary>
            /// A ColorSpaceType wrapper with optional and required string fields and an embedded
            /// ColorSpaceSpecificationSpectrumGeneric.
            /// </summary>
            public class ColorSpaceMunsellType : ColorSpaceType
            {
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;

                /// <summary>
                /// The base receives the result of ColorSpaceMunsellTypeUpcast, and this class
                /// stores cPtr unchanged.
                /// </summary>
                internal ColorSpaceMunsellType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceMunsellTypeUpcast(cPtr), cMemoryOwn)
                {
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceMunsellType obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                ~ColorSpaceMunsellType()
                {
                    Dispose();
                }

                public override void Dispose()
                {
                    lock (this)
                    {
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            // Ownership is cleared before the delete, so a repeated Dispose does
                            // not delete again.
                            swigCMemOwn = false;
                            CxFModulePINVOKE.delete_ColorSpaceMunsellType(swigCPtr);
                        }
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        global::System.GC.SuppressFinalize(this);
                        base.Dispose();
                    }
                }

                public ColorSpaceMunsellType() : this(CxFModulePINVOKE.new_ColorSpaceMunsellType__SWIG_0(), true)
                {
                }

                public ColorSpaceMunsellType(ColorSpaceMunsellType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceMunsellType__SWIG_1(ColorSpaceMunsellType.getCPtr(ar_rhs)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// The clone is returned as ColorSpaceType with cMemoryOwn true, so disposing it
                /// frees the native copy.
                /// </summary>
                public override ColorSpaceType clone()
                {
                    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceMunsellType_clone(swigCPtr);
                    // A zero pointer from the native clone gives null.
                    ColorSpaceMunsellType ret = (cPtr == global::System.IntPtr.Zero) ? null : new ColorSpaceMunsellType(cPtr, true);
                    return ret;
                }

                public void swap(ColorSpaceMunsellType ar_rhs)
                {
                    CxFModulePINVOKE.ColorSpaceMunsellType_swap(swigCPtr, ColorSpaceMunsellType.getCPtr(ar_rhs));
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// A static native value that takes no object pointer, so it is the same for every
                /// instance.
                /// </summary>
                public static string id
                {
                    set
                    {
                        CxFModulePINVOKE.ColorSpaceMunsellType_id_set(value);
                    }
                    get
                    {
                        global::System.IntPtr cPtr =  CxFModulePINVOKE.ColorSpaceMunsellType_id_get();
                        // Read as ANSI text without freeing it; a zero pointer gives null.
                        return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
                    } 
                }

                /// <summary>
                /// Instance counterpart of id. Being an override, it also answers for
                /// ColorSpaceType references.
                /// </summary>
                public override string getid()
                {
                    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceMunsellType_getid(swigCPtr);
                    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
                }

                public override bool has_id(string a_id)
                {
                    bool ret = CxFModulePINVOKE.ColorSpaceMunsellType_has_id(swigCPtr, a_id);
                    return ret;
                }

                public string get_Name()
                {
                    // The native call returns a BSTR.
                    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceMunsellType_get_Name(swigCPtr);
                    string ret = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
                    // Freed once its text has been copied, so the caller holds only a managed
                    // string.
                    global::System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
                    return ret;
                }

                public elmx_error set_Name(string a)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceMunsellType_set_Name(swigCPtr, a);
                    // The string setters here check for a pending exception after the native call.
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
                }

                /// <summary>
                /// Among the three string fields, only Name has isset and unset calls;
                /// CollectionName and ColorName have neither.
                /// </summary>
                public bool isset_Name()
                {
                    bool ret = CxFModulePINVOKE.ColorSpaceMunsellType_isset_Name(swigCPtr);
                    return ret;
                }

                public void unset_Name()
                {
                    CxFModulePINVOKE.ColorSpaceMunsellType_unset_Name(swigCPtr);
                }

                public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric()
                {
                    // Wrapped with cMemoryOwn false, so disposing the returned wrapper leaves the
                    // native object alive.
                    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceMunsellType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
                    return ret;
                }

                public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a)
                {
                    // Passes a's pointer, which is zero if a is null, to the native assignment.
                    // The returned pointer is wrapped without ownership, and a recorded exception
                    // is thrown only after that wrapper exists.
                    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceMunsellType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
                }

                public string get_CollectionName()
                {
                    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceMunsellType_get_CollectionName(swigCPtr);
                    string ret = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
                    // Freed once copied, as in get_Name.
                    global::System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
                    return ret;
                }

                public elmx_error set_CollectionName(string a)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceMunsellType_set_CollectionName(swigCPtr, a);
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
                }

                public string get_ColorName()
                {
                    global::System.IntPtr cPtr = CxFModulePINVOKE.ColorSpaceMunsellType_get_ColorName(swigCPtr);
                    string ret = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
                    // The BSTR is freed after its text has been copied into the managed string.
                    global::System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
                    return ret;
                }

                public elmx_error set_ColorName(string a)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceMunsellType_set_ColorName(swigCPtr, a);
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
                }

                public bool is_occurs_ok()
                {
                    // The native result is returned as it is, with no exception check.
                    bool ret = CxFModulePINVOKE.ColorSpaceMunsellType_is_occurs_ok(swigCPtr);
                    return ret;
                }

                public void reset()
                {
                    CxFModulePINVOKE.ColorSpaceMunsellType_reset(swigCPtr);
                }

            }

            /// <summary>
            /// Adds file and in-memory marshal and unmarshal calls to ColorSpaceMunsellType.
            /// </summary>
            public class ColorSpaceMunsell : ColorSpaceMunsellType
            {
                private global::System.Runtime.InteropServices.HandleRef swigCPtr;

                /// <summary>
                /// The pointer goes through ColorSpaceMunsellUpcast, and ColorSpaceMunsellType's
                /// constructor then applies ColorSpaceMunsellTypeUpcast for its own base.
                /// </summary>
                internal ColorSpaceMunsell(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceMunsellUpcast(cPtr), cMemoryOwn)
                {
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
                }

                internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceMunsell obj)
                {
                    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
                }

                ~ColorSpaceMunsell()
                {
                    Dispose();
                }

                public override void Dispose()
                {
                    lock (this)
                    {
                        if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                        {
                            // This class and ColorSpaceMunsellType read the same inherited
                            // swigCMemOwn. Clearing it here means the base Dispose that follows
                            // does not delete the object again.
                            swigCMemOwn = false;
                            CxFModulePINVOKE.delete_ColorSpaceMunsell(swigCPtr);
                        }
                        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                        global::System.GC.SuppressFinalize(this);
                        // Runs after this handle is zeroed, still under the lock.
                        base.Dispose();
                    }
                }

                public ColorSpaceMunsell() : this(CxFModulePINVOKE.new_ColorSpaceMunsell__SWIG_0(), true)
                {
                }

                /// <summary>
                /// Native copy; a null ar_rhs arrives as a zero pointer, and a pending exception is
                /// rethrown.
                /// </summary>
                public ColorSpaceMunsell(ColorSpaceMunsell ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceMunsell__SWIG_1(ColorSpaceMunsell.getCPtr(ar_rhs)), true)
                {
                    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
                }

                /// <summary>
                /// Writes to the named file and returns the native status cast to elmx_error,
                /// without throwing.
                /// </summary>
                public elmx_error marshal(string ac_file_name)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceMunsell_marshal__SWIG_0(swigCPtr, ac_file_name);
                    return ret;
                }

                public elmx_error unmarshal(string ac_file_name)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceMunsell_unmarshal__SWIG_0(swigCPtr, ac_file_name);
                    return ret;
                }

                /// <summary>
                /// The in-memory form of unmarshal; the size is passed as a uint beside the string.
                /// </summary>
                public elmx_error unmarshal(string ap_memory, uint a_memory_size)
                {
                    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceMunsell_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
                    return ret;
                }

            }

        }
    }
}
