/*
 * Native struct whose assignment operation has an empty body and does nothing.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(0x40)]
internal struct ValueBox
{
  [SpecialName]
  unsafe public static void Assign(ValueBox * p, ValueBox * s)
  {
  }
}
