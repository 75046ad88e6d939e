/*
 * Declares one empty value type for each native class, interface, handle or template that the
 * managed code refers to. The NativeCppClass attribute marks each of them as unmanaged, and
 * DebugInfoInPDB with MiscellaneousBits carries the Visual C++ metadata flags. Because each body
 * is empty, managed code must never create, copy or read these by value, and never rely on their
 * managed size. The C# namespaces below repeat the native ones, so every type keeps its qualified
 * native name, and equal short names in different namespaces stay distinct types.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

// Native types of the mixed-mode image. The managed code only passes them by pointer, so their
// layout stays with the native part.
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct BuildDependencies { }
/// <summary>
/// Types in the global namespace can be named unqualified from any managed signature. Renaming or
/// moving one breaks every signature that spells its current name.
/// </summary>
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct BuildDependency { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct DTE2 { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct HINSTANCE__ { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct HRSRC__ { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IDispatch { }
/// <summary>
/// This global IUnknown is a different type from u2.IUnknown further down. A pointer to one does
/// not convert to a pointer to the other without an explicit cast, even though both names are the
/// same.
/// </summary>
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IUnknown { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IVCCollection { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct NativeHandle { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct NativeHandleSlot { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Project { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Projects { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionBuild { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionConfiguration { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionConfigurations { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionContext { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionContexts { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCConfiguration { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCPlatform { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCProject { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCProjectEngine { }
/// <summary>
/// Declared here only so pointers to them can pass through managed signatures; nothing in this file
/// gives them fields or behaviour.
/// </summary>
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _EXCEPTION_POINTERS { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _GUID { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _RTL_CRITICAL_SECTION { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Solution { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _com_error { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _s__ThrowInfo { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _variant_t { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct tagSAFEARRAY { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct tagVARIANT { }
/// <summary>
/// Each Ptr type is its own opaque struct, unrelated to the type whose name it extends. ProjectPtr*
/// and Project* are therefore not interchangeable, and the compiler rejects passing one where the
/// other is declared.
/// </summary>
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _SolutionPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCConfigurationPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCProjectPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ProjectPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionBuildPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ProjectsPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct BuildDependenciesPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionConfigurationsPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionContextsPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionConfigurationPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SolutionContextPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct BuildDependencyPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct av { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct DTE2Ptr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IVCCollectionPtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCProjectEnginePtr { }
[NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct VCPlatformPtr { }

namespace ATL
{
  /// <summary>
  /// Placing these inside namespace ATL makes their managed names ATL.CStringT and so on. Managed
  /// code must qualify them or import the namespace.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CAtlBaseModule { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CStringData { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CStringT { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CSimpleStringT { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CTempBuffer { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct eg { }
}

namespace b
{
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct LanguageSupport { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ThisModule { }
  /// <summary>
  /// Progress has no data of its own in managed code; it only scopes the State enum nested below.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct Progress
  {
    /// <summary>
    /// State has int as its underlying type, and its only named member, NotStarted, gets the value
    /// 0, which is also default(State). Any other native value reaches managed code only through a
    /// cast from int, for example (State)2, and prints as the bare number.
    /// </summary>
    internal enum State { NotStarted }
  }
}

namespace sbl
{
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SPathName { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SString { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SblDllHrscState { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SblHandleResourceDLL { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct SblResourceHandler { }
}

namespace std
{
  /// <summary>
  /// This is a C# namespace named std, not the .NET library. Its types are reached as
  /// std.exception, std.basic_string and so on, and they live beside System types without clashing.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Nonscalar_ptr_iterator_tag { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Range_checked_iterator_tag { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct bb { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct LinkList { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct bl
  {
    /// <summary>
    /// The _Node nested here, the one in du and the one in ef are three separate types, because
    /// nesting makes each one's full name unique (std.bl._Node, std.du._Node, std.ef._Node). A
    /// pointer to one cannot stand in for another.
    /// </summary>
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Node { }
  }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct bn { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct basic_string { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct DependencyIterator { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct dh { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct DependencyList { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct DependencyRecord { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ProjectList { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct dr { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct du
  {
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Node { }
  }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct dw { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct ec
  {
    /// <summary>
    /// ed and ee are reachable only through their enclosing type, as std.ec.ed and std.ec.ee.
    /// </summary>
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ed { }
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ee { }
  }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct ef
  {
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Node { }
  }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct em { }
  /// <summary>
  /// std.exception and std.logic_error are structs and do not derive from System.Exception, so
  /// managed code cannot throw or catch them. They exist only to name native objects behind
  /// pointers.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct exception { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct logic_error { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct random_access_iterator_tag { }
}

namespace u2
{
  /// <summary>
  /// The two nested types are named u2.AgentParameter._Integer and u2.AgentParameter._String. The
  /// underscore names cannot clash with System.String or with the C# keywords.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct AgentParameter
  {
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _Integer { }
    [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct _String { }
  }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct ITtdModelAccess { }
  /// <summary>
  /// Distinct from the global IUnknown. Inside namespace u2, an unqualified IUnknown resolves to
  /// this one first, so reaching the global one from here needs the global:: prefix.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IUnknown { }
}

namespace u2dll
{
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB]
  internal struct CeError
  {
    /// <summary>
    /// Severity declares no members, so every value, including default(Severity), which is 0, has
    /// to come from a cast such as (CeError.Severity)n. A switch over it has no named cases to
    /// match.
    /// </summary>
    internal enum Severity { }
  }
  /// <summary>
  /// These Ce and Cu2 types are opaque like the rest. Their relations and layout appear nowhere in
  /// managed metadata, so managed code must not assume one can be converted to another.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeErrorList { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeGuid { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeIdent { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeInstance { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeMetaClass { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeMetaFeature { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeSegment { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeSharedMultiLink { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeSharedSingleLink { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CeUntypedLink { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Artifact { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Changer { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Dependency { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Element { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Entity { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Expression { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2Ident { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2InstanceExpr { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2StringValue { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct az { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct en { }
}

namespace vsslnrd
{
  /// <summary>
  /// Code in namespace vsslnrd resolves these names here before the global namespace. IProjectInfo
  /// and IReporter are structs, not managed interfaces, so no managed class can implement them, and
  /// they are only ever handled through pointers.
  /// </summary>
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct CProjectInfo { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2DTEReporter { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct Cu2DTEWrapper { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IProjectInfo { }
  [NativeCppClass][MiscellaneousBits(0x40)][DebugInfoInPDB] internal struct IReporter { }
}
