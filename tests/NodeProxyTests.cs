using Autodesk.Revit.Proxy.DB;
using Xunit;

public unsafe class NodeProxyTests
{
    [Fact]
    public void CreatorsAndWrappersGiveProxiesOverTheNativeNode()
    {
        ViewNode* node = (ViewNode*)Module1.@new(8);
        var owned = Assert.IsType<ViewNodeProxy>(Module1.ViewNodeProxy_ViewNode_Creator(node, true));
        Assert.True(owned.getNativeObjectAsViewNode() == node);

        ViewNodeProxy wrapped = null;
        Module1.ViewNodeFromNative(node, ref wrapped);
        Assert.True(wrapped.getNativeObjectAsViewNode() == node);
        wrapped.Dispose();

        Module1.ViewNodeFromNative(null, ref wrapped);
        Assert.Null(wrapped);
        owned.Dispose();
    }
}
