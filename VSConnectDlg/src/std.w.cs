using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    // The native vector of instance names that Fill reads. The managed code only takes it by
    // pointer, so its layout stays with the native caller.
    [NativeCppClass]
    [MiscellaneousBits(0x40)]
    [DebugInfoInPDB]
    public struct w
    {
    }
}
