/*
 * Native 0x1c-byte struct whose copy and destroy operations both forward raw pointers to helpers
 * in Module1.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 0x1c)]
[UnsafeValueType]
[MiscellaneousBits(0x40)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct OwnedBuffer
{
  [SpecialName]
  unsafe public static void CopyFrom(OwnedBuffer * p, OwnedBuffer * s)
  {
    // Both pointers pass through unchanged, p first.
    Module1.ari(p, s);
  }

  [SpecialName]
  unsafe public static void Destroy(OwnedBuffer * p)
  {
    Module1.arb(p);
  }
}
