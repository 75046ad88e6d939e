/*
 * Native struct whose copy operation has an empty body and does nothing.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(0x40)]
[DebugInfoInPDB]
internal struct Record
{
  [SpecialName]
  unsafe public static void CopyRecord(Record * p, Record * s)
  {
  }
}
