internal partial class Module1
{
	/// <summary>
	/// The first OnAppDomainUnload call that passes the registration check sets this to 1 through
	/// Interlocked.Exchange. Only ResetExitGuard sets it back to 0, and while it is 1 any further
	/// unload notifications do nothing.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int exitGuard;
	/// <summary>
	/// Each b.Progress.State field here is set back to NotStarted by its matching Reset method, and
	/// this one by ResetAppDomainState.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State appDomainState;
	/// <summary>
	/// ResetStartupFlag sets this back to false.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool startupCompleted;
	/// <summary>
	/// ResetDllMainState sets this back to NotStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State dllMainState;
	/// <summary>
	/// OnAppDomainUnload does nothing while this is zero, and ResetUnloadCount sets it to zero.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int unloadRegistrations;
	/// <summary>
	/// ResetThreadState sets this back to NotStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State threadState;
	/// <summary>
	/// ResetProcessState sets this back to NotStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State processState;
	/// <summary>
	/// Entry capacity of the per-appdomain exit table. _initatexit_app_domain sets it to 32 when it
	/// allocates the table.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static NativeHandle moduleCookie;
	/// <summary>
	/// Encoded start of the per-appdomain exit table. It is set only when EnsureAtExitReady
	/// succeeds.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;
	/// <summary>
	/// Starts equal to the encoded begin value, which marks the table as empty.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Declared without DllImport and marked Unmanaged with PreserveSig, so the body is unmanaged
	/// code and the signature is used exactly as written, with no HRESULT rewriting.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern unsafe static void* _getFiberPtrId();

	/// <summary>
	/// Cdecl leaves it to the caller to pop the arguments, as C runtime functions expect.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void _amsg_exit(int p0);

	/// <summary>
	/// Like _getFiberPtrId, this has an unmanaged body and no DllImport.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void __security_init_cookie();

	/// <summary>
	/// StdCall makes the callee pop its arguments. The single parameter is a uint.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void Sleep(uint p0);

	/// <summary>
	/// RunStartupGuarded passes the stored phase message and the caught exception, or null when the
	/// thrown object was not a System.Exception.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void apw(System.String p0, System.Exception p1);

	/// <summary>
	/// One-argument overload, which C# picks only for a call that passes a single string.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void apw(System.String p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void apx();

	/// <summary>
	/// HandleUnloadFailure passes the original exception first and the one raised during rollback
	/// second. Either may be null.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void apy(System.Exception p0, System.Exception p1);

	/// <summary>
	/// RegisterUnloadEvents passes a new EventHandler that wraps OnAppDomainUnload.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void apz(System.EventHandler p0);

	/// <summary>
	/// RunCleanup calls this only while nativeInitializedByModule is set.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void _cexit();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void terminate();

	/// <summary>
	/// _initatexit_m and _initatexit_app_domain store only encoded table pointers, so code that
	/// walks those tables has to pass them through _decode_pointer first.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _encode_pointer(void* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _decode_pointer(void* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _encoded_null();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// aqb has four overloads that differ only in the second parameter: an SString, an OwnedBuffer,
	/// a char pointer, or none. C# picks one by the static type of the argument.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aqb(sbl.SString* p0, sbl.SString* p1);

	/// <summary>
	/// The OwnedBuffer imports use ThisCall, so the first OwnedBuffer pointer is the native object
	/// the call acts on.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static uint aqc(OwnedBuffer* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static uint aqd(OwnedBuffer* p0, OwnedBuffer* p1, uint p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* aqe(OwnedBuffer* p0, OwnedBuffer* p1, uint p2, uint p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* aqf(std.exception* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aqg(std.exception* p0);

	/// <summary>
	/// aqh has three overloads. The second argument is another exception, a pointer to an sbyte
	/// pointer, or absent.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.exception* aqh(std.exception* p0, std.exception* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.exception* aqh(std.exception* p0, sbyte** p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* aqi(std.basic_string* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.basic_string* aqj(std.basic_string* p0, std.basic_string* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static HINSTANCE__* aqk(ATL.CAtlBaseModule* p0, int p1);

	/// <summary>
	/// These mirror the Win32 resource calls, which work in order: find the resource, load it, lock
	/// it to get a pointer to its bytes, and ask its size with the same module and resource
	/// handles.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static HRSRC__* FindResourceExW(HINSTANCE__* p0, char* p1, char* p2, ushort p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* LockResource(void* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

	/// <summary>
	/// The iterator and element checks in this file call this when a range or cursor is in an
	/// invalid state, and then carry on.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void _invalid_parameter_noinfo();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool aql(OwnedBuffer* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aqm(std.basic_string* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.basic_string* aqj(std.basic_string* p0, sbyte* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.exception* aqh(std.exception* p0);

	/// <summary>
	/// Uses StdCall, unlike the Cdecl C runtime imports around it.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int OleRun(IUnknown* p0);

	/// <summary>
	/// The five parameters are the class GUID, the outer unknown, the context flags, the interface
	/// GUID, and the slot that receives the interface pointer.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int aqn(sbl.SString* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool aqo(OwnedBuffer* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* aqp(OwnedBuffer* p0, uint p1, uint p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aqb(sbl.SString* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool aqo(OwnedBuffer* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static char* aqr(sbl.SPathName* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aqs(sbl.SString* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int aqt(sbl.SPathName* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aqu(sbl.SPathName* p0, sbl.SPathName* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aqv(sbl.SPathName* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SPathName* aqw(sbl.SPathName* p0, char* p1);

	/// <summary>
	/// The second argument points to an array holding one index per dimension. The element is
	/// copied to the third argument.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int SafeArrayGetElement(tagSAFEARRAY* p0, int* p1, void* p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int aqx(sbl.SString* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int aqy(sbl.SString* p0, char* p1);

	/// <summary>
	/// These exception-object imports take raw void pointers, so the native object types are not
	/// checked on the managed side.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static int __CxxQueryExceptionSize();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxDetectRethrow(void* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Converts a ProgID string into a class GUID, written through the second pointer.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int CLSIDFromProgID(char* p0, _GUID* p1);

	/// <summary>
	/// InitHrscState passes the new instance handle here, and ReleaseHrscState passes the handle it
	/// saved.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aqz(HINSTANCE__* p0);

	/// <summary>
	/// InitHrscState stores this result in the first word of its state before calling aqz.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static HINSTANCE__* ara();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void arb(OwnedBuffer* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static char* arc(OwnedBuffer* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aqb(sbl.SString* p0);

	/// <summary>
	/// EraseSubtree calls ard on the SString at offset 12 of each tree node before deleting the
	/// node.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ard(sbl.SString* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aqb(sbl.SString* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);

	/// <summary>
	/// The heap imports take raw handles and uint byte counts, so no request larger than the uint
	/// range can be made.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* HeapAlloc(void* p0, uint p1, uint p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int lstrlenW(char* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static uint FormatMessageW(uint p0, void* p1, uint p2, uint p3, char* p4, uint p5, sbyte** p6);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int HeapFree(void* p0, uint p1, void* p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* GetProcessHeap();

	/// <summary>
	/// ClearVariant calls VariantClear. VariantInit is declared beside it.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int VariantClear(tagVARIANT* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void VariantInit(tagVARIANT* p0);

	/// <summary>
	/// ReleaseBstrData releases the holder's narrow copy through are, not delete.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void are(void* p0);

	/// <summary>
	/// ReleaseBstrData frees the holder's BSTR through this before the holder itself is deleted.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void SysFreeString(char* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new be used as a method name. The argument is a byte count:
	/// 12 for a BSTR holder and 308 for project info.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* @new(uint p0);

	/// <summary>
	/// Both interlocked imports take an int pointer, so the target must stay at a fixed address
	/// during the call. ReleaseBstrData passes the refcount at offset 8 of a native holder.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int InterlockedDecrement(int* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int InterlockedIncrement(int* p0);

	/// <summary>
	/// Takes the destination size and the copy size in bytes. CopyChars doubles its char counts
	/// before calling it and maps the returned code.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static char* SysAllocString(char* p0);

	/// <summary>
	/// One-argument native delete. The two-argument managed delete further down is a different
	/// method, and its body is empty.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void delete(void* p0);

	/// <summary>
	/// Takes an HRESULT. Every E_OUTOFMEMORY, E_INVALIDARG and E_POINTER raised in this file goes
	/// through it.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void _com_issue_error(int p0);

	/// <summary>
	/// FillDependencies and CopyDependenciesBackward call the OwnedBuffer overload once for each
	/// 28-byte half of a record.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* arf(OwnedBuffer* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* arf(OwnedBuffer* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool arg(OwnedBuffer* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int arh(OwnedBuffer* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* ari(OwnedBuffer* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* ari(OwnedBuffer* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* ari(OwnedBuffer* p0);

	/// <summary>
	/// The char argument is marshalled as a 16-bit unsigned value.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static uint aqd(OwnedBuffer* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p1, uint p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static int _purecall();

	/// <summary>
	/// The sbyte pointer is the native argument list for the format string.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int vswprintf_s(char* p0, uint p1, char* p2, sbyte* p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int _vscwprintf(char* p0, sbyte* p1);

