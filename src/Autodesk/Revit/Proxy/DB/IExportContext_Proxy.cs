/*
 * Defines a tree of export callback interfaces rooted at IExportContextBase, which holds start,
 * finish, cancel and per-node hooks. IExportContextBaseBase adds curve, polyline and text hooks,
 * IModelExportContextBase adds points, IModelExportContextWithSolidBase adds solid begin and end,
 * and IPhotoRenderContextBase adds nothing. Begin hooks, OnCurve, OnPolyline and OnPoint return
 * RenderNodeActionProxy, while End hooks and leaf hooks such as OnRPC return void.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB {
  /// <summary>
  /// Proceed has value 0 and Skip value 1, so a zero-initialized RenderNodeActionProxy reads as
  /// Proceed.
  /// </summary>
  internal enum RenderNodeActionProxy {
    Proceed,
    Skip,
  }

  internal interface IExportContextBase : global::ProxyInterfaceBase {
    /// <summary>
    /// U1 marshaling sends the bool across as a single byte rather than the default four-byte Win32
    /// BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Start();

    void Finish();

    /// <summary>
    /// Marshaled as one byte, like Start.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCanceled();

    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnViewBegin(Autodesk.Revit.Proxy.DB.ViewNodeProxy node);

    /// <summary>
    /// Unlike OnViewBegin, which receives the view node, the end hook gets only an ElementIdProxy.
    /// </summary>
    void OnViewEnd(Autodesk.Revit.Proxy.DB.ElementIdProxy elementId);

    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnElementBegin(Autodesk.Revit.Proxy.DB.ElementIdProxy elementId);

    void OnElementEnd(Autodesk.Revit.Proxy.DB.ElementIdProxy elementId);

    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnInstanceBegin(Autodesk.Revit.Proxy.DB.InstanceNodeProxy node);

    void OnInstanceEnd(Autodesk.Revit.Proxy.DB.InstanceNodeProxy node);

    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnLinkBegin(Autodesk.Revit.Proxy.DB.LinkNodeProxy node);

    void OnLinkEnd(Autodesk.Revit.Proxy.DB.LinkNodeProxy node);

    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnFaceBegin(Autodesk.Revit.Proxy.DB.FaceNodeProxy node);

    void OnFaceEnd(Autodesk.Revit.Proxy.DB.FaceNodeProxy node);

    void OnRPC(Autodesk.Revit.Proxy.DB.RPCNodeProxy node);

    void OnLight(Autodesk.Revit.Proxy.DB.LightNodeProxy node);

    void OnMaterial(Autodesk.Revit.Proxy.DB.MaterialNodeProxy node);

    void OnPolymesh(Autodesk.Revit.Proxy.DB.PolymeshTopologyProxy node);
  }

  /// <summary>
  /// Despite its name, this derives from IExportContextBase and is the base that the model and 2D
  /// contexts build on.
  /// </summary>
  internal interface IExportContextBaseBase : IExportContextBase, global::ProxyInterfaceBase {
    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnCurve(Autodesk.Revit.Proxy.DB.CurveNodeProxy node);

    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnPolyline(Autodesk.Revit.Proxy.DB.PolylineNodeProxy node);

    void OnLineSegment(Autodesk.Revit.Proxy.DB.LineSegmentProxy segment);

    void OnPolylineSegments(Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy segments);

    void OnText(Autodesk.Revit.Proxy.DB.TextNodeProxy node);
  }

  internal interface IModelExportContextBase : IExportContextBaseBase, global::ProxyInterfaceBase {
    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnPoint(Autodesk.Revit.Proxy.DB.PointNodeProxy node);
  }

  internal interface IModelExportContextWithSolidBase : IModelExportContextBase, global::ProxyInterfaceBase {
    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnSolidBegin(Autodesk.Revit.Proxy.DB.SolidNodeProxy node);

    void OnSolidEnd(Autodesk.Revit.Proxy.DB.SolidNodeProxy node);
  }

  /// <summary>
  /// A photo render context takes the base export hooks and adds none of its own.
  /// </summary>
  internal interface IPhotoRenderContextBase : IExportContextBase, global::ProxyInterfaceBase {
  }
}
