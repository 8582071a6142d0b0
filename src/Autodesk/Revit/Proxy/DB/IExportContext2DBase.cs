/*
 * Extends IExportContextBaseBase with 2D hooks: element begin and end receive an element node
 * instead of an id, and face edge and silhouette callbacks return a RenderNodeActionProxy.
 */
namespace Autodesk.Revit.Proxy.DB {
  internal interface IExportContext2DBase : IExportContextBaseBase, global::ProxyInterfaceBase {
    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnElementBegin2D(Autodesk.Revit.Proxy.DB.ElementNodeProxy node);
    void OnElementEnd2D(Autodesk.Revit.Proxy.DB.ElementNodeProxy node);
    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnFaceEdge2D(Autodesk.Revit.Proxy.DB.FaceEdgeNodeProxy node);
    Autodesk.Revit.Proxy.DB.RenderNodeActionProxy OnFaceSilhouette2D(Autodesk.Revit.Proxy.DB.FaceSilhouetteNodeProxy node);
  }
}