	/// <summary>
	/// MoveProjectSlots and CopyProjectSlotsBackward pass the same byte count as both the
	/// destination size and the copy size.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int memmove_s(void* p0, uint p1, void* p2, uint p3);

	/// <summary>
	/// AllocateTempBuffer uses malloc and FreeTempBuffer uses free, so a temp buffer is released
	/// with free, not delete.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* malloc(uint p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void free(void* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ark(sbl.SString* p0);

	/// <summary>
	/// aqs has this OwnedBuffer overload beside the char-pointer one that the project info setters
	/// use.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aqs(sbl.SString* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void arl(sbl.SPathName* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static char* arm(sbl.SPathName* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SPathName* arn(sbl.SPathName* p0, sbl.SPathName* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aro(sbl.SPathName* p0, sbl.SString* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SPathName* arn(sbl.SPathName* p0, sbl.SString* p1);

	/// <summary>
	/// The third argument is passed by value as the CeError.Severity enum.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void arp(u2dll.CeErrorList* p0, sbl.SString* p1, u2dll.CeError.Severity p2, u2dll.Cu2Entity* p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2.ITtdModelAccess* arq();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* arr(OwnedBuffer* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.ec.ee* ars(std.ec* p0, std.ec.ee* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.ec.ee* art(std.ec* p0, std.ec.ee* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static uint aru(std.ec* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2.AgentParameter** arv(std.ec* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.ef._Node** arw(std.ef._Node* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2.AgentParameter** arx(std.ef._Node* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* arz(u2dll.CeInstance* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* LocalFree(void* p0);

	/// <summary>
	/// The two asa overloads differ in their value type and in the tag struct passed by value last,
	/// which is what C# uses to pick between them.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void asa(u2.AgentParameter* p0, int p1, u2.AgentParameter._Integer p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void asa(u2.AgentParameter* p0, char* p1, u2.AgentParameter._String p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static OwnedBuffer* arr(OwnedBuffer* p0, OwnedBuffer* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool asb(u2dll.CeSegment* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool asc(u2dll.CeInstance* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void asd(u2dll.CeIdent* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeIdent* ase(u2dll.CeIdent* p0, u2dll.CeIdent* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeUntypedLink* asf(u2dll.CeUntypedLink* p0, u2dll.CeSegment* p1);

	/// <summary>
	/// Several imports below come in pairs with identical signatures under different names, such as
	/// asg and avv, ash and avw, or asl and avy. With no EntryPoint set, each name binds to its own
	/// entry point.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2.IUnknown* asg(u2dll.Cu2Entity* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2.IUnknown* avv(u2dll.Cu2Entity* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* ash(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* avw(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeMetaClass* asi(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int asj(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* ask(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* avx(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* asl(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* avy(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeMetaClass* asm(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int asn(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* aso(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* avz(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* asp(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* awa(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeMetaClass* asq(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int asr(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* ass(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeInstance* awb(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeMetaClass* ast(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int asu(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* asv(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* awc(u2dll.Cu2Artifact* p0);

	/// <summary>
	/// The imports from here through atv that take a pointer and a uint and have no DllImport have
	/// unmanaged bodies, like _getFiberPtrId.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* asw(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* asx(u2dll.Cu2InstanceExpr* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* asy(u2dll.Cu2Dependency* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* asz(u2dll.Cu2Ident* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ata(std.em* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.em* atb(std.em* p0, int p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void atc(std.em* p0, char* p1, int p2, int p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool atd(std.em* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ate(std.em* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atf(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atg(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* ath(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* ati(u2dll.Cu2Dependency* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atj(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atk(u2dll.Cu2Dependency* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atl(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atm(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atn(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* ato(u2dll.Cu2InstanceExpr* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atp(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atq(u2dll.Cu2Dependency* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atr(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* ats(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* att(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atu(u2dll.Cu2Dependency* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* atv(u2dll.Cu2Artifact* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* atw(u2dll.Cu2Artifact* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* awd(u2dll.Cu2Artifact* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* atx(u2dll.Cu2InstanceExpr* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* awe(u2dll.Cu2InstanceExpr* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* aty(u2dll.Cu2Dependency* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* awf(u2dll.Cu2Dependency* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* atz(u2dll.CeInstance* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedMultiLink* awg(u2dll.CeInstance* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* aua(u2dll.Cu2Ident* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* awh(u2dll.Cu2Ident* p0, u2dll.CeMetaClass* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aub(u2dll.CeUntypedLink* p0, u2dll.CeUntypedLink* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool auc(u2dll.CeSharedMultiLink* p0, u2dll.CeMetaFeature* p1, void* p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeUntypedLink* asf(u2dll.CeUntypedLink* p0, u2dll.CeUntypedLink* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aud(u2dll.CeSharedMultiLink* p0, u2dll.CeMetaFeature* p1, void* p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aue(u2dll.CeUntypedLink* p0, u2dll.CeSegment* p1, u2dll.CeSegment* p2, u2dll.CeMetaFeature* p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void* auf(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aug(u2dll.CeSharedSingleLink* p0, u2dll.CeMetaFeature* p1, void* p2);

	/// <summary>
	/// The bool argument is marshalled as a single byte.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void auh(u2dll.CeUntypedLink* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool aui(u2dll.CeIdent* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.Cu2Expression* auj(u2dll.Cu2InstanceExpr* p0, sbl.SString* p1, int p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void auk(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aul(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aum(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aun(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.Cu2Ident* auo(u2dll.Cu2Ident* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.Cu2Dependency* aup(u2dll.Cu2Dependency* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool auq(u2dll.Cu2InstanceExpr* p0, sbl.SString* p1, sbl.SString* p2, u2dll.Cu2Changer* p3);

	/// <summary>
	/// aur marshals its two bools as one byte each and its char as a 16-bit value.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* aur(sbl.SString* p0, sbl.SString* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeGuid* aus(u2dll.CeGuid* p0, sbl.SString* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.Cu2InstanceExpr* aut(u2dll.Cu2InstanceExpr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeIdent* auu(u2dll.CeIdent* p0, char* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.Cu2Artifact* auv(u2dll.Cu2Artifact* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeIdent* auu(u2dll.CeIdent* p0, sbl.SString* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static char* auw(sbl.SPathName* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SPathName* aqw(sbl.SPathName* p0, sbl.SString* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.Cu2InstanceExpr* aux(u2dll.Cu2Element* p0, char* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SString* auy(u2dll.Cu2StringValue* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSharedSingleLink* auz(u2dll.CeInstance* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ava(u2dll.CeUntypedLink* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void avb(u2dll.CeUntypedLink* p0, u2dll.Cu2Ident* p1, u2dll.CeMetaFeature* p2, u2dll.CeSegment* p3);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void avc(u2dll.CeUntypedLink* p0, u2dll.CeSegment* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void avd(u2dll.CeUntypedLink* p0, u2dll.CeGuid* p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static u2dll.CeSegment* ave(u2dll.CeUntypedLink* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void avf(u2dll.CeGuid* p0);

	/// <summary>
	/// The Win32 call that releases the resources held by a critical section.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void avg(sbl.SblHandleResourceDLL* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SblHandleResourceDLL* avh(sbl.SblHandleResourceDLL* p0, char* p1, HINSTANCE__** p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void avi(sbl.SblResourceHandler* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static sbl.SblResourceHandler* avj(sbl.SblResourceHandler* p0, uint p1, uint p2);

