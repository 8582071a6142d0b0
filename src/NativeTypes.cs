/*
 * Declares the native types that interop code refers to as opaque value types. Most structs carry
 * one private long at offset zero and take their full byte count from StructLayout's Size, so
 * sizeof, array stride and pointer arithmetic follow the declared number while managed code has no
 * member to read. NativeCppClass marks each struct as standing for a native type. Nested
 * namespaces give qualified names such as std.ArvHandle, and the global using on this line lets
 * every file in the project write ArvHandle unqualified. A few empty enums, a class and an
 * interface supply names with no members.
 */
global using ArvHandle = std.ArvHandle;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native types the interop code points at, each declared with the size of the host's object.
internal enum Err { }
/// <summary>
/// An internal class with no members beyond the default constructor.
/// </summary>
internal class ThisModule { }
/// <summary>
/// An interface with no members, so a class can implement it without adding any code.
/// </summary>
internal interface ProxyInterfaceBase { }
/// <summary>
/// Eight bytes, exactly the long field, so Size adds no space beyond it.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ADocument { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AString { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AsyHandle { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CDumpContext { private long _storage; }
/// <summary>
/// Declared at 40 bytes: the long fills bytes 0 to 7 and Size reserves 32 more, so a CameraInfo
/// pointer advanced by one moves 40 bytes.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)] internal struct CameraInfo { private long _storage; }
/// <summary>
/// A separate 8-byte type; its size differs from CameraInfo's 40, so the two cannot stand in for
/// each other in arrays or copies.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CameraInfoHandle { private long _storage; }
/// <summary>
/// The exception-named structs that follow are plain 8-byte value types, not System.Exception
/// subclasses, so C# code can neither throw nor catch them.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralFileCommunicationException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelAccessDeniedException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelAlreadyExistsException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelContentionException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelHasNewVersionException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIncompatibleException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIncompatibleMergeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIncompatibleOverwrittenException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIncompatibleRelinquishException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIncompatibleRollbackException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIncompatibleSTCWithoutSaveException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelIsOldVersionException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelMissingException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelVersionArchivedException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelVersionArchivedOnCheckoutElementsException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CentralModelVersionArchivedOnCheckoutWorksetsException { private long _storage; }
/// <summary>
/// Same 8-byte opaque shape as the exception-named structs above it.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CheckoutElementsRequestTooLargeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ColorWithTransparency { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ColorWithTransparencyHandle { private long _storage; }
/// <summary>
/// Each node struct here is 8 bytes and has no readable members.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ContentNode { private long _storage; }
/// <summary>
/// CurveNode and the other node types below are what the node proxies cast between; since those
/// casts keep the address, the sizes declared here do not affect them.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CurveNode { private long _storage; }
/// <summary>
/// Declared at 40 bytes, 32 of them beyond the declared field.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)] internal struct CustomExporter { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DBView { private long _storage; }
/// <summary>
/// At 32 bytes, a copy of a DoubleParameterValue moves all 32 even though only the first 8 belong
/// to a named field.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DoubleParameterValue { private long _storage; }
/// <summary>
/// An 8-byte type kept separate from the 32-byte value it is named after.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DoubleParameterValueHandle { private long _storage; }
/// <summary>
/// Eight bytes with no accessible members; managed code can only copy it whole or point at it.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ElementId { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ElementIdArrayHandle { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ElementNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EoaType { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ExportContextHandle { private long _storage; }
/// <summary>
/// FaceDetailNode is the pointer type FaceDetailNodeProxy passes up as a RenderNode.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FaceDetailNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FaceEdgeNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FaceNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FaceSilhouetteNode { private long _storage; }
/// <summary>
/// At 184 bytes, 176 of them lie past the declared field; copying a FailureMessage by value copies
/// all 184.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 184)] internal struct FailureMessage { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FailureMessageHandle { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FieldLocation { private long _storage; }
/// <summary>
/// Declared at 24 bytes: the long plus 16 reserved bytes.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FormattedText { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FormattedTextHandle { private long _storage; }
/// <summary>
/// Declared at 32 bytes, 24 of them reserved by Size.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)] internal struct GSymbolGRepId { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GSymbolGRepIdHandle { private long _storage; }
/// <summary>
/// Sixteen bytes: the long covers the first half and Size reserves the second.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct GUIDvalue { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandleBox { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandlePtr { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandleRef { private long _storage; }
/// <summary>
/// GroupNode is the pointer type that the instance, link and solid proxies pass up to
/// GroupNodeProxy.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GroupNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct InstanceNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Int64Wrapper { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct InvalidExternalObjectException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LightNode { private long _storage; }
/// <summary>
/// Declared at 56 bytes, the same count as NurbsSurfaceData below.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 56)] internal struct LineProperties { private long _storage; }
/// <summary>
/// An array of three LineSegment values spans 408 bytes, because each element takes the full 136.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 136)] internal struct LineSegment { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LinkNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MaterialNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModelCurveNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MovableHandle { private long _storage; }
/// <summary>
/// Declared at 56 bytes; pointer arithmetic on NurbsSurfaceData steps 56 bytes per element.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 56)] internal struct NurbsSurfaceData { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NurbsSurfaceDataHandle { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OutdatedDirectlyOpenedCentralException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ParameterValueHandle { private long _storage; }
/// <summary>
/// Declared at 24 bytes: the long plus 16 reserved.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct PointListNative { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PointNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PolylineNode { private long _storage; }
/// <summary>
/// Declared at 120 bytes, 112 of them past the declared field.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 120)] internal struct PolylineSegments { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PolymeshTopology { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PrivateReferenceCount { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyObject { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RPCNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReferenceCount { private long _storage; }
/// <summary>
/// RenderNode is the type every node proxy's constructor chain ends with when the pointer reaches
/// RenderNodeProxy.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RenderNode { private long _storage; }
/// <summary>
/// Declared at 112 bytes; its handle type on the next line is only 8.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 112)] internal struct RenderingAsset { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RenderingAssetHandle { private long _storage; }
/// <summary>
/// These server-related exception structs match the earlier ones: 8-byte value types that C# cannot
/// throw.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerCollaborationNotAvailableNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerCommunicationNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerInternalNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerLowDiskSpaceNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerModelAlreadyExistsNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerModelNameBreaksConventionNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerUnauthenticatedUserNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RevitServerUnauthorizedNativeException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ServerModelCorruptedException { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SolidNode { private long _storage; }
/// <summary>
/// Declared at 32 bytes, the same as DoubleParameterValue.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)] internal struct SpecialParameterValue { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SpecialParameterValueHandle { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Subelement { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Surface { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TextNode { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ThreadSafeReferenceCount { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TransformHandle { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TransformNative { private long _storage; }
/// <summary>
/// ViewNode is the pointer type ViewNodeProxy passes up as a RenderNode.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ViewNode { private long _storage; }
/// <summary>
/// Declared at 40 bytes, the same as CComCriticalSection below; the managed struct only reserves
/// the space and has no members to operate on.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _RTL_CRITICAL_SECTION { private long _storage; }
/// <summary>
/// These tag structs carry nothing beyond the 8-byte field; their distinct names make distinct
/// pointer types that cannot be mixed without a cast.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_arr { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_astring { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_elementid { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_enum { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_guidvalue { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_implicit { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_owner { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _api_proxytype_tag_refclass { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bx { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ns { private long _storage; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nt { private long _storage; }
/// <summary>
/// Declared at 24 bytes, the same as CComVariant below.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct tagVARIANT { private long _storage; }
/// <summary>
/// These four structs have no fields, so Size gives them exactly one byte; the nested type is
/// written DisplayStyle.Enum, and an enum with no members still holds any value of its int
/// underlying type, with default 0.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)] internal struct DisplayStyle { internal enum Enum { } }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)] internal struct HorizontalTextAlignment { internal enum Enum { } }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)] internal struct VerticalTextAlignment { internal enum Enum { } }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)] internal struct RenderNodeAction { internal enum Enum { } }
/// <summary>
/// Nesting ProxyHolder adds no field, so ReferenceableClass stays 8 bytes; the nested type is
/// written ReferenceableClass.ProxyHolder.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReferenceableClass {
  private long _storage;
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyHolder { private long _storage; }
}
/// <summary>
/// As with ReferenceableClass, the nested CriticalBlock is a separate 8-byte type and takes no
/// space inside DiscardedObjectsHospice.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DiscardedObjectsHospice {
  private long _storage;
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CriticalBlock { private long _storage; }
}
namespace ATL {
  /// <summary>
  /// Types in this namespace are written ATL.Name from C# and are opaque like those above.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CAtlReleaseManagedClassFactories { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CAtlStringMgr { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CComBSTR { private long _storage; }
  /// <summary>
  /// Declared at 24 bytes, 16 of them reserved by Size.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CComVariant { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CFileTimeSpan { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CHandle { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CNilStringData { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IAtlStringMgr { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CString { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pf { private long _storage; }
  /// <summary>
  /// Declared at 40 bytes, 32 of them beyond the declared field.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)] internal struct CComCriticalSection { private long _storage; }
  namespace ATLImplementationDetails {
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CAtlStringMgrStaticInitializer { private long _storage; }
  }
}
namespace std {
  /// <summary>
  /// The target of the global using alias at the top of the file, so ArvHandle and std.ArvHandle
  /// name this same type.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ArvHandle { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdSharedHandle { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_base0 { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Fake_allocator { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Fake_proxy_ptr_impl { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _One_then_variadic_args_t { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Stop_state { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Zero_then_variadic_args_t { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NarrowString { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct exception_ptr { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WideString { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nm { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CharAllocator { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pd { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct rq { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sg { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct si { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct stop_token { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WideCharAllocator { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ur { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct us { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ut { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uu { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ux { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uz { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vb { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vg { private long _storage; }
  /// <summary>
  /// sh is declared at 32 bytes and its nested _Bxty at 16; the nested declaration is a separate
  /// type and occupies none of sh's bytes.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)] internal struct sh {
    private long _storage;
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { private long _storage; }
  }
  /// <summary>
  /// qv has the same shape as sh, yet sh._Bxty and qv._Bxty are distinct types that cannot be
  /// assigned to each other.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)] internal struct qv {
    private long _storage;
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { private long _storage; }
  }
  /// <summary>
  /// An enum with no members; its values are whatever int values interop code stores in it.
  /// </summary>
  internal enum memory_order { }
}
namespace APIUnmanagedBoxes {
  /// <summary>
  /// Written APIUnmanagedBoxes.TypeObjectHandle from C#; an 8-byte opaque struct.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TypeObjectHandle { private long _storage; }
}
namespace Bridge {
  /// <summary>
  /// The six structs in this namespace share the same 8-byte opaque shape and differ only in name.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IExportContext2DBridgeCreatorConstructor { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IExportContextBaseBridgeCreatorConstructor { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IExportContextBridgeCreatorConstructor { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IModelExportContextBridgeCreatorConstructor { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IModelExportContextWithSolidBridgeCreatorConstructor { private long _storage; }
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IPhotoRenderContextBridgeCreatorConstructor { private long _storage; }
}
namespace OnDetachedField {
  /// <summary>
  /// Written OnDetachedField.OnDetachedFieldConcept from C#; 8 bytes with no readable members.
  /// </summary>
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OnDetachedFieldConcept { private long _storage; }
}
namespace i {
  [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct __clr_placement_new_t { private long _storage; }
}
namespace InteropStl { }
namespace Autodesk.Revit.Proxy.GraphicsDeclarations { }
/// <summary>
/// Size must stay 32, the byte count handed to delete when this object is freed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32),
 NativeCppClass]
struct FormattedTextRun
{
    /// <summary>
    /// The long sits at offset 0 and the remaining 24 bytes come from Size.
    /// </summary>
    private long data;
}
/// <summary>
/// Explicit layout with Size 16 leaves bytes 8 to 15 without a declared field; UnsafeValueType
/// marks the struct as holding unmanaged memory that might overflow, which the runtime can use to
/// guard stack frames holding it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16),
 UnsafeValueType,
 NativeCppClass]
struct _Dconst
{
    /// <summary>
    /// Under explicit layout every field needs a FieldOffset; offset 0 puts the long at the start
    /// of the struct.
    /// </summary>
    [FieldOffset(0)]
    private long data;
}
/// <summary>
/// Same shape as _Dconst: 16 bytes, with the long covering only the first 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16),
 NativeCppClass,
 UnsafeValueType]
struct __m128
{
    /// <summary>
    /// The field at offset 0 overlaps nothing else, since it is the only field.
    /// </summary>
    [FieldOffset(0)]
    private long data;
}
/// <summary>
/// Here Size equals the long's 8 bytes, so the single field fills the whole struct with no reserved
/// tail.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8),
 NativeCppClass,
 UnsafeValueType]
struct __m64
{
    [FieldOffset(0)]
    private long data;
}
