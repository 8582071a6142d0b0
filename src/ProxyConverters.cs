/*
 * Converts between native objects and the managed proxies that stand for them. The Wrap functions
 * go from native to managed: a plain node or object pointer yields a proxy built with false, and a
 * handle is first emptied by its Take function, with its object given to a proxy built with true.
 * Either kind maps a null or empty input to a null proxy. The ToNative functions go from managed
 * to native, writing a node pointer, an id, a string, a GC handle or a newly built id vector into
 * a caller's slot, and every one of them routes a null input through NullProxyToNative. Two
 * readers copy a GUID and a vector of points out of native memory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Visual;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
    /// <summary>
    /// Node wrappers: a null pointer gives a null proxy, anything else a proxy that does not own the
    /// node.
    /// </summary>
    internal static unsafe void WrapCurveNode(CurveNode* nativeObj, ref CurveNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new CurveNodeProxy(nativeObj, false);

    internal static unsafe void WrapPolylineNode(PolylineNode* nativeObj, ref PolylineNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new PolylineNodeProxy(nativeObj, false);

    internal static unsafe void WrapTextNode(TextNode* nativeObj, ref TextNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new TextNodeProxy(nativeObj, false);

    internal static unsafe void WrapPointNode(PointNode* nativeObj, ref PointNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new PointNodeProxy(nativeObj, false);

    internal static unsafe void WrapSolidNode(SolidNode* nativeObj, ref SolidNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new SolidNodeProxy(nativeObj, false);

    internal static unsafe void WrapElementNode(ElementNode* nativeObj, ref ElementNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new ElementNodeProxy(nativeObj, false);

    internal static unsafe void WrapFaceEdgeNode(FaceEdgeNode* nativeObj, ref FaceEdgeNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new FaceEdgeNodeProxy(nativeObj, false);

    internal static unsafe void WrapFaceSilhouetteNode(FaceSilhouetteNode* nativeObj, ref FaceSilhouetteNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new FaceSilhouetteNodeProxy(nativeObj, false);

    internal static unsafe void WrapViewNode(ViewNode* nativeObj, ref ViewNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new ViewNodeProxy(nativeObj, false);

    internal static unsafe void WrapInstanceNode(InstanceNode* nativeObj, ref InstanceNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new InstanceNodeProxy(nativeObj, false);

    internal static unsafe void WrapLinkNode(LinkNode* nativeObj, ref LinkNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new LinkNodeProxy(nativeObj, false);

    internal static unsafe void WrapFaceNode(FaceNode* nativeObj, ref FaceNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new FaceNodeProxy(nativeObj, false);

    internal static unsafe void WrapRpcNode(RPCNode* nativeObj, ref RPCNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new RPCNodeProxy(nativeObj, false);

    internal static unsafe void WrapLightNode(LightNode* nativeObj, ref LightNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new LightNodeProxy(nativeObj, false);

    internal static unsafe void WrapMaterialNode(MaterialNode* nativeObj, ref MaterialNodeProxy managedObj)
        => managedObj = nativeObj == null ? null : new MaterialNodeProxy(nativeObj, false);

    /// <summary>
    /// DocumentProxy is the only wrapper here built from the pointer alone, with no ownership flag
    /// passed.
    /// </summary>
    internal static unsafe void WrapDocument(ADocument* nativeObj, ref DocumentProxy managedObj)
        => managedObj = nativeObj == null ? null : new DocumentProxy(nativeObj);

    internal static unsafe void WrapSymbolGeometryId(GSymbolGRepId* nativeObj, ref SymbolGeometryIdProxy managedObj)
        => managedObj = nativeObj == null ? null : new SymbolGeometryIdProxy(nativeObj, false);

    internal static unsafe void WrapColorWithTransparency(ColorWithTransparency* nativeObj, ref ColorWithTransparencyProxy managedObj)
        => managedObj = nativeObj == null ? null : new ColorWithTransparencyProxy(nativeObj, false);

    /// <summary>
    /// Overload resolution on the pointer type picks the behaviour. A RenderingAsset* gives a proxy
    /// built with false, while the RenderingAssetHandle* overload below empties the handle and
    /// builds one with true.
    /// </summary>
    internal static unsafe void WrapAsset(RenderingAsset* nativeObj, ref AssetProxy managedObj)
        => managedObj = nativeObj == null ? null : new AssetProxy(nativeObj, false);

    /// <summary>
    /// Handle wrappers: the object is taken out of its handle, which is left empty, and the proxy
    /// owns it, as in ToManagedCameraInfo. An empty handle gives a null proxy.
    /// </summary>
    internal static unsafe void WrapTransform(TransformHandle* nativeObj, ref TransformProxy managedObj)
    {
        // The Take call runs before the proxy is built. By the time the proxy holds the object,
        // its handle no longer does, so the object sits in one place only.
        TransformNative* p = TakeTransformHandle(nativeObj);
        managedObj = p == null ? null : new TransformProxy(p, true);
    }

    internal static unsafe void WrapAsset(RenderingAssetHandle* nativeObj, ref AssetProxy managedObj)
    {
        RenderingAsset* p = TakeRenderingAssetHandle(nativeObj);
        managedObj = p == null ? null : new AssetProxy(p, true);
    }

    internal static unsafe void WrapFormattedText(FormattedTextHandle* nativeObj, ref FormattedTextProxy managedObj)
    {
        FormattedText* p = TakeFormattedTextHandle(nativeObj);
        managedObj = p == null ? null : new FormattedTextProxy(p, true);
    }

    internal static unsafe void WrapNurbsSurfaceData(NurbsSurfaceDataHandle* nativeObj, ref NurbsSurfaceDataProxy managedObj)
    {
        NurbsSurfaceData* p = TakeNurbsSurfaceDataHandle(nativeObj);
        managedObj = p == null ? null : new NurbsSurfaceDataProxy(p, true);
    }

    /// <summary>
    /// The null rules of the ToNative converters: with no parameter the slot is left as it was,
    /// PassNullToNative writes a null pointer, and any other option throws naming ArgName.
    /// </summary>
    private static unsafe void NullProxyToNative(void* nativeObj, ManagedProxyToNativeParameter convParam, string function,
        [CallerFilePath] string file = null, [CallerLineNumber] int line = 0)
    {
        // Casting to object makes this a reference test that no equality operator on the parameter
        // type can change. With no parameter the slot is not written at all, so it keeps whatever
        // the caller put there.
        if ((object)convParam == null)
            return;
        // The file and line come from CallerFilePath and CallerLineNumber, filled in where each
        // converter calls this method. Together with the converter name, they identify the failing
        // call in the exception.
        if (convParam.Option != ManagedProxyToNativeOption.PassNullToNative)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy(file, line, function), convParam.ArgName, convParam.ToString());
        *(long*)nativeObj = 0L;
    }

    /// <summary>
    /// The node pointer the proxy holds is stored in the slot as a 64-bit value. The node itself is
    /// not copied, so the proxy and the caller then refer to the same node.
    /// </summary>
    internal static unsafe void ElementNodeToNative(ElementNodeProxy managedObj, ElementNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIElementNodeProxyTypeConverter::ManagedToNative");
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsElementNode();
    }

    internal static unsafe void FaceNodeToNative(FaceNodeProxy managedObj, FaceNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIFaceNodeProxyTypeConverter::ManagedToNative");
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsFaceNode();
    }

    internal static unsafe void MaterialNodeToNative(MaterialNodeProxy managedObj, MaterialNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIMaterialNodeProxyTypeConverter::ManagedToNative");
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsMaterialNode();
    }

    internal static unsafe void TextNodeToNative(TextNodeProxy managedObj, TextNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APITextNodeProxyTypeConverter::ManagedToNative");
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsTextNode();
    }

    internal static unsafe void ViewNodeToNative(ViewNodeProxy managedObj, ViewNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIViewNodeProxyTypeConverter::ManagedToNative");
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsViewNode();
    }

    /// <summary>
    /// Unlike the node converters, this writes the id value itself into the slot instead of a
    /// pointer to it.
    /// </summary>
    internal static unsafe void ElementIdToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIElementIdProxyTypeConverter::ManagedToNative");
        else
            *nativeObj = managedObj.Id;
    }

    /// <summary>
    /// The AString gets a buffer of its own holding a copy of the text.
    /// </summary>
    internal static unsafe void StringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A null string follows the same null rules as a null proxy, reported under the AString
        // converter's name.
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIAStringProxyTypeConverter::ManagedToNative");
        else
            ConstructAString(nativeObj, managedObj);
    }

    /// <summary>
    /// The sixteen bytes are reinterpreted as a System.Guid with no conversion, so the native value
    /// must have the same layout. The pointer is read without a null check.
    /// </summary>
    internal static unsafe void CopyGuidFromNative(GUIDvalue* nativeObj, ref System.Guid managedObj)
        => managedObj = *(System.Guid*)nativeObj;

    /// <summary>
    /// The native list is a vector: pointers to its first element, past its last element and past
    /// its storage. Each element is three doubles.
    /// </summary>
    internal static unsafe void ConvertArrayFromNative(PointListNative* nativeObj, ref IList<XYZProxy> managedObj, _api_proxytype_tag_arr proxyTypeTag)
    {
        // Only the first two pointers are read, since the storage end does not change how many
        // points there are. With last 6 doubles past first, the loop steps p by 3 twice and yields
        // two points; when first equals last the list is empty.
        double* first = ((double**)nativeObj)[0];
        double* last = ((double**)nativeObj)[1];
        List<XYZProxy> points = new List<XYZProxy>();
        for (double* p = first; p < last; p += 3)
            points.Add(new XYZProxy(p[0], p[1], p[2]));
        // A new list is always assigned, so whatever managedObj referred to before is replaced,
        // not filled.
        managedObj = points;
    }

    /// <summary>
    /// The handle takes a new native vector (first, last, end) of the ids in order; the native side
    /// owns it afterwards.
    /// </summary>
    internal static unsafe void ElementIdListToNative(ref IList<ElementIdProxy> managedObj, ElementIdArrayHandle* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr proxyTypeTag)
    {
        if (managedObj == null)
        {
            NullProxyToNative(nativeObj, convParam, "APIElementIdArrayProxyTypeConverter::ManagedToNative");
            // The return is needed because NullProxyToNative can come back normally after leaving
            // or nulling the slot, and the vector code below must not run for a null list.
            return;
        }
        // The element buffer is sized for exactly count ids. For an empty list AllocateBlock(0)
        // gives null, so the vector becomes three null pointers, which is an empty vector.
        ulong count = (ulong)managedObj.Count;
        ElementId* ids = (ElementId*)AllocateBlock(count * (ulong)sizeof(ElementId));
        // Each element is dereferenced for its Id, so a null entry in the list throws
        // NullReferenceException partway through the copy.
        for (int i = 0; i < managedObj.Count; i++)
            ids[i] = managedObj[i].Id;
        // Twenty-four bytes hold the three 8-byte pointers: first, last and end of storage.
        ElementId** vector = (ElementId**)@new(24UL);
        vector[0] = ids;
        // Last and end both point count elements past the start, so size and capacity are equal.
        // With three ids, both are ids + 3.
        vector[1] = ids + count;
        vector[2] = ids + count;
        *(long*)nativeObj = (long)vector;
    }

    /// <summary>
    /// The handle holds a GC handle to the managed context, which the native side reaches with
    /// GetGcHandleTarget.
    /// </summary>
    internal static unsafe void ExportContextBaseToNative(ref IExportContextBase managedObj, ExportContextHandle* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_owner proxyTypeTag)
    {
        // A null context follows the shared null rules under the context converter's name; only a
        // non-null context gets a GC handle.
        if (managedObj == null)
            NullProxyToNative(nativeObj, convParam, "APIIExportContextBaseProxyTypeConverter::ManagedToNative");
        else
            AssignGcHandle((GcHandlePtr*)nativeObj, managedObj);
    }
}
