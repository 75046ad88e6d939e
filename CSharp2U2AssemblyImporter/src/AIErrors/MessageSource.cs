/*
 * Enumerations that classify reported messages by their origin and by their severity.
 */
using System;

namespace CSharp2U2AssemblyImporter.AIErrors
{
    public enum MessageSource { Parser, U2Creator, System }
    public enum MessageTypes { Imformation, Warning, Error, Exception }
}
