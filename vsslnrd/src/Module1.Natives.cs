internal partial class Module1
{
	/// <summary>
	/// The enum's only member is __uninitialized. RunCleanup writes it back, and NeedsCleanup
	/// compares against it.
	/// </summary>
	internal enum __enative_startup_state
	{
		__uninitialized
	}

	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the life of the
	/// process, so a pointer taken to it stays valid. perProcessInitialized is cleared by
	/// RunCleanup and is read by NeedsCleanup only after wn has returned true.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool perProcessInitialized;
	/// <summary>
	/// nativeInitialized counts in NeedsCleanup only together with an uninitialized startup state,
	/// and RunCleanup always clears it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool nativeInitialized;
	/// <summary>
	/// Raised in RunStartupGuarded's finally block and lowered by OnAppDomainUnload and
	/// HandleUnloadFailure. Whichever caller lowers it to zero is the one that calls xh.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int appDomainCount;
	/// <summary>
	/// RunCleanup calls _cexit and resets the startup state only while this flag is set, and then
	/// clears it, so a second RunCleanup skips _cexit.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool nativeInitializedByModule;
	/// <summary>
	/// Capacity of the per-process exit table in entries. _initatexit_m sets it to 32, which
	/// matches its 128-byte block at 4 bytes per entry.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size;
	/// <summary>
	/// Holds the table start in the encoded form returned by _encode_pointer, not as a raw address.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_m;
	/// <summary>
	/// Starts equal to the encoded begin value, so begin equal to end means the table has no
	/// entries.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_m;
	/// <summary>
	/// IsShutdownPending treats uint.MaxValue here as an unknown reason, and counts only 0 and 1 as
	/// not pending.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __native_dllmain_reason;
	/// <summary>
	/// Any value other than uint.MaxValue makes IsShutdownPending return true.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __native_vcclrit_reason;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// Every import below binds to vsslnrd.dll with SetLastError set, so Marshal.GetLastWin32Error
	/// can read the error code after a call. A U1 return is marshalled as one byte, and any nonzero
	/// byte reads as true. NeedsCleanup calls wn first.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public extern static bool wn();

	/// <summary>
	/// NeedsCleanup calls wo only when the first half of its test is false.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public extern static bool wo();

	/// <summary>
	/// ReportAppDomainInitFailure calls wq after it has stored its failure message.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void wq();

	/// <summary>
	/// ThisCall passes the first pointer argument as the native this pointer. RunStartupGuarded
	/// calls xe only after the appdomain count has been raised.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void xe(b.LanguageSupport* p0);

	/// <summary>
	/// OnAppDomainUnload and HandleUnloadFailure call xh only when the appdomain count reaches
	/// zero.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void xh();

	/// <summary>
	/// EnsureAtExitReady calls xs only after xt has returned false.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void xs();

	/// <summary>
	/// EnsureAtExitReady calls xt twice and returns the second answer.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public extern static bool xt();

	/// <summary>
	/// RegisterAtExitCallback passes the address of xv to _atexit_m_appdomain.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void xv();

	/// <summary>
	/// RegisterAppExit passes the address of app to _atexit_m.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void app();

	/// <summary>
	/// LoadStringResource calls afq with the resource ID and 0, and treats a null result as no
	/// module holding that ID.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static HINSTANCE__* afq(uint p0, int p1);

	/// <summary>
	/// Called only with the non-null handle from afq. Its int result is what LoadStringResource
	/// returns.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int abd(ATL.CStringT* p0, HINSTANCE__* p1, uint p2);

	/// <summary>
	/// PrepareWrite calls aek when the string data is shared, with the length already raised to at
	/// least the current length.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aek(ATL.CSimpleStringT* p0, int p1);

	/// <summary>
	/// PrepareWrite calls ael with the grown capacity when the buffer is not shared but is too
	/// small.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ael(ATL.CSimpleStringT* p0, int p1);

	/// <summary>
	/// Receives the HRESULT values passed by ThrowOutOfMemory, CopyChars and AllocateTempBuffer.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void aft(int p0);

	/// <summary>
	/// AttachDispatch raises every negative result except E_NOINTERFACE.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int aex(ProjectPtr* p0, IDispatch* p1);

	/// <summary>
	/// CreateProjectInfo calls ago on a fresh 308-byte block and uses ago's return value as the
	/// object.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static vsslnrd.CProjectInfo* ago(vsslnrd.CProjectInfo* p0, char* p1, char* p2);

	/// <summary>
	/// Called with the first and last pointers of a dependency range before that storage is
	/// deleted.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void ajf(std.DependencyList* p0, std.DependencyRecord* p1, std.DependencyRecord* p2);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void aja(std.dr* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void ajh();

	/// <summary>
	/// ReserveDependencies passes a capacity counted in records and stores the returned address as
	/// both first and last.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static std.DependencyRecord* ajj(Record* p0, uint p1);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static void amk(u2dll.en* p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void _app_exit_callback();

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public extern static void _exit_callback();

	/// <summary>
	/// Both at-exit imports take an unmanaged function pointer. The callers pass the address of a
	/// static extern method with no parameters and no result.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int _atexit_m_appdomain(delegate*<void> p0);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.DllImport("vsslnrd.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	public unsafe extern static int _atexit_m(delegate*<void> p0);
}
