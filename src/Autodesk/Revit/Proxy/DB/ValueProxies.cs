/*
 * Wraps native pointers and plain values in managed proxies. NativeValueProxy<T> keeps the pointer
 * with an owned flag. Its Dispose clears the pointer and, only for an owned non-null one, calls
 * ReleaseNativeObject, which each owning subclass overrides with the destroy function for its
 * type. Subclasses whose constructor takes no flag pass false, so Dispose never releases their
 * value and they only expose the pointer. ElementIdProxy, ColorProxy and XYZProxy hold copied
 * values and have nothing to release.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
 /// <summary>
 /// These three enums declare no named members, so any value they carry comes from a cast.
 /// </summary>
 internal enum DisplayStyleProxy { }

 internal enum HorizontalTextAlignmentProxy { }

 internal enum VerticalTextAlignmentProxy { }

 /// <summary>
 /// Base of the proxies over native values: holds the pointer, and an owned proxy releases the
 /// value once on Dispose through the matching native delete.
 /// </summary>
 internal abstract unsafe class NativeValueProxy<T> : IDisposable where T : unmanaged
   {
     private T* m_pNativeObject;
     /// <summary>
     /// Set once by the constructor, it decides whether Dispose calls ReleaseNativeObject; clearing
     /// the pointer does not change it.
     /// </summary>
     private readonly bool m_owned;

     protected NativeValueProxy(T* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
     {
       m_pNativeObject = @object;
       m_owned = owned;
     }

     /// <summary>
     /// Returns null after Dispose, because Dispose clears the field; the typed getters of the
     /// subclasses forward this value.
     /// </summary>
     protected T* getNativeObject()
     {
       return m_pNativeObject;
     }

     /// <summary>
     /// Proxies over values the host keeps never own them, and release nothing.
     /// </summary>
     protected virtual void ReleaseNativeObject(T* pObj)
     {
     }

     public void Dispose()
     {
       // Clearing the field before releasing means a second Dispose finds null and releases
       // nothing, so a value is released at most once. The class has no finalizer, so an owned
       // proxy that is never disposed never releases its value.
       T* pObj = m_pNativeObject;
       m_pNativeObject = null;
       if (m_owned && pObj != null)
       {
         ReleaseNativeObject(pObj);
       }
     }
   }

 internal unsafe class CameraInfoProxy : NativeValueProxy<CameraInfo>
   {
     /// <summary>
     /// owned is forwarded to the base; with true, Dispose ends in DeleteCameraInfo on the held
     /// pointer.
     /// </summary>
     internal CameraInfoProxy(CameraInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     protected override void ReleaseNativeObject(CameraInfo* pObj) => Module1.DeleteCameraInfo(pObj, 1);
   }

 internal unsafe class LineSegmentProxy : NativeValueProxy<LineSegment>
   {
     internal LineSegmentProxy(LineSegment* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     internal LineSegment* getNativeObjectAsLineSegment() => getNativeObject();

     protected override void ReleaseNativeObject(LineSegment* pObj) => Module1.DeleteLineSegment(pObj, 1);
   }

 internal unsafe class PolylineSegmentsProxy : NativeValueProxy<PolylineSegments>
   {
     internal PolylineSegmentsProxy(PolylineSegments* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     internal PolylineSegments* getNativeObjectAsPolylineSegments() => getNativeObject();

     protected override void ReleaseNativeObject(PolylineSegments* pObj) => Module1.DeletePolylineSegments(pObj, 1);
   }

 internal unsafe class LinePropertiesProxy : NativeValueProxy<LineProperties>
   {
     internal LinePropertiesProxy(LineProperties* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     protected override void ReleaseNativeObject(LineProperties* pObj) => Module1.DeleteLineProperties(pObj, 1);
   }

 internal unsafe class FormattedTextProxy : NativeValueProxy<FormattedText>
   {
     internal FormattedTextProxy(FormattedText* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     protected override void ReleaseNativeObject(FormattedText* pObj) => Module1.DestroyFormattedText(pObj, 1);
   }

 internal unsafe class NurbsSurfaceDataProxy : NativeValueProxy<NurbsSurfaceData>
   {
     internal NurbsSurfaceDataProxy(NurbsSurfaceData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     protected override void ReleaseNativeObject(NurbsSurfaceData* pObj) => Module1.DestroyNurbsSurfaceData(pObj, 1);
   }

 internal unsafe class SymbolGeometryIdProxy : NativeValueProxy<GSymbolGRepId>
   {
     internal SymbolGeometryIdProxy(GSymbolGRepId* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     protected override void ReleaseNativeObject(GSymbolGRepId* pObj) => Module1.DestroyGSymbolGRepId(pObj, 1);
   }

 internal unsafe class TransformProxy : NativeValueProxy<TransformNative>
   {
     internal TransformProxy(TransformNative* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     /// <summary>
     /// FreeTransform takes the pointer as a long, so the pointer is cast rather than passed typed.
     /// </summary>
     protected override void ReleaseNativeObject(TransformNative* pObj) => Module1.FreeTransform((long)pObj);
   }

 internal unsafe class ColorWithTransparencyProxy : NativeValueProxy<ColorWithTransparency>
   {
     internal ColorWithTransparencyProxy(ColorWithTransparency* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     /// <summary>
     /// Unlike the other owning proxies, this one releases through the general delete with a size
     /// argument instead of a type-specific destroy function.
     /// </summary>
     protected override void ReleaseNativeObject(ColorWithTransparency* pObj) => Module1.delete(pObj, 4);
   }

 /// <summary>
 /// Proxies over host objects that the managed side only borrows: they hand the pointer back.
 /// </summary>
 internal unsafe class SubelementProxy : NativeValueProxy<Subelement>
   {
     /// <summary>
     /// Passing false as owned means Dispose only clears the pointer here.
     /// </summary>
     internal SubelementProxy(Subelement* @object) : base(@object, false) { }

     internal Subelement* getNativeObjectAsSubelement() => getNativeObject();
   }

 internal unsafe class SurfaceProxy : NativeValueProxy<Surface>
   {
     internal SurfaceProxy(Surface* @object) : base(@object, false) { }

     internal Surface* getNativeObjectAsSurface() => getNativeObject();
   }

 internal unsafe class PolymeshTopologyProxy : NativeValueProxy<PolymeshTopology>
   {
     internal PolymeshTopologyProxy(PolymeshTopology* @object) : base(@object, false) { }

     internal PolymeshTopology* getNativeObjectAsPolymeshTopology() => getNativeObject();
   }

 internal unsafe class DocumentProxy : NativeValueProxy<ADocument>
   {
     internal DocumentProxy(ADocument* @object) : base(@object, false) { }

     internal ADocument* getNativeObjectAsADocument() => getNativeObject();
   }

 internal unsafe class ViewProxy : NativeValueProxy<DBView>
   {
     internal ViewProxy(DBView* @object) : base(@object, false) { }

     internal DBView* getNativeObjectAsDBView() => getNativeObject();
   }

 /// <summary>
 /// Values copied across: the proxy keeps its own copy, not a pointer.
 /// </summary>
 internal class ElementIdProxy
   {
     internal ElementIdProxy(ElementId id) { Id = id; }

     internal ElementId Id { get; }
   }

 internal class ColorProxy
   {
     /// <summary>
     /// The colour is kept as the single uint it was built from; the class does no unpacking.
     /// </summary>
     internal ColorProxy(uint value) { Value = value; }

     internal uint Value { get; }
   }

 internal class XYZProxy
   {
     /// <summary>
     /// The three coordinates are copied in at construction and exposed read-only, so the proxy
     /// never changes after it is made.
     /// </summary>
     internal XYZProxy(double x, double y, double z) { X = x; Y = y; Z = z; }

     internal double X { get; }

     internal double Y { get; }

     internal double Z { get; }
   }
}
