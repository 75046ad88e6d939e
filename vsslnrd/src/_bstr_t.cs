/*
 * A 4-byte handle to a shared, reference-counted block: AssignFrom shares the block and raises its
 * count, and Release passes the block to ReleaseBstrData and clears the handle.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(0x40)]
[DebugInfoInPDB]
internal struct _bstr_t
{
    /// <summary>
    /// The reference-counted holder behind the handle: the BSTR, its narrow copy and the count.
    /// </summary>
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Data_t { }

    [SpecialName]
    unsafe public static void AssignFrom(_bstr_t * p, _bstr_t * s)
    {
      int t =  *((int *)s);
      *((int *)p) = t;
      // The count sits 8 bytes into the block, and a null handle is copied without touching any
      // count.
      if (t != 0)
        Module1.InterlockedIncrement((int*) (t + 8));
    }

    [SpecialName]
    unsafe public static void Release(_bstr_t * p)
    {
      int s = *((int *)p);
      if (s != 0)
      {
        // Zeroing the handle keeps a second Release from handing the block back twice.
        Module1.ReleaseBstrData((_bstr_t.Data_t*) s);
        *((int *)p) = 0;
      }
    }
}
