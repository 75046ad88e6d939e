/*
 * Native struct whose copy operation is empty and does nothing.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(0x40)]
[DebugInfoInPDB]
internal struct Slot
{
  [SpecialName]
  unsafe public static void CopySlot(Slot * p, Slot * s)
  {
  }
}
