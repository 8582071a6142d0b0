/*
 * Checks how node and value proxies are built over native blocks taken from `Native.Block`, how
 * they convert back to native pointers, and whether disposing them frees the block.
 * `Native.IsFreed` decides ownership: it deletes a live block and reports true only when the
 * delete throws because the block was already gone. So every check also releases blocks that are
 * still live. Null handling for the to-native converters is driven by a
 * `ManagedProxyToNativeParameter`, and `CheckNullRules` runs the same three cases for each
 * converter.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class NodeProxyTests
{
    [Fact]
    public void CreatorsAndWrappersGiveProxiesOverTheNativeNode()
    {
        ViewNode* node = Native.Block<ViewNode>();
        // The creator returns `object`. `IsType` both checks the concrete proxy type and casts it
        // for the pointer check.
        var owned = Assert.IsType<ViewNodeProxy>(Module1.ViewNodeProxy_ViewNode_Creator(node, true));
        Assert.True(owned.getNativeObjectAsViewNode() == node);

        ViewNodeProxy wrapped = null;
        // `ViewNodeFromNative` fills the ref argument with a second proxy over the same node while
        // `owned` still holds it. Only `owned` is disposed last.
        Module1.ViewNodeFromNative(node, ref wrapped);
        Assert.True(wrapped.getNativeObjectAsViewNode() == node);
        wrapped.Dispose();

        // A null native pointer sets the ref argument back to null, even though it still holds the
        // disposed proxy from above.
        Module1.ViewNodeFromNative(null, ref wrapped);
        Assert.Null(wrapped);
        owned.Dispose();
    }

    [Fact]
    public void EachCreatorBuildsItsOwnProxyTypeAndKeepsTheOwnership()
    {
        // Pointer types can't be generic type arguments, so each creator takes the node as `nint`
        // and casts it back inside its lambda.
        var creators = new (Func<nint, bool, object> create, Type type)[]
        {
            ((p, o) => Module1.LightNodeProxy_LightNode_Creator((LightNode*)p, o), typeof(LightNodeProxy)),
            ((p, o) => Module1.RPCNodeProxy_RPCNode_Creator((RPCNode*)p, o), typeof(RPCNodeProxy)),
            ((p, o) => Module1.InstanceNodeProxy_InstanceNode_Creator((InstanceNode*)p, o), typeof(InstanceNodeProxy)),
            ((p, o) => Module1.LinkNodeProxy_LinkNode_Creator((LinkNode*)p, o), typeof(LinkNodeProxy)),
            ((p, o) => Module1.SolidNodeProxy_SolidNode_Creator((SolidNode*)p, o), typeof(SolidNodeProxy)),
            ((p, o) => Module1.CurveNodeProxy_CurveNode_Creator((CurveNode*)p, o), typeof(CurveNodeProxy)),
            ((p, o) => Module1.PolylineNodeProxy_PolylineNode_Creator((PolylineNode*)p, o), typeof(PolylineNodeProxy)),
            ((p, o) => Module1.PointNodeProxy_PointNode_Creator((PointNode*)p, o), typeof(PointNodeProxy)),
            ((p, o) => Module1.FaceEdgeNodeProxy_FaceEdgeNode_Creator((FaceEdgeNode*)p, o), typeof(FaceEdgeNodeProxy)),
            ((p, o) => Module1.FaceSilhouetteNodeProxy_FaceSilhouetteNode_Creator((FaceSilhouetteNode*)p, o), typeof(FaceSilhouetteNodeProxy)),
        };
        foreach (var (create, type) in creators)
        {
            foreach (bool owned in new[] { true, false })
            {
                // A fresh block is taken for every creator and ownership pair, because the owned
                // case frees its block on `Dispose`.
                RenderNode* node = Native.Block<RenderNode>();
                var proxy = (RenderNodeProxy)create((nint)node, owned);
                Assert.IsType(type, proxy);
                Assert.True(proxy.getNativeObjectAsRenderNode() == node);
                proxy.Dispose();
                // For an owned proxy, `Dispose` must already have freed the node, so `IsFreed`
                // sees the delete throw. For a borrowed one, the block is still live and `IsFreed`
                // deletes it here.
                Assert.Equal(owned, Native.IsFreed(node));
            }
        }
    }

    [Fact]
    public void ValueWrappersGiveNullForNullAndNotOwnedProxiesOtherwise()
    {
        // `segment` starts non-null, so the null result shows that a null native pointer
        // overwrites an existing proxy.
        LineSegmentProxy segment = new LineSegmentProxy(null, false);
        Module1.LineSegmentFromNative(null, ref segment);
        Assert.Null(segment);

        LineSegment* native = Native.Block<LineSegment>();
        Module1.ConvertLineSegmentFromNative(native, ref segment);
        Assert.True(segment.getNativeObjectAsLineSegment() == native);
        segment.Dispose();
        // The converted proxy does not own the block, so `Dispose` leaves it live. `IsFreed` then
        // releases it.
        Assert.False(Native.IsFreed(native));
    }

    [Fact]
    public void ProxiesGoBackToTheirNativePointers()
    {
        CurveNode* curve = Native.Block<CurveNode>();
        var proxy = new CurveNodeProxy(curve);
        CurveNode* back = null;
        // A null conversion parameter is passed, and with a non-null proxy the converter writes
        // back the same pointer the proxy was built over.
        Module1.ConvertCurveNodeToNative(ref proxy, &back, null);
        Assert.True(back == curve);

        Surface* surface = Native.Block<Surface>();
        var surfaceProxy = new SurfaceProxy(surface);
        Surface* backSurface = null;
        Module1.ConvertSurfaceToNative(ref surfaceProxy, &backSurface, null, default);
        Assert.True(backSurface == surface);

        // The surface block is reused as a document pointer; only pointer identity is compared,
        // and its contents are never read.
        var document = new DocumentProxy((ADocument*)surface);
        ADocument* backDocument = null;
        Module1.ConvertDocumentToNative(ref document, &backDocument, null, default);
        Assert.True(backDocument == (ADocument*)surface);
    }

    /// <summary>
    /// The null rules, through each of the three ways the converters are written.
    /// </summary>
    [Fact]
    public void NullProxiesFollowTheConversionParameter()
    {
        CheckNullRules((slot, param) => Module1.SurfaceToNative(null, (Surface**)slot, param));
        CheckNullRules((slot, param) => Module1.FaceEdgeNodeToNative(null, (FaceEdgeNode**)slot, param));
        CheckNullRules((slot, param) => Module1.ViewToNative(null, (DBView**)slot, param));
        CheckNullRules((slot, param) => Module1.ElementNodeToNative(null, (ElementNode**)slot, param));
        CheckNullRules((slot, param) => Module1.ElementIdToNative(null, (ElementId*)slot, param));
        CheckNullRules((slot, param) => Module1.StringToNative(null, (AString*)slot, param));
    }

    private static void CheckNullRules(Action<nint, ManagedProxyToNativeParameter> convert)
    {
        // The slot is pre-filled with 7 so each case shows whether the converter wrote it. A null
        // parameter leaves it alone. Option 0 throws, naming "target", before writing.
        // `PassNullToNative` writes zero.
        long* slot = Native.Block<long>();
        *slot = 7;
        convert((nint)slot, null);
        Assert.Equal(7, *slot);

        var error = Assert.Throws<ArgumentNullExceptionProxy>(() => convert((nint)slot, new ManagedProxyToNativeParameter(0, "target")));
        Assert.Equal("target", error.ParamName);
        Assert.Equal(7, *slot);

        convert((nint)slot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNullToNative, "target"));
        Assert.Equal(0, *slot);
        Module1.delete(slot);
    }

    [Fact]
    public void OwnedProxiesReleaseOnceThroughTheWholeChain()
    {
        PointNode* node = Native.Block<PointNode>();
        var proxy = new PointNodeProxy(node, true);
        proxy.Dispose();
        // A second `Dispose` must not delete again: that delete would throw
        // `InvalidOperationException`, and `IsFreed` only returns true because the single earlier
        // delete already happened.
        proxy.Dispose();
        Assert.True(Native.IsFreed(node));

        PointNode* borrowed = Native.Block<PointNode>();
        // The single-argument constructor gives a borrowed proxy, so the block survives `Dispose`
        // and is freed by `IsFreed`.
        new PointNodeProxy(borrowed).Dispose();
        Assert.False(Native.IsFreed(borrowed));
    }

    [Fact]
    public void OwnedValueProxiesReleaseOnceAndBorrowedOnesNever()
    {
        CameraInfo* camera = Native.Block<CameraInfo>();
        var owned = new CameraInfoProxy(camera, true);
        owned.Dispose();
        owned.Dispose();
        Assert.True(Native.IsFreed(camera));

        ColorWithTransparency* colour = Native.Block<ColorWithTransparency>();
        ColorWithTransparencyProxy borrowed = null;
        // A proxy from `ConvertColorWithTransparencyFromNative` is borrowed like the `LineSegment`
        // one. `Dispose` keeps the colour block, and `IsFreed` frees it afterwards.
        Module1.ConvertColorWithTransparencyFromNative(colour, ref borrowed);
        borrowed.Dispose();
        Assert.False(Native.IsFreed(colour));
    }
}