	/// <summary>
	/// This is true whenever the DllMain reason is unknown (all ones), any vcclrit reason is
	/// recorded, or the reason is anything other than process detach (0) or attach (1).
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsShutdownPending()
	{
		// A DllMain reason of uint.MaxValue means no reason was recorded, and that alone returns
		// true before the vcclrit reason is read.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		// uint.MaxValue is the empty value for the vcclrit reason, so any recorded vcclrit reason
		// returns true whatever the DllMain reason is.
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		// This line is reached only when a DllMain reason is recorded and no vcclrit reason is.
		// For example, reason 0 or 1 gives false, and reason 2 gives true.
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// The cookie argument is never read and the result is always 0. The only other work is a
	/// GC.KeepAlive call on a boxed constant.
	/// </summary>
	internal unsafe static int KeepCookieAlive(void* cookie)
	{
		System.GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// wn is always called. wo is called only when the first half is false, either because wn
	/// returned false or because perProcessInitialized is set. For example, wn true with
	/// perProcessInitialized false returns true without calling wo.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool NeedsCleanup()
	{
		// Cleanup is needed if one startup path ran and has not yet been cleared, or if the other
		// ran while native startup is still uninitialised.
		return (wn() && !perProcessInitialized) || (wo() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Each Reset method below writes one static back to its starting value and touches nothing
	/// else, so resetting several fields takes several calls.
	/// </summary>
	internal static void ResetUnloadCount()
	{
		unloadRegistrations = 0;
	}

	internal static void ResetExitGuard()
	{
		exitGuard = 0;
	}

	internal static void ResetStartupFlag()
	{
		startupCompleted = false;
	}

	/// <summary>
	/// NotStarted is the starting value for every b.Progress.State field in this class.
	/// </summary>
	internal static void ResetThreadState()
	{
		threadState = b.Progress.State.NotStarted;
	}

	internal static void ResetDllMainState()
	{
		dllMainState = b.Progress.State.NotStarted;
	}

	internal static void ResetProcessState()
	{
		processState = b.Progress.State.NotStarted;
	}

	internal static void ResetAppDomainState()
	{
		appDomainState = b.Progress.State.NotStarted;
	}

	internal unsafe static void ReportAppDomainInitFailure(b.LanguageSupport* p)
	{
		// p's first word must already hold a handle from AllocateHandle, because a zero word makes
		// the GCHandle conversion throw before wq is reached. The message is in place before wq
		// runs, so GetHandleMessage returns it during or after that call.
		SetHandleMessage((NativeHandleSlot*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		wq();
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEvents(b.LanguageSupport* p)
	{
		// The phase message is set first, as in RunStartupGuarded, and only then is the handler
		// passed on.
		SetHandleMessage((NativeHandleSlot*)p, "The C++ module failed to load during registration for the unload events.\n");
		// OnAppDomainUnload, wrapped here, stays idle until unloadRegistrations is nonzero.
		apz(new System.EventHandler(OnAppDomainUnload));
	}

	/// <summary>
	/// HandleUnloadFailure uses this wrapper, while OnAppDomainUnload calls _app_exit_callback
	/// directly.
	/// </summary>
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks and clears the started flags. The C runtime is shut down (_cexit)
	/// only when this module initialised it, and the native state is then reset so that a later
	/// load starts fresh.
	/// </summary>
	internal unsafe static int RunCleanup(void* cookie)
	{
		// The exit callbacks run before any flag is cleared, so they still see the module as
		// initialised.
		_exit_callback();
		// Cleared unconditionally, so a later NeedsCleanup no longer counts the wn path as
		// pending.
		perProcessInitialized = false;
		// For example, if this module started the C runtime, _cexit runs, the state returns to
		// __uninitialized and the flag clears. A second call then skips this block.
		if (nativeInitializedByModule)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nativeInitializedByModule = false;
		}
		// Cleared whatever the branch above did. The cookie is never read.
		nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// The unload handler is prepared ahead of time and marked reliable, because it runs during
	/// appdomain teardown.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void OnAppDomainUnload(object source, System.EventArgs arguments)
	{
		// It does nothing until unload events have been registered.
		if (unloadRegistrations != 0)
		{
			// The exchange makes the exit work run at most once, even if several unload
			// notifications arrive.
			if (System.Threading.Interlocked.Exchange(ref exitGuard, 1) == 0)
			{
				// Only the last appdomain to unload (the counter reaching zero) runs the final
				// native cleanup.
				bool lastUnload = System.Threading.Interlocked.Decrement(ref appDomainCount) == 0;
				// The count has already been lowered when this callback runs, and it runs for
				// every domain that passes the guard, whether or not it is the last.
				_app_exit_callback();
				if (lastUnload)
				{
					// Only the domain that brought appDomainCount to zero reaches xh, and only
					// after its own app exit callback.
					xh();
				}
			}
		}
	}

	/// <summary>
	/// Undoes a partly completed startup after an exception. Any secondary exception raised during
	/// this rollback is reported together with the original one.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void HandleUnloadFailure(b.LanguageSupport* p, System.Exception innerException)
	{
		// The rollback is wrapped so that a failure inside it is reported together with the
		// original exception instead of replacing it.
		try
		{
			// Undoes the increment from RunStartupGuarded's finally block. The caller calls this
			// method only when started was set.
			bool lastUnload = System.Threading.Interlocked.Decrement(ref appDomainCount) == 0;
			// The app exit callback runs before xh, the same order OnAppDomainUnload uses.
			RunAppExitCallback();
			if (lastUnload)
			{
				xh();
			}
		}
		catch (System.Exception exception)
		{
			// innerException is null when the original thrown object was not a System.Exception.
			apy(innerException, exception);
		}
		catch
		{
			// The general catch takes thrown objects that do not derive from System.Exception, so
			// there is no second exception to pass.
			apy(innerException, null);
		}
	}

	/// <summary>
	/// Runs the module startup under constrained regions. The load counter is incremented in a
	/// finally block, so the increment cannot be lost to an asynchronous abort. The started flag
	/// records whether the rollback must decrement it again.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void RunStartupGuarded(b.LanguageSupport* p)
	{
		// Stays false until the finally block below has raised the count, so the catch blocks know
		// whether there is anything to undo.
		bool started = false;
		// Marks the try that follows as a constrained execution region, so the runtime prepares
		// its catch and finally code before entering it.
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The message is stored first so that any failure report carries the text for this
			// phase.
			SetHandleMessage((NativeHandleSlot*)p, "The C++ module failed to load.\n");
			// The empty inner try exists only for its finally block. Finally code is not
			// interrupted by a thread abort, so the increment and the flag change together or not
			// at all.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The count rises before xe runs. If xe throws, HandleUnloadFailure lowers it
				// again.
				System.Threading.Interlocked.Increment(ref appDomainCount);
				started = true;
			}
			// xe receives p only after the count and the flag are both set.
			xe(p);
		}
		catch (System.Exception exception)
		{
			// If the failure came before the increment, for example from SetHandleMessage, there
			// is nothing to roll back and only the report below runs.
			if (started)
			{
				HandleUnloadFailure(p, exception);
			}
			// The stored phase message is reported after any rollback has run.
			apw(GetHandleMessage((NativeHandleSlot*)p), exception);
		}
		catch
		{
			// The same rollback for thrown objects that are not System.Exception, which are
			// reported with a null exception.
			if (started)
			{
				HandleUnloadFailure(p, null);
			}
			apw(GetHandleMessage((NativeHandleSlot*)p), null);
		}
	}

	internal unsafe static b.LanguageSupport* AllocateHandle(b.LanguageSupport* p)
	{
		// p is reinterpreted as a NativeHandleSlot, so its first 32-bit word receives the handle
		// value.
		AllocGcHandleSlot((NativeHandleSlot*)p);
		// Returns p so a caller can allocate the handle and use the pointer in one expression.
		return p;
	}

	internal unsafe static void FreeHandle(b.LanguageSupport* p)
	{
		// After this the slot's word is 0, so a later SetHandleMessage or GetHandleMessage on p
		// throws in the GCHandle conversion.
		FreeGcHandleSlot((NativeHandleSlot*)p);
	}

	/// <summary>
	/// Stores a new GCHandle with no target in the first 32-bit word of the slot. This assumes a
	/// 32-bit process, because the handle value is truncated to int.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* AllocGcHandleSlot(NativeHandleSlot* p)
	{
		// GCHandle.Alloc(null) creates a Normal handle with no target, and the explicit conversion
		// yields its IntPtr value.
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((int*)p) = (int)handle.ToPointer();
		return p;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so a second free sees a zero handle rather than a
	/// stale one.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeGcHandleSlot(NativeHandleSlot* p)
	{
		// The stored 32-bit word is widened back into an IntPtr to rebuild the handle.
		System.IntPtr value = new System.IntPtr(*((int*)p));
		// Converting a zero IntPtr to a GCHandle throws InvalidOperationException, so freeing an
		// empty slot fails here and frees nothing.
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		// Freeing the handle drops its reference to the target string, which can then be
		// collected.
		handle.Free();
		*((int*)p) = 0;
	}

	/// <summary>
	/// Sets the handle's target to the given message, which GetHandleMessage later reads back. The
	/// slot must already hold a handle from AllocGcHandleSlot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* SetHandleMessage(NativeHandleSlot* p, System.String s)
	{
		System.IntPtr value = new System.IntPtr(*((int*)p));
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		// Assigning Target replaces any earlier message, and the handle stops referencing the old
		// string.
		handle.Target = s;
		return p;
	}

	/// <summary>
	/// Returns the string most recently stored by SetHandleMessage, or null if none was stored
	/// after AllocGcHandleSlot. A zero slot word throws in the conversion.
	/// </summary>
	internal unsafe static System.String GetHandleMessage(NativeHandleSlot* p)
	{
		System.IntPtr value = new System.IntPtr(*((int*)p));
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		// The cast assumes the target is a string, and SetHandleMessage is the only method in this
		// file that sets targets.
		return (System.String)handle.Target;
	}

	/// <summary>
	/// &amp;xv takes the address of the static extern method as an unmanaged function pointer. The
	/// int result of the registration is not used.
	/// </summary>
	internal unsafe static void RegisterAtExitCallback()
	{
		_atexit_m_appdomain(&xv);
	}

	/// <summary>
	/// If xt returns false, xs runs and the method returns xt's second answer. If xt returns true,
	/// xs is skipped, but xt is still called a second time.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnsureAtExitReady()
	{
		if (!xt())
		{
			xs();
		}
		return xt();
	}

	/// <summary>
	/// Creates the per-process at-exit table, which holds 32 entries of 4 bytes each (128 bytes).
	/// The begin pointer is stored encoded, and the end pointer starts equal to it, meaning the
	/// table is empty.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		// Starts at 0, so the failure path returns 0 and leaves the exit fields untouched.
		int result = 0;
		// Returns 0 without allocating if the at-exit machinery could not be made ready.
		if (EnsureAtExitReady())
		{
			// AllocHGlobal does not zero memory. The table reads as empty only because end equals
			// begin.
			System.IntPtr table = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			// The raw address is never stored, only its encoded form.
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(table.ToPointer());
			// end receives the encoded begin value, so both fields hold encoded pointers and
			// compare equal while the table is empty.
			__onexitend_m = __onexitbegin_m;
			// 32 entries at 4 bytes each fill exactly the 128 bytes allocated.
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// This is the per-appdomain version of the table above. It always returns 1, even when nothing
	/// was allocated.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		// Unlike _initatexit_m there is no result variable. A failed EnsureAtExitReady just skips
		// the allocation.
		if (EnsureAtExitReady())
		{
			// Same layout as the per-process table: 128 bytes holding 32 entries.
			System.IntPtr table = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(table.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		// The constant result does not show whether the table was made. Only the exit fields show
		// that.
		return 1;
	}

	/// <summary>
	/// A zero handle word yields null rather than an invalid GCHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static System.ValueType GetHandleValue(NativeHandle* p)
	{
		// Only the first 32-bit word of the NativeHandle is read.
		uint handleBits = (uint)(*((int*)p));
		if (handleBits != 0)
		{
			System.IntPtr value = new System.IntPtr(handleBits);
			// FromIntPtr rebuilds the GCHandle, and the return type ValueType boxes it, so callers
			// unbox it back to GCHandle.
			return System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
		}
		// null is returned instead of calling FromIntPtr, which throws for a zero value.
		return null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		// The module is found through the type b.ThisModule, so it is whichever module that type
		// is compiled into.
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer actually carries a metadata token. It is resolved through this module to a real
	/// function pointer.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// The pointer's bits are cast to int and used as a metadata token. ResolveMethodHandle
		// maps it to a method in this module, and GetFunctionPointer gives that method's entry
		// address.
		System.IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(void*)methodToken).GetFunctionPointer();
		// The address is retyped as a parameterless function pointer returning void*, whatever the
		// resolved method's real signature is.
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Builds the ref-counted BSTR holder: word 0 holds the BSTR, word 4 the narrow copy, which
	/// starts null, and word 8 the refcount, which starts at 1. If construction throws, the raw
	/// memory is deleted.
	/// </summary>
	internal unsafe static _bstr_t* CreateBstr(_bstr_t* p, char* s)
	{
		// The 12 bytes hold three 32-bit words: the BSTR at 0, the narrow copy at 4 and the
		// refcount at 8.
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
		// Only an exception leaves constructed false, and that is what makes the finally block
		// delete the raw memory.
		bool constructed = false;
		_bstr_t.Data_t* result;
		try
		{
			// A null from @new skips construction here and is handled after the try, where it
			// raises E_OUTOFMEMORY.
			if (data != null)
			{
				*(int*)((nint)data + 4) = 0;
				*(int*)((nint)data + 8) = 1;
				// The narrow copy and refcount are set before the BSTR is allocated, so every word
				// except the BSTR is filled in when SysAllocString runs.
				char* bstr = SysAllocString(s);
				*(int*)data = (int)bstr;
				// A null input string is allowed and yields a null BSTR. Only a failed allocation
				// of a non-null string raises E_OUTOFMEMORY.
				if (bstr == null && s != null)
				{
					// If this throws, constructed stays false, the finally block deletes the
					// 12-byte block, and p is never written.
					_com_issue_error(-2147024882);
				}
				result = data;
			}
			else
			{
				result = null;
			}
			// Reached both for a built holder and for a null allocation.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// Runs only when an exception left the try early.
				delete((void*)data);
			}
		}
		*(int*)p = (int)result;
		// A failed holder allocation also raises E_OUTOFMEMORY, but only after the null result has
		// been stored.
		if (result == null)
		{
			// For example, if @new returns null, p's word becomes 0 and then E_OUTOFMEMORY is
			// raised.
			_com_issue_error(-2147024882);
		}
		// On success, p's first word points to a holder with refcount 1.
		return p;
	}

	internal unsafe static void FreeBstr(_bstr_t* p)
	{
		// The holder pointer lives in p's first 32-bit word.
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)*(int*)p;
		if (data != null)
		{
			// Drops one reference, and the holder is freed only if that was the last one. p's word
			// is zeroed either way, so this _bstr_t no longer refers to the holder, and a second
			// FreeBstr does nothing.
			ReleaseBstrData(data);
			*(int*)p = 0;
		}
	}

	/// <summary>
	/// Creates an empty holder on first access, so callers can always write through the returned
	/// BSTR slot.
	/// </summary>
	internal unsafe static char** GetBstrData(_bstr_t* p)
	{
		// Only an empty _bstr_t builds a holder. An existing holder is returned as it is.
		if (*(int*)p == 0)
		{
			_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
			bool constructed = false;
			_bstr_t.Data_t* result;
			try
			{
				// The new holder has no BSTR, no narrow copy and a refcount of 1.
				if (data != null)
				{
					*(int*)((nint)data + 4) = 0;
					*(int*)((nint)data + 8) = 1;
					*(int*)data = 0;
					result = data;
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)data);
				}
			}
			*(int*)p = (int)result;
			// As in CreateBstr, the null holder is stored first and then E_OUTOFMEMORY is raised.
			if (result == null)
			{
				_com_issue_error(-2147024882);
			}
		}
		// The holder's address is returned as a char**, which is the address of its first word,
		// the BSTR slot.
		return (char**)*(int*)p;
	}

	/// <summary>
	/// Drops one reference. At zero it frees the BSTR, the narrow copy and the holder itself. The
	/// count is decremented before the null check, so p must not be null.
	/// </summary>
	internal unsafe static uint ReleaseBstrData(_bstr_t.Data_t* p)
	{
		// InterlockedDecrement returns the new count, read here as unsigned. A count of 2 becomes
		// 1 and frees nothing, while a count of 1 becomes 0 and frees everything.
		uint remaining = (uint)InterlockedDecrement((int*)((nint)p + 8));
		if (remaining == 0u && p != null)
		{
			// The BSTR is freed first, then the narrow copy, then the holder, so the holder's
			// words are all read before it is deleted.
			char* bstr = (char*)*(int*)p;
			if (bstr != null)
			{
				SysFreeString(bstr);
			}
			void* narrow = (void*)*(int*)((nint)p + 4);
			if (narrow != null)
			{
				are(narrow);
			}
			delete((void*)p);
		}
		// The remaining count is returned whether or not anything was freed.
		return remaining;
	}

	/// <summary>
	/// Only VT_I4 (3), VT_ERROR (10) and VT_BOOL (11) are accepted. Any other type raises
	/// E_INVALIDARG and leaves the variant unchanged.
	/// </summary>
	internal unsafe static _variant_t* SetVariantFromInt(_variant_t* p, int lSrc, ushort vtSrc)
	{
		// For example, vtSrc 8 fails this test and raises E_INVALIDARG.
		if (vtSrc != 3 && vtSrc != 10 && vtSrc != 11)
		{
			_com_issue_error(-2147024809);
			// If _com_issue_error returns, the method leaves here without writing anything.
			return p;
		}
		// vt is the 16-bit word at offset 0, and the value starts at offset 8.
		if (vtSrc == 10)
		{
			*(short*)p = 10;
			*(int*)((nint)p + 8) = lSrc;
		}
		else if (vtSrc == 11)
		{
			*(short*)p = 11;
			*(short*)((nint)p + 8) = (short)((lSrc == 0) ? 0 : -1);
		}
		else
		{
			*(short*)p = 3;
			*(int*)((nint)p + 8) = lSrc;
		}
		// VT_BOOL with lSrc 5 stores the 16-bit value -1, and with lSrc 0 stores 0. VT_I4 and
		// VT_ERROR store the full 32-bit lSrc.
		return p;
	}

	/// <summary>
	/// The type is set to VT_BSTR before allocation, so a failed allocation leaves a VT_BSTR
	/// variant with a null value.
	/// </summary>
	internal unsafe static _variant_t* SetVariantFromString(_variant_t* p, char* pSrc)
	{
		*(short*)p = 8;
		// A null pSrc gives a null BSTR, which is allowed and raises nothing.
		char* bstrVal = SysAllocString(pSrc);
		*(int*)((nint)p + 8) = (int)bstrVal;
		if (bstrVal == null && pSrc != null)
		{
			// E_OUTOFMEMORY is raised only when a non-null source failed to allocate, after the
			// null value has already been stored.
			_com_issue_error(-2147024882);
		}
		return p;
	}

	internal unsafe static void ClearVariant(_variant_t* p)
	{
		// VariantClear releases whatever the variant owns, for example a BSTR stored by
		// SetVariantFromString.
		VariantClear((tagVARIANT*)p);
	}

	internal unsafe static int GetComErrorHResult(_com_error* p)
	{
		// The HRESULT is the 32-bit word at offset 4, the same word GetComErrorWCode reads.
		return *(int*)((nint)p + 4);
	}

	/// <summary>
	/// Maps a COM error HRESULT to its 16-bit wCode. Values from 0x80040200 upward are offset back
	/// to zero, so 0x80040200 gives 0 and 0x80040201 gives 1. Anything outside the 65023-wide
	/// window yields 0.
	/// </summary>
	internal unsafe static ushort GetComErrorWCode(_com_error* p)
	{
		// The addition below is unchecked, so a very large positive HRESULT wraps to a negative
		// sum and also falls outside the window.
		int hresult = *(int*)((nint)p + 4);
		int code;
		// The unsigned compare rejects HRESULTs below the window as well, because they wrap to
		// large values after the addition.
		if ((uint)(hresult + 2147220992) <= 65023u)
		{
			// 0x8004FDFF gives 65023, the last code in the window. 0x8004FE00 gives 65024 after
			// the addition and goes to the zero branch.
			code = (ushort)(hresult + 2147220992);
		}
		else
		{
			// For example, 0x80040000 becomes -512 after the addition, which is a huge value as
			// uint, so the result is 0.
			code = 0;
		}
		return (ushort)code;
	}

	internal unsafe static sbl.SblDllHrscState* InitHrscState(sbl.SblDllHrscState* p, HINSTANCE__* hInstance)
	{
		*(int*)p = (int)ara();
		// The value from ara is saved in the state's first word before aqz receives hInstance, and
		// ReleaseHrscState later passes that saved value back to aqz.
		aqz(hInstance);
		return p;
	}

	internal unsafe static void ReleaseHrscState(sbl.SblDllHrscState* p)
	{
		// Hands back the handle saved by InitHrscState, so each release must pair with an init on
		// the same state.
		aqz((HINSTANCE__*)*(int*)p);
	}

	/// <summary>
	/// This is active only when the interface pointer is set and the flag at offset 8 is nonzero.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsDteWrapperActive(vsslnrd.Cu2DTEWrapper* p)
	{
		// The flag byte at offset 8 is read only when the pointer word is nonzero. A set pointer
		// with a zero flag gives false.
		return *(int*)p != 0 && *(byte*)((nint)p + 8) != 0;
	}

	/// <summary>
	/// Returns 0 when no module holds the resource ID.
	/// </summary>
	internal unsafe static int LoadStringResource(ATL.CStringT* p, uint nID)
	{
		// The second argument is always 0.
		HINSTANCE__* hInstance = afq(nID, 0);
		if (hInstance != null)
		{
			// abd's result is returned unchanged.
			return abd(p, hInstance, nID);
		}
		return 0;
	}

	internal unsafe static char* GetStringBuffer(ATL.CSimpleStringT* p)
	{
		// The first word of the string object is its character buffer pointer. PrepareWrite finds
		// the header 16 bytes before that address.
		return (char*)*(int*)p;
	}

	/// <summary>
	/// A nonzero second argument is treated as a non-null literal compared with a smart pointer,
	/// and it raises E_POINTER. The same rule applies to every IsNull and IsNotNull overload below.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(av* p, int @null)
	{
		// The literal check comes before the pointer is read. If _com_issue_error returns, the
		// comparison still runs.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		// Only the first 32-bit word, the interface pointer, is compared with zero.
		return *(int*)p == 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(av* p, int @null)
	{
		// Same order as IsNull: the literal check first, then the pointer word against zero.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	/// <summary>
	/// Raises E_POINTER instead of returning a null interface. The same rule applies to every
	/// GetInterface overload below.
	/// </summary>
	internal unsafe static Project* GetInterface(ProjectPtr* p)
	{
		// An empty holder, with word 0, raises E_POINTER. A set holder returns its word cast to
		// the interface type.
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (Project*)*(int*)p;
	}

	/// <summary>
	/// ProjectPtr has only this IsNull, alongside GetInterface above.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(ProjectPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	/// <summary>
	/// Each GetInterface overload casts the same first word to a different interface type. Only the
	/// holder's pointer type picks the overload.
	/// </summary>
	internal unsafe static DTE2* GetInterface(DTE2Ptr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (DTE2*)*(int*)p;
	}

	internal unsafe static _Solution* GetInterface(_SolutionPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (_Solution*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(_SolutionPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static SolutionBuild* GetInterface(SolutionBuildPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SolutionBuild*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(SolutionBuildPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static SolutionConfigurations* GetInterface(SolutionConfigurationsPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SolutionConfigurations*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(SolutionConfigurationsPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static SolutionConfiguration* GetInterface(SolutionConfigurationPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SolutionConfiguration*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(SolutionConfigurationPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	internal unsafe static SolutionContexts* GetInterface(SolutionContextsPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SolutionContexts*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(SolutionContextsPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	internal unsafe static SolutionContext* GetInterface(SolutionContextPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SolutionContext*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(SolutionContextPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	internal unsafe static Projects* GetInterface(ProjectsPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (Projects*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(ProjectsPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static BuildDependencies* GetInterface(BuildDependenciesPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (BuildDependencies*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(BuildDependenciesPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static BuildDependency* GetInterface(BuildDependencyPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (BuildDependency*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(BuildDependencyPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	internal unsafe static IVCCollection* GetInterface(IVCCollectionPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (IVCCollection*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(IVCCollectionPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static VCConfiguration* GetInterface(VCConfigurationPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (VCConfiguration*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(VCConfigurationPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	/// <summary>
	/// VCConfigurationPtr has both IsNull and IsNotNull, which give opposite answers for the same
	/// word.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(VCConfigurationPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	internal unsafe static VCProject* GetInterface(VCProjectPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (VCProject*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(VCProjectPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p != 0;
	}

	/// <summary>
	/// Only a literal null (0) is accepted. Any other value raises E_POINTER after the pointer has
	/// been cleared.
	/// </summary>
	internal unsafe static VCProjectEnginePtr* InitEmpty(VCProjectEnginePtr* p, int @null)
	{
		*(int*)p = 0;
		// The pointer was cleared on the line above. InitEmpty(p, 0) leaves an empty holder, and
		// InitEmpty(p, 1) also leaves it empty but then raises E_POINTER.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return p;
	}

	/// <summary>
	/// Hands ownership of the raw pointer to the caller and leaves the holder empty, without
	/// releasing anything.
	/// </summary>
	internal unsafe static VCProjectEngine* Detach(VCProjectEnginePtr* p)
	{
		// The word is read before it is cleared, so the pointer returned is the one the holder
		// had.
		int engine = *(int*)p;
		*(int*)p = 0;
		// Whatever reference the holder had now belongs to the caller, and nothing here releases
		// it.
		return (VCProjectEngine*)engine;
	}

	internal unsafe static VCProjectEngine* GetInterface(VCProjectEnginePtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (VCProjectEngine*)*(int*)p;
	}

	internal unsafe static VCPlatform* GetInterface(VCPlatformPtr* p)
	{
		if (*(int*)p == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (VCPlatform*)*(int*)p;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNull(VCPlatformPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	/// <summary>
	/// For std.bl nodes, the left child is the word at offset 0, the parent at 4 and the right
	/// child at 8. EraseSubtree reads the same offsets directly.
	/// </summary>
	internal unsafe static std.bl._Node** LeftOf(std.bl._Node* _Pnode)
	{
		return (std.bl._Node**)_Pnode;
	}

	internal unsafe static std.bl._Node** RightOf(std.bl._Node* _Pnode)
	{
		return (std.bl._Node**)((nint)_Pnode + 8);
	}

	/// <summary>
	/// Frees a tree branch node by node. It recurses into the right child and loops down the left.
	/// The byte at offset 45 marks the sentinel (nil) node, where the walk stops. Each node's
	/// string at offset 12 is destroyed before the node is freed.
	/// </summary>
	internal unsafe static void EraseSubtree(std.bb* p, std.bl._Node* _Rootnode)
	{
		// node walks down the left chain while _Rootnode trails one step behind as the node to
		// free.
		std.bl._Node* node = _Rootnode;
		// If the starting node is the sentinel, nothing is freed.
		if (*(sbyte*)((nint)_Rootnode + 45) == 0)
		{
			do
			{
				// The right subtree is freed by recursion before the current node.
				EraseSubtree(p, (std.bl._Node*)*(int*)((nint)node + 8));
				// The left child is read before the node is deleted, because the node's memory is
				// gone afterwards.
				node = (std.bl._Node*)*(int*)node;
				// The payload string is destroyed while the node memory is still valid.
				ard((sbl.SString*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				// The loop carries on with the left child, so the recursion goes deeper only
				// through right children.
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 45) == 0);
		}
	}

	internal unsafe static std.bl._Node** RootOf(std.bb* p)
	{
		// Reads the head node pointer at offset 4 of the tree object, then returns the address of
		// the head's word at offset 4. That is the head's parent slot as ParentOf defines it,
		// which holds the root.
		return (std.bl._Node**)(*(int*)((nint)p + 4) + 4);
	}

	internal unsafe static sbyte* ColorOf(std.bl._Node* _Pnode)
	{
		// The color byte is at offset 44, just before the sentinel byte at 45.
		return (sbyte*)((nint)_Pnode + 44);
	}

	internal unsafe static std.bl._Node** ParentOf(std.bl._Node* _Pnode)
	{
		return (std.bl._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.bn* p, std.bl._Node* _Ptr, uint __unnamed001)
	{
		// The count argument is ignored, and the node is freed with delete.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Makes the string buffer writable for at least nLength chars, and never for fewer than the
	/// current length. A shared buffer (refcount above 1) is always split off first, before any
	/// growth is considered.
	/// </summary>
	internal unsafe static void PrepareWrite(ATL.CSimpleStringT* p, int nLength)
	{
		// The header sits 16 bytes before the buffer, with the data length at +4, the allocated
		// length at +8 and the refcount at +12.
		ATL.CStringData* data = (ATL.CStringData*)(*(int*)p - 16);
		int dataLength = *(int*)((nint)data + 4);
		// For example, with a current length of 30 and nLength 10, nLength becomes 30, so the
		// buffer is never sized below its content.
		if (dataLength > nLength)
		{
			nLength = dataLength;
		}
		// A refcount above 1 means the data is shared, and aek is used whatever the capacity.
		if (*(int*)((nint)data + 12) > 1)
		{
			aek(p, nLength);
		}
		else
		{
			int allocLength = *(int*)((nint)data + 8);
			// An unshared buffer that is already big enough is left alone.
			if (allocLength < nLength)
			{
				// The growth policy doubles capacity up to 1024 chars, then adds 1024 at a time,
				// and is never below nLength. For example, 600 becomes 1200, and 2000 becomes
				// 3024.
				int lNewLength = allocLength;
				// At exactly 1024 this test is false, so 1024 doubles to 2048.
				if (lNewLength > 1024)
				{
					lNewLength += 1024;
				}
				else
				{
					lNewLength *= 2;
				}
				// For example, allocLength 10 and nLength 50 double to 20, which is still too
				// small, so 50 is used.
				if (lNewLength < nLength)
				{
					lNewLength = nLength;
				}
				ael(p, lNewLength);
			}
		}
	}

	internal static void ThrowOutOfMemory()
	{
		// Passes the E_OUTOFMEMORY value to aft.
		aft(-2147024882);
	}

	/// <summary>
	/// The holder is cleared before the query. E_NOINTERFACE leaves it null without raising, and
	/// every other failure raises.
	/// </summary>
	internal unsafe static ProjectPtr* AttachDispatch(ProjectPtr* s, IDispatch* p)
	{
		*(int*)s = 0;
		// Because the holder was cleared on the line above, a failed query leaves it empty rather
		// than holding a stale pointer.
		int hresult = aex(s, p);
		// E_NOINTERFACE returns s with a null pointer, and any other negative HRESULT raises. Zero
		// or positive results return s as aex filled it.
		if (hresult < 0 && hresult != -2147467262)
		{
			_com_issue_error(hresult);
		}
		return s;
	}

	/// <summary>
	/// The body is empty, so calling this releases nothing. ConstructLink's failure path calls it.
	/// </summary>
	internal unsafe static void delete(void* p, void* s)
	{
	}

	internal unsafe static sbyte* GetErrorMessage(std.logic_error* p)
	{
		// The message string sits at offset 12 of the logic_error object.
		return aqi((std.basic_string*)((nint)p + 12));
	}

	/// <summary>
	/// Copies wide characters with memcpy_s. A source length of -1 means the source is
	/// null-terminated and the terminator is copied too. Both lengths count chars and are doubled
	/// to get byte counts.
	/// </summary>
	internal unsafe static void CopyChars(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
	{
		// -1 is the only length that starts the scan for a terminator.
		if (nSrcLength == -1)
		{
			char* end = pszSrc;
			// The scan stops at the first zero char, so the source must be terminated.
			while (*end != '\0')
			{
				end++;
			}
			// The +1 includes the terminator. For example, "abc" gives 4 chars, which is 8 bytes.
			nSrcLength = (int)(end - pszSrc) + 1;
		}
		// The errno results are mapped to HRESULTs. 0 and 80 count as success, 12 as out of
		// memory, 22 and 34 as invalid argument, and anything else as a generic failure.
		switch (memcpy_s((void*)pszDest, (uint)(nDestLength << 1), (void*)pszSrc, (uint)(nSrcLength << 1)))
		{
		// Both sizes are char counts shifted left by one, so a 10-char destination is 20 bytes.
		// Results 0 and 80 leave the switch with no further call.
		case 0:
		case 80:
			break;
		case 12:
			// Error code 12 is passed on to aft as E_OUTOFMEMORY.
			aft(-2147024882);
			break;
		case 22:
		case 34:
			// Error codes 22 and 34 are passed on to aft as E_INVALIDARG.
			aft(-2147024809);
			break;
		default:
			// Every other code becomes the generic failure value.
			aft(-2147467259);
			break;
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool HasReporterFlag(vsslnrd.Cu2DTEReporter* p)
	{
		// The flag read here is the byte at offset 28.
		return *(byte*)((nint)p + 28) != 0;
	}

	/// <summary>
	/// Writes 1 to the byte at offset 17.
	/// </summary>
	internal unsafe static void SetReporterFlag(vsslnrd.Cu2DTEReporter* p)
	{
		*(sbyte*)((nint)p + 17) = 1;
	}

	/// <summary>
	/// The level is the int at offset 20, and it is raised with no upper limit.
	/// </summary>
	internal unsafe static void IncrementReportLevel(vsslnrd.Cu2DTEReporter* p)
	{
		*(int*)((nint)p + 20) = *(int*)((nint)p + 20) + 1;
	}

	/// <summary>
	/// The level never drops below zero.
	/// </summary>
	internal unsafe static void DecrementReportLevel(vsslnrd.Cu2DTEReporter* p)
	{
		// A level of 0 stays 0, and a level of 3 becomes 2.
		int level = *(int*)((nint)p + 20);
		if (level > 0)
		{
			*(int*)((nint)p + 20) = level - 1;
		}
	}

	/// <summary>
	/// The dependency vector starts at word 73 of the project info. The name, path, configuration
	/// and platform strings are at words 1, 9, 17 and 25.
	/// </summary>
	internal unsafe static std.DependencyList* GetDependencies(vsslnrd.CProjectInfo* p)
	{
		// 73 words is 292 bytes, and the 16-byte vector there ends at byte 308, the size
		// CreateProjectInfo allocates.
		return (std.DependencyList*)((int*)p + 73u);
	}

	internal unsafe static void SetProjectName(vsslnrd.CProjectInfo* p, char* pszProjectName)
	{
		// Each setter passes its string to aqs along with the SString at its word offset. The four
		// strings are 8 words apart.
		aqs((sbl.SString*)((int*)p + 1u), pszProjectName);
	}

	internal unsafe static void SetProjectPath(vsslnrd.CProjectInfo* p, char* pszProjectPath)
	{
		aqs((sbl.SString*)((int*)p + 9u), pszProjectPath);
	}

	internal unsafe static void SetConfiguration(vsslnrd.CProjectInfo* p, char* pszConfiguration)
	{
		aqs((sbl.SString*)((int*)p + 17u), pszConfiguration);
	}

	internal unsafe static void SetPlatform(vsslnrd.CProjectInfo* p, char* pszPlatform)
	{
		aqs((sbl.SString*)((int*)p + 25u), pszPlatform);
	}

	/// <summary>
	/// Swaps the three vector pointers (first, last, end) with those of the given list, so the
	/// storage changes hands without copying.
	/// </summary>
	internal unsafe static void SwapDependencies(vsslnrd.CProjectInfo* p, std.DependencyList* dependencies)
	{
		// Word 0 of each list is not swapped. Only words 1, 2 and 3 change hands.
		int* other = (int*)dependencies + 1u;
		int* own = (int*)p + 73u + 1u;
		// Each word goes through a saved temporary. For example, if this list's first is A and the
		// other's is B, they become B and A.
		int saved = *own;
		*own = *other;
		*other = saved;
		own = (int*)p + 73u + 2u;
		other = (int*)dependencies + 2u;
		saved = *own;
		*own = *other;
		*other = saved;
		own = (int*)p + 73u + 3u;
		other = (int*)dependencies + 3u;
		saved = *own;
		*own = *other;
		*other = saved;
	}

	/// <summary>
	/// Allocates 308 bytes and constructs the project info in place. If the constructor throws, the
	/// memory is freed. It returns null if the allocation returned null.
	/// </summary>
	internal unsafe static vsslnrd.IProjectInfo* CreateProjectInfo(char* pszProjectName, char* pszProjectPath)
	{
		// The 308 bytes cover the strings and the dependency vector that GetDependencies finds at
		// word 73.
		vsslnrd.CProjectInfo* memory = (vsslnrd.CProjectInfo*)@new(308u);
		bool constructed = false;
		vsslnrd.CProjectInfo* info;
		try
		{
			// A null block becomes a null result rather than raising an error.
			if (memory != null)
			{
				// ago's return value, not the raw block, becomes the result.
				info = ago(memory, pszProjectName, pszProjectPath);
			}
			else
			{
				info = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// Runs only when ago threw, so the raw block is freed on that path.
				delete((void*)memory);
			}
		}
		// The concrete object is returned as an IProjectInfo pointer by a plain cast, with no
		// pointer adjustment.
		return (vsslnrd.IProjectInfo*)info;
	}

	internal unsafe static void TidyProjectList(std.ProjectList* p)
	{
		// The list holds raw pointers, so only the storage is deleted, and the objects it points
		// to are not destroyed here.
		void* first = (void*)*(int*)((nint)p + 4);
		if (first != null)
		{
			delete(first);
		}
		*(int*)((nint)p + 4) = 0;
		*(int*)((nint)p + 8) = 0;
		*(int*)((nint)p + 12) = 0;
	}

	/// <summary>
	/// Destroys the elements before freeing the storage, then resets all three pointers so the list
	/// reads as empty.
	/// </summary>
	internal unsafe static void TidyDependencyList(std.DependencyList* p)
	{
		// Elements from first to last are destroyed through ajf first, and only then is the
		// storage deleted.
		std.DependencyRecord* first = (std.DependencyRecord*)*(int*)((nint)p + 4);
		if (first != null)
		{
			ajf(p, first, (std.DependencyRecord*)*(int*)((nint)p + 8));
			delete((void*)*(int*)((nint)p + 4));
		}
		*(int*)((nint)p + 4) = 0;
		*(int*)((nint)p + 8) = 0;
		*(int*)((nint)p + 12) = 0;
	}

	/// <summary>
	/// A first pointer past the last one is an invalid state and is reported before the iterator is
	/// built.
	/// </summary>
	internal unsafe static std.DependencyIterator* BeginDependencies(std.DependencyList* p, std.DependencyIterator* s)
	{
		// The iterator's first word is cleared before the check and set to the container after it.
		std.DependencyRecord* first = (std.DependencyRecord*)*(int*)((nint)p + 4);
		*(int*)s = 0;
		// The raw addresses are compared as unsigned. first equal to last is valid and means the
		// list is empty.
		if ((uint)first > (uint)(*(int*)((nint)p + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)s = (int)p;
		*(int*)((nint)s + 4) = (int)first;
		// Iterator layout: word 0 is the container and word 4 is the element pointer.
		return s;
	}

	internal unsafe static std.DependencyIterator* EndDependencies(std.DependencyList* p, std.DependencyIterator* s)
	{
		// The end iterator points at last, one past the final record.
		std.DependencyRecord* last = (std.DependencyRecord*)*(int*)((nint)p + 8);
		*(int*)s = 0;
		if ((uint)(*(int*)((nint)p + 4)) > (uint)last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)s = (int)p;
		*(int*)((nint)s + 4) = (int)last;
		return s;
	}

	/// <summary>
	/// Comparing iterators that have no container, or that belong to different containers, is
	/// reported as an invalid parameter.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool NotEqual(std.DependencyIterator* p, std.DependencyIterator* _Right)
	{
		// A default iterator with container 0, or one from another list, is reported before the
		// compare. Two iterators on the same record of the same list give false.
		uint container = (uint)(*(int*)p);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// After the container check, only the element pointers are compared.
		return *(int*)((nint)p + 4) != *(int*)((nint)_Right + 4);
	}

	internal unsafe static void DestroyBufferOwner(std.dr* p)
	{
		aja(p);
	}

	internal unsafe static uint ProjectListSize(std.ProjectList* p)
	{
		// A list with no storage gives 0 without reading its last pointer.
		uint first = (uint)(*(int*)((nint)p + 4));
		int count;
		if (first == 0u)
		{
			count = 0;
		}
		else
		{
			// Project slots are 4-byte pointers, so the count is the byte span shifted right by 2.
			count = *(int*)((nint)p + 8) - (int)first >> 2;
		}
		// For example, first 0x1000 and last 0x100C span 12 bytes, which is 3 slots.
		return (uint)count;
	}

	internal unsafe static vsslnrd.IProjectInfo** FillProjectSlots(std.ProjectList* p, vsslnrd.IProjectInfo** _Ptr, uint _Count, vsslnrd.IProjectInfo** _Val)
	{
		uint remaining = _Count;
		vsslnrd.IProjectInfo** dest = _Ptr;
		// With a zero count nothing is written and _Ptr is returned.
		if (0u < _Count)
		{
			// _Val is dereferenced on every pass, so every slot receives the same pointer value.
			do
			{
				*(int*)dest = *(int*)_Val;
				remaining = remaining - 1u;
				dest = (vsslnrd.IProjectInfo**)((nint)dest + 4);
			}
			while (remaining > 0u);
		}
		// The result is _Ptr plus 4 bytes per slot, so for 3 slots it is _Ptr + 12.
		return (vsslnrd.IProjectInfo**)((int)(_Count * 4u) + (nint)_Ptr);
	}

	internal unsafe static uint DependencyListSize(std.DependencyList* p)
	{
		uint first = (uint)(*(int*)((nint)p + 4));
		int count;
		if (first == 0u)
		{
			count = 0;
		}
		else
		{
			// Dependency records are 56 bytes: two 28-byte strings.
			count = (*(int*)((nint)p + 8) - (int)first) / 56;
		}
		// For example, a 112-byte span is 2 records.
		return (uint)count;
	}

	/// <summary>
	/// Returns false for zero capacity without allocating. The pointers are cleared first, so the
	/// list is valid and empty even when the size check throws.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool ReserveDependencies(std.DependencyList* p, uint _Capacity)
	{
		*(int*)((nint)p + 4) = 0;
		*(int*)((nint)p + 8) = 0;
		*(int*)((nint)p + 12) = 0;
		// The pointers were zeroed before this test, so a zero capacity leaves an empty list and
		// returns false.
		if (_Capacity == 0u)
		{
			return false;
		}
		// Capacities above 76695844 are rejected, because about that many 56-byte records would
		// exceed the 32-bit address range.
		if (76695844u < _Capacity)
		{
			// 76695844 × 56 = 4294967264, which fits in 32 bits. One more record gives 4294967320,
			// which does not.
			ajh();
		}
		// The list itself, viewed as a Record pointer, is passed along with the capacity.
		std.DependencyRecord* storage = ajj((Record*)p, _Capacity);
		*(int*)((nint)p + 4) = (int)storage;
		*(int*)((nint)p + 8) = (int)storage;
		*(int*)((nint)p + 12) = (int)((int)_Capacity * 56 + (nint)storage);
		// first and last both start at the storage, and end is the storage plus capacity × 56. For
		// capacity 2 that is storage + 112.
		return true;
	}

	internal unsafe static void ClearDependencyList(std.DependencyList* p)
	{
		// Same steps as TidyDependencyList: destroy the range, delete the storage, then zero the
		// three pointers.
		std.DependencyRecord* first = (std.DependencyRecord*)*(int*)((nint)p + 4);
		if (first != null)
		{
			ajf(p, first, (std.DependencyRecord*)*(int*)((nint)p + 8));
			delete((void*)*(int*)((nint)p + 4));
		}
		*(int*)((nint)p + 4) = 0;
		*(int*)((nint)p + 8) = 0;
		*(int*)((nint)p + 12) = 0;
	}

	internal unsafe static std.du._Node** LeftOf(std.du._Node* _Pnode)
	{
		return (std.du._Node**)_Pnode;
	}

	internal unsafe static std.du._Node** RightOf(std.du._Node* _Pnode)
	{
		return (std.du._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.du._Node** RootOf(std.dh* p)
	{
		// Same head-then-parent-slot lookup as the std.bb overload, for the std.dh tree.
		return (std.du._Node**)(*(int*)((nint)p + 4) + 4);
	}

	/// <summary>
	/// Frees only when the buffer has moved off the inline storage that follows the pointer.
	/// </summary>
	internal unsafe static void ReleaseTempBuffer(ATL.CTempBuffer* p)
	{
		// The pointer word is compared with the address just past it. Equal means the buffer still
		// uses the inline storage, which is not freed.
		if (*(int*)p != (nint)p + 4)
		{
			FreeTempBuffer(p);
		}
	}

	internal unsafe static void Deallocate(Slot* p, vsslnrd.IProjectInfo** _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void Deallocate(Record* p, std.DependencyRecord* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static sbyte* ColorOf(std.du._Node* _Pnode)
	{
		// For std.du nodes the color is at offset 16 and the sentinel flag at 17.
		return (sbyte*)((nint)_Pnode + 16);
	}

	internal unsafe static std.du._Node** ParentOf(std.du._Node* _Pnode)
	{
		return (std.du._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.dw* p, std.du._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void FreeTempBuffer(ATL.CTempBuffer* p)
	{
		// Pairs with AllocateTempBuffer, which gets its memory from malloc.
		free((void*)(*(int*)p));
	}

	/// <summary>
	/// A failed malloc raises E_OUTOFMEMORY instead of storing null.
	/// </summary>
	internal unsafe static void AllocateTempBuffer(ATL.CTempBuffer* p, uint nBytes)
	{
		// nBytes is passed as given. The buffer is typed as char but sized in bytes.
		char* buffer = (char*)malloc(nBytes);
		if (buffer == null)
		{
			// aft receives E_OUTOFMEMORY before anything is stored in the buffer word.
			aft(-2147024882);
		}
		*(int*)p = (int)buffer;
	}

	/// <summary>
	/// This works like the walk above for the other node layout, where the sentinel flag is at
	/// offset 17 and there is no payload to destroy.
	/// </summary>
	internal unsafe static void EraseSubtree(std.dh* p, std.du._Node* _Rootnode)
	{
		std.du._Node* node = _Rootnode;
		// A sentinel start node frees nothing.
		if (*(sbyte*)((nint)_Rootnode + 17) == 0)
		{
			do
			{
				// The right subtree goes first, and then the left child is read before the node is
				// deleted.
				EraseSubtree(p, (std.du._Node*)*(int*)((nint)node + 8));
				node = (std.du._Node*)*(int*)node;
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 17) == 0);
		}
	}

	/// <summary>
	/// Uses memmove, so overlapping source and destination are allowed. It returns the end of the
	/// copied range.
	/// </summary>
	internal unsafe static vsslnrd.IProjectInfo** MoveProjectSlots(std.ProjectList* p, vsslnrd.IProjectInfo** _First, vsslnrd.IProjectInfo** _Last, vsslnrd.IProjectInfo** _Ptr)
	{
		// For example, _First to _Last spanning 12 bytes gives count 3 and byteCount 12, and the
		// result is _Ptr + 12.
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		int byteCount = (int)count * 4;
		nint end = byteCount + (nint)_Ptr;
		if (count > 0u)
		{
			// The same byte count is passed as the destination size and the copy size.
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return (vsslnrd.IProjectInfo**)end;
	}

	/// <summary>
	/// Copies into the range that ends at _Dest and returns its start.
	/// </summary>
	internal unsafe static vsslnrd.IProjectInfo** CopyProjectSlotsBackward(vsslnrd.IProjectInfo** _First, vsslnrd.IProjectInfo** _Last, vsslnrd.IProjectInfo** _Dest)
	{
		// For example, 2 slots are 8 bytes, so the copy lands at _Dest - 8, which is also the
		// return value.
		int count = (int)((nint)_Last - (nint)_First >> 2);
		int byteCount = count * 4;
		vsslnrd.IProjectInfo** start = (vsslnrd.IProjectInfo**)((nint)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return start;
	}

	internal unsafe static void FillDependencies(std.DependencyRecord* _First, std.DependencyRecord* _Last, std.DependencyRecord* _Val)
	{
		std.DependencyRecord* current = _First;
		// An empty range writes nothing.
		if (_First != _Last)
		{
			// The second half of _Val, at offset 28, is computed once outside the loop.
			OwnedBuffer* secondValue = (OwnedBuffer*)((nint)_Val + 28);
			do
			{
				// Each record's two 28-byte halves are assigned separately from the matching
				// halves of _Val.
				arf((OwnedBuffer*)current, (OwnedBuffer*)_Val);
				arf((OwnedBuffer*)((nint)current + 28), secondValue);
				current = (std.DependencyRecord*)((nint)current + 56);
			}
			while (current != _Last);
		}
	}

	/// <summary>
	/// Copies from the back, so the destination can overlap past the source. Each record copies
	/// both of its 28-byte strings.
	/// </summary>
	internal unsafe static std.DependencyRecord* CopyDependenciesBackward(std.DependencyRecord* _First, std.DependencyRecord* _Last, std.DependencyRecord* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		// For example, _First 0, _Last 112 and _Dest 168 give a result of 56. The record at 56
		// moves to 112 first, then the record at 0 moves to 56, so each source record is read
		// before it is overwritten.
		std.DependencyRecord* result = (std.DependencyRecord*)((nint)_Dest - ((nint)_Last - (nint)_First) / 56 * 56);
		std.DependencyRecord* source = _Last;
		if (_First != _Last)
		{
			// distance is the fixed offset from every source record to its target.
			int distance = (int)((nint)_Dest - (nint)_Last);
			do
			{
				source = (std.DependencyRecord*)((nint)source - 56);
				// The first half is copied here, and the second half at offset 28 follows.
				arf((OwnedBuffer*)(distance + (nint)source), (OwnedBuffer*)source);
				OwnedBuffer* second = (OwnedBuffer*)((nint)source + 28);
				arf((OwnedBuffer*)(distance + (nint)second), second);
			}
			while (source != _First);
		}
		// The three trailing tag parameters are not used in the body.
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool NotEqual(std.ec.ed* p, std.ec.ed* _Right)
	{
		// Same container check as the dependency iterator version.
		uint container = (uint)(*(int*)p);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)p + 4) != *(int*)((nint)_Right + 4);
	}

	internal unsafe static void FreeLocalMemory(ATL.eg* p)
	{
		// The word is zeroed after LocalFree, so a second call passes a null pointer.
		LocalFree((void*)*(int*)p);
		*(int*)p = 0;
	}

	/// <summary>
	/// Returns the link at the 1-based cursor and advances the cursor. After the last link, the
	/// cursor resets to 0.
	/// </summary>
	internal unsafe static u2dll.CeUntypedLink* NextLink(u2dll.az* s, int* p)
	{
		// The cursor is 1-based, so the element index is one less than it.
		int current = *p;
		int index = current - 1;
		std.LinkList* links = (std.LinkList*)*(int*)s;
		uint count;
		if (links != null)
		{
			uint first = (uint)(*(int*)((nint)links + 4));
			// Links are 4-byte slots, so the count is the byte span divided by 4.
			count = (first == 0u) ? 0u : (uint)(*(int*)((nint)links + 8) - (int)first >> 2);
		}
		else
		{
			count = 0u;
		}
		*p = (current == (int)count) ? 0 : (current + 1);
		// The cursor has already moved on the line above: a value equal to count resets to 0, and
		// anything else goes up by one. With 3 links, cursor 3 returns index 2 and resets to 0.
		links = (std.LinkList*)*(int*)s;
		uint begin = (uint)(*(int*)((nint)links + 4));
		// An out-of-range index, or no storage, is reported before the element is accessed.
		if (begin == 0u || (uint)index >= (uint)(*(int*)((nint)links + 8) - (int)begin >> 2))
		{
			// With cursor 0 the index is -1, which as unsigned is far above any count, so it is
			// reported here.
			_invalid_parameter_noinfo();
		}
		// The result is the address of the slot, first plus index × 4, not the value stored in it.
		return (u2dll.CeUntypedLink*)(index * 4 + *(int*)((nint)links + 4));
	}

	internal unsafe static uint LinkCount(std.LinkList* p)
	{
		uint first = (uint)(*(int*)((nint)p + 4));
		int count;
		if (first == 0u)
		{
			count = 0;
		}
		else
		{
			count = *(int*)((nint)p + 8) - (int)first >> 2;
		}
		return (uint)count;
	}

	internal unsafe static void DestroyLinks(std.LinkList* p, u2dll.CeUntypedLink* _First, u2dll.CeUntypedLink* _Last)
	{
		u2dll.CeUntypedLink* current = _First;
		if (_First != _Last)
		{
			do
			{
				// Each link is destroyed in place through ava, stepping 4 bytes each time.
				ava(current);
				current = (u2dll.CeUntypedLink*)((nint)current + 4);
			}
			while (current != _Last);
		}
	}

	internal unsafe static void Deallocate(ValueBox* p, u2dll.CeUntypedLink* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void SetLinkGuid(u2dll.en* p, u2dll.CeGuid* guid)
	{
		// amk runs on the object before avd sets its GUID through the CeUntypedLink view of the
		// same pointer.
		amk(p);
		avd((u2dll.CeUntypedLink*)p, guid);
	}

	/// <summary>
	/// Steps back 4 bytes per link, so overlapping ranges that move right are copied safely.
	/// </summary>
	internal unsafe static u2dll.CeUntypedLink* CopyLinksBackward(u2dll.CeUntypedLink* _First, u2dll.CeUntypedLink* _Last, u2dll.CeUntypedLink* _Dest)
	{
		// The span is rounded down to whole 4-byte links before it is subtracted from _Dest.
		u2dll.CeUntypedLink* result = (u2dll.CeUntypedLink*)((nint)_Dest - ((nint)_Last - (nint)_First >> 2 << 2));
		u2dll.CeUntypedLink* source = _Last;
		if (_First != _Last)
		{
			int distance = (int)((nint)_Dest - (nint)_Last);
			do
			{
				source = (u2dll.CeUntypedLink*)((nint)source - 4);
				// aub copies each link into its target, working from the back so that overlapping
				// ranges keep their values.
				aub((u2dll.CeUntypedLink*)(distance + (nint)source), source);
			}
			while (source != _First);
		}
		return result;
	}

	/// <summary>
	/// Copy-constructs a link in place. A null target is skipped, but it still counts as
	/// constructed.
	/// </summary>
	internal unsafe static void ConstructLink(ValueBox* p, u2dll.CeUntypedLink* _Ptr, u2dll.CeUntypedLink* _Val)
	{
		bool constructed = false;
		try
		{
			// A null target skips the copy but still counts as constructed, so the finally block
			// does nothing.
			if (_Ptr != null)
			{
				asf(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// Calls the two-argument delete, whose body is empty.
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void RegisterAppExit()
	{
		// &app is the static extern's address as an unmanaged function pointer. The result of
		// _atexit_m is not used.
		_atexit_m(&app);
	}
}
