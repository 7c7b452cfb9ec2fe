/*
 * Module declares the native entry points this program calls, plus a few small managed helpers.
 * The entry points cover reference files, profile streams, ink limits, output profiles, patches,
 * validators, transforms and stream objects. Their bodies live in unmanaged code, so every call
 * passes raw pointers or plain values straight across the boundary. The managed helpers have
 * bodies: jz and ka return their first argument, and kb forwards a native callback's integer and
 * ANSI text to the static delegate CMgOutputProfile.m_pD. ke, kh and kj call mp/mo or mu/mt on a
 * stream, with kh and kj first moving the pointer by a fixed number of bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ProxyPort;
using prx;
using std;

/// <summary>
/// Every member is static, so Module holds no per-instance state. The only shared state it reads is
/// CMgOutputProfile.m_pD, in kb. The compiler checks only the declared pointer types here, so the
/// casts in ke, kh and kj alone decide which address reaches the native side.
/// </summary>
internal class Module
{
	/// <summary>
	/// MethodImplOptions.Unmanaged marks the body as native code. PreserveSig passes the return
	/// value through as declared instead of turning it into an exception.
	/// SuppressUnmanagedCodeSecurity skips the security stack walk on each call. The same three
	/// attributes recur on every extern below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CReferenceFile* kk(CReferenceFile* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as the member name; delete below needs no prefix
	/// because it is not a C# keyword.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void kl(void* p0);

	/// <summary>
	/// The int* and int** parameters let the native side write back into caller storage. A caller
	/// must pass addresses of live locals or fields, for example &amp;count and &amp;values, and
	/// must not pass null unless the native side accepts it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void km(CReferenceFile* p0, int p1, int* p2, int** p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void kn(CReferenceFile* p0, int p1, int* p2, int** p3);

	/// <summary>
	/// Same shape as kq below: a CReferenceFile*, two ints, and one int* for a value the callee may
	/// write.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ko(CReferenceFile* p0, int p1, int p2, int* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* kp(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void kq(CReferenceFile* p0, int p1, int p2, int* p3);

	/// <summary>
	/// UnmanagedType.U1 marshals the bool result as a single byte, zero for false and nonzero for
	/// true, rather than the four-byte Win32 BOOL.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool kr(CReferenceFile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool ks(CReferenceFile* p0, int p1, _xrColor* p2, _xrPatchData* p3);

	/// <summary>
	/// Here the last argument is a pointer to a pointer, so the native side can hand back an
	/// _xrColor array address; ku below does the same for _xrPatchData.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool kt(CReferenceFile* p0, int p1, int p2, int* p3, _xrColor** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool ku(CReferenceFile* p0, int p1, int p2, int* p3, _xrPatchData** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool kv(CReferenceFile* p0, int p1, int p2, _xrPatchData* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool kw(CReferenceFile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void kx(CReferenceFile* p0, bool p1);

	/// <summary>
	/// kz takes no arguments and returns a CCmmGlobalStorage*, the type that ky and la take as
	/// their first argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CProfileStream* ky(CCmmGlobalStorage* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CCmmGlobalStorage* kz();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool la(CCmmGlobalStorage* p0, int p1, CProfileStream* p2);

	/// <summary>
	/// lb takes and returns a COutputPatchesGenerator*; ll, mg and lf follow the same pointer-in,
	/// same-type-out shape with an extra int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern COutputPatchesGenerator* lb(COutputPatchesGenerator* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void lc(CInkLimit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ld(CInkLimit* p0, int p1, double p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void le(CInkLimit* p0, double p1);

	/// <summary>
	/// SpecialName only flags the member for tools and compilers; it does not change how the call
	/// is made.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CInkLimit* lf(CInkLimit* p0, int p1);

	/// <summary>
	/// lg through lk each take a COutputProfile* and return a pointer of a different interface
	/// type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ICgatsFormatter* lg(COutputProfile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IOutputPatches* lh(COutputProfile* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IInkControl* li(COutputProfile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IInverseTableOptions* lj(COutputProfile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ITableOptions* lk(COutputProfile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern COutputProfile* ll(COutputProfile* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern COutputProfile* lm(COutputProfile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double ln(CInkLimit* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double lo(CInkLimit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lp(CProfile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lq(int p0);

	/// <summary>
	/// Like lv and ls below, lr takes a COutputPatch*; its two int* arguments are storage the
	/// callee may write.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool lr(COutputPatch* p0, int* p1, int* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ls(COutputPatch* p0);

	/// <summary>
	/// lt and lu return the same pointer type they receive as their second argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _xrPatchData* lt(CPatchBase* p0, _xrPatchData* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _xrColor* lu(CPatchBase* p0, _xrColor* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool lv(COutputPatch* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void lw(COutputPatch* p0, int p1);

	/// <summary>
	/// lx and ly take the struct by value, so the native side works on a copy of the caller's
	/// value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void lx(CPatchBase* p0, _xrPatchData p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ly(CPatchBase* p0, _xrColor p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void lz(COutputPatch* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ma(COutputPatchesValidator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool mb(COutputPatchesValidator* p0, _xrOutputPatchesStatisticsHdr* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern COutputPatchesValidator* mc(COutputPatchesValidator* p0, IOutputPatches* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool md(COutputPatchesValidator* p0, _xrOutputPatchStatisticsHdr** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CProfileStream* me(CProfileStream* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CTransform* mf(CTransform* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CTransform* mg(CTransform* p0, int p1);

	/// <summary>
	/// mh and mi take and return _xrPatchData by value; the argument variable is not changed by the
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _xrPatchData mh(_xrPatchData p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _xrPatchData mi(_xrPatchData p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int mj(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int mk(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ml(int p0);

	/// <summary>
	/// mm receives a strstreambuf* together with two sbyte* pointers and two ints.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mm(strstreambuf* p0, int p1, sbyte* p2, sbyte* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern cg* mn(cg* p0);

	/// <summary>
	/// ke and kh call mo right after mp, each time on the same address cast to cg*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* mo(cg* p0);

	/// <summary>
	/// ke and kh always pass true as the second argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mp(strstreambuf* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mq(strstreambuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern cy* mr(cy* p0, cg* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern cw* ms(cw* p0);

	/// <summary>
	/// kj calls mt right after mu, on the same address.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mt(cw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mu(strstream* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mv(cc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void mw(cc* p0);

	/// <summary>
	/// Two overloads share the name mx. Passing an sbyte value selects this one; passing an sbyte*
	/// selects the next.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern bz* mx(bz* p0, sbyte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern bz* mx(bz* p0, sbyte* p1);

	/// <summary>
	/// The two mz declarations differ in parameters: one takes only a cb*, the other also takes an
	/// sbyte* and an int, and each has its own return type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int mz(cb* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* na(ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern cb* mz(cb* p0, sbyte* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern cc* nb(cc* p0, sbyte* p1, int p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void nc(ce* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void nd(ce* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern bz* ne(bz* p0, sbyte* p1, int p2);

	/// <summary>
	/// strlen takes an sbyte* and returns a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ce* nf(ce* p0, sbyte* p1, int p2, int p3, int p4);

	/// <summary>
	/// ng, nh and ni lack the unsafe modifier because none of their parameters or results are
	/// pointer types; the same holds for nj and nk.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _xrPatchData ng(_xrPatchData p0, int p1, _xrIlluminant p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _xrPatchData nh(_xrPatchData p0, int p1, _xrIlluminant p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _xrPatchData ni(_xrPatchData p0, int p1, _xrIlluminant p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _xrXYZ nj(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int nk(int p0);

	/// <summary>
	/// nl and nm take a pointer to an sbyte* so the callee can read or replace the caller's string
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool nl(sbyte** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool nm(sbyte** p0);

	/// <summary>
	/// jz returns target and never reads source. A call leaves the memory at both addresses as it
	/// was and only hands back the first pointer.
	/// </summary>
	[SpecialName]
	public unsafe static e* jz(e* target, e* source)
	{
		return target;
	}

	/// <summary>
	/// ka behaves like jz for the g type: source is ignored and target is returned.
	/// </summary>
	[SpecialName]
	public unsafe static g* ka(g* target, g* source)
	{
		return target;
	}

	/// <summary>
	/// The integer and message are handed to the managed delegate. The delegate's bool comes back
	/// as one byte under U1. pUserData is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool kb(int nPerc, sbyte* pszMessage, void* pUserData)
	{
		// m_pD is a static field, so whichever delegate is set at the moment of the call receives
		// the message. With no delegate set, the method skips the call and returns true.
		if (CMgOutputProfile.m_pD != null)
		{
			// A null pszMessage gives IntPtr.Zero, and Marshal.PtrToStringAnsi then yields null,
			// so the delegate can receive a null string.
			IntPtr p = new IntPtr(pszMessage);
			// The text is read up to its first zero byte. For example, nPerc 40 with a pointer to
			// a short message calls m_pD(40, message) and returns whatever that delegate returns.
			return CMgOutputProfile.m_pD(nPerc, Marshal.PtrToStringAnsi(p));
		}
		return true;
	}

	/// <summary>
	/// The steps run in a fixed order: mp(buffer, true), then mo on the same address viewed as cg*.
	/// The sbyte* that mo returns is passed back unchanged.
	/// </summary>
	public unsafe static sbyte* ke(strstreambuf* buffer)
	{
		mp(buffer, true);
		return mo((cg*)(void*)buffer);
	}

	/// <summary>
	/// kh repeats ke's two calls on an address inside the stream object, so it is equivalent to
	/// ke((strstreambuf*)ptr).
	/// </summary>
	public unsafe static sbyte* kh(strstream* stream)
	{
		// The byte* cast makes the +12 a byte offset. Without it, adding 12 to a strstream* would
		// advance by twelve whole strstream sizes. A stream at address A yields A+12.
		strstream* ptr = (strstream*)((byte*)stream + 12);
		// The pointer is typed strstream* but passed as strstreambuf*. Only the address matters to
		// the native call, so it must match the native layout at that offset.
		mp((strstreambuf*)ptr, true);
		return mo((cg*)(void*)ptr);
	}

	/// <summary>
	/// kj works on an address 96 bytes into the stream and never passes the original pointer
	/// itself.
	/// </summary>
	public unsafe static void kj(strstream* stream)
	{
		// As in kh, the byte* cast keeps this a plain byte offset: a stream at address A yields
		// A+96.
		strstream* ptr = (strstream*)((byte*)stream + 96);
		// mu receives the shifted pointer as a strstream*. mt then receives the same address cast
		// to cw*, so both calls act on the same memory, in this order.
		mu(ptr);
		mt((cw*)(void*)ptr);
	}
}
