/*
 * Checks the bridge registrations and the export-context conversion. The first test calls each
 * create function twice. Each time it expects a creator of the given type under the interface, and
 * the second call must leave a new instance in place of the first. The second test checks that the
 * handle forms return their argument and register a creator. The third sends a context to native
 * memory through a GC handle and back, then sends null with PassNullToNative.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Xunit;

public unsafe class BridgeTests
{
    [Fact]
    public void EachBridgeRegistersItsCreatorForItsInterface()
    {
        // Each row pairs a create function with the creator type it should register and the
        // interface it registers under.
        var bridges = new (Action create, Type creator, Type contract)[]
        {
            (Module1.CreateExportContextBridge, typeof(IExportContextBridgeCreator), typeof(IExportContextBase)),
            (Module1.CreateExportContextBaseBridge, typeof(IExportContextBaseBridgeCreator), typeof(IExportContextBaseBase)),
            (Module1.CreateExportContext2DBridge, typeof(IExportContext2DBridgeCreator), typeof(IExportContext2DBase)),
            (Module1.CreateModelExportContextBridge, typeof(IModelExportContextBridgeCreator), typeof(IModelExportContextBase)),
            (Module1.CreateModelExportContextWithSolidBridge, typeof(IModelExportContextWithSolidBridgeCreator), typeof(IModelExportContextWithSolidBase)),
            (Module1.CreatePhotoRenderContextBridge, typeof(IPhotoRenderContextBridgeCreator), typeof(IPhotoRenderContextBase)),
        };
        foreach (var (create, creator, contract) in bridges)
        {
            create();
            var first = MapOfBridgeCreators.get(contract);
            Assert.IsType(creator, first);
            create();
            // The map keeps one creator per interface, so a second create leaves a new instance in
            // place of the first.
            Assert.NotSame(first, MapOfBridgeCreators.get(contract));
        }
    }

    [Fact]
    public void HandleFormsRegisterAndReturnTheirArgument()
    {
        // The test compares the returned pointer with its argument and does not read through it.
        var constructor = (Bridge.IPhotoRenderContextBridgeCreatorConstructor*)16;
        Assert.True(Module1.CreatePhotoRenderContextBridgeHandle(constructor) == constructor);
        Assert.IsType<IPhotoRenderContextBridgeCreator>(MapOfBridgeCreators.get(typeof(IPhotoRenderContextBase)));
        var model = (Bridge.IModelExportContextBridgeCreatorConstructor*)24;
        Assert.True(Module1.CreateModelExportContextBridgeHandle(model) == model);
    }

    [Fact]
    public void ExportContextsReachTheNativeSideThroughAGcHandle()
    {
        IExportContextBase context = new Context();
        var handle = default(ExportContextHandle);
        // A null parameter is passed because the context is not null.
        Module1.ExportContextBaseToNative(ref context, &handle, null);
        // The native slot holds a GC handle to the same object; the handle is freed next, so no
        // handle keeps the context alive.
        Assert.Same(context, Module1.GetGcHandleTarget((GcHandlePtr*)&handle));
        Module1.FreeGcHandle((GcHandlePtr*)&handle);

        context = null;
        // The slot is set to 3 right after allocation, so reading 0 afterwards proves that the
        // conversion wrote a null handle instead of leaving the slot as it was.
        long* slot = Native.Block<long>();
        *slot = 3;
        Module1.ExportContextBaseToNative(ref context, (ExportContextHandle*)slot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNullToNative, "context"));
        Assert.Equal(0, *slot);
        Module1.delete(slot);
    }

    private class Context : IExportContextBase
    {
        /// <summary>
        /// Start returns true and each Begin callback returns Proceed, so no callback asks to stop
        /// or skip.
        /// </summary>
        public bool Start() => true;
        public void Finish() { }
        public bool IsCanceled() => false;
        public RenderNodeActionProxy OnViewBegin(ViewNodeProxy node) => RenderNodeActionProxy.Proceed;
        public void OnViewEnd(ElementIdProxy elementId) { }
        public RenderNodeActionProxy OnElementBegin(ElementIdProxy elementId) => RenderNodeActionProxy.Proceed;
        public void OnElementEnd(ElementIdProxy elementId) { }
        public RenderNodeActionProxy OnInstanceBegin(InstanceNodeProxy node) => RenderNodeActionProxy.Proceed;
        public void OnInstanceEnd(InstanceNodeProxy node) { }
        public RenderNodeActionProxy OnLinkBegin(LinkNodeProxy node) => RenderNodeActionProxy.Proceed;
        public void OnLinkEnd(LinkNodeProxy node) { }
        public RenderNodeActionProxy OnFaceBegin(FaceNodeProxy node) => RenderNodeActionProxy.Proceed;
        public void OnFaceEnd(FaceNodeProxy node) { }
        public void OnRPC(RPCNodeProxy node) { }
        public void OnLight(LightNodeProxy node) { }
        public void OnMaterial(MaterialNodeProxy node) { }
        public void OnPolymesh(PolymeshTopologyProxy node) { }
    }
}
