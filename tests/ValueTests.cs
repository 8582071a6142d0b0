/*
 * Round-trips plain values, enums, element ids, GUIDs, strings, handles and native vectors between
 * stack or `Native.Block` memory and managed values or proxies. Pointers to locals are cast to the
 * native types so each converter reads or writes raw bytes directly. Handle tests seed a handle
 * with `Native.Slot`, then check that conversion empties it and hands the block to an owned proxy.
 * Vector tests read a native vector as three pointers.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Xunit;

public unsafe class ValueTests
{
    [Fact]
    public void PlainValuesCrossBothWays()
    {
        int number = 41, numberBack = 0;
        Module1.ConvertIntFromNative(&number, ref numberBack);
        Assert.Equal(41, numberBack);
        Module1.ConvertIntToNative(ref numberBack, &number, null);
        double real = 2.5, realBack = 0;
        Module1.ConvertDoubleFromNative(&real, ref realBack);
        Assert.Equal(2.5, realBack);

        // The byte 2 is read through a `bool` pointer and still yields true, so any nonzero byte
        // counts as true, not only 1.
        byte raw = 2;
        bool flag = false;
        Module1.BoolFromNative((bool*)&raw, ref flag);
        Assert.True(flag);
        raw = 0;
        Module1.ConvertBoolFromNative((bool*)&raw, ref flag, default);
        Assert.False(flag);

        // The packed colour must come back unchanged in `colour.Value`. No channels are split or
        // reordered on the way.
        uint packed = 0x00FF8040;
        ColorProxy colour = null;
        Module1.ConvertColorFromNative(&packed, ref colour);
        Assert.Equal(packed, colour.Value);

        int style = 3;
        DisplayStyleProxy managedStyle = default;
        Module1.ConvertDisplayStyleFromNative((DisplayStyle.Enum*)&style, ref managedStyle, default);
        Assert.Equal(3, (int)managedStyle);
        var action = RenderNodeActionProxy.Skip;
        int nativeAction = 0;
        // `Skip` is expected to become native value 1 and to convert back to `Skip` from that same
        // integer.
        Module1.ConvertRenderNodeActionToNative(ref action, (RenderNodeAction.Enum*)&nativeAction, null, default);
        Assert.Equal(1, nativeAction);
        Module1.ConvertRenderNodeActionFromNative((RenderNodeAction.Enum*)&nativeAction, ref action, default);
        Assert.Equal(RenderNodeActionProxy.Skip, action);
    }

    [Fact]
    public void ElementIdsAndGuidsCopyTheirValue()
    {
        // 123456789012 is larger than `int.MaxValue` (2147483647), so an equal round trip shows
        // all 64 bits of the id are kept.
        long id = 123456789012;
        ElementIdProxy proxy = null;
        Module1.ElementIdFromNative((ElementId*)&id, ref proxy);
        long back = 0;
        Module1.ConvertElementIdToNative(proxy, (ElementId*)&back, null, default);
        Assert.Equal(id, back);

        var guid = Guid.NewGuid();
        var managed = Guid.Empty;
        // The GUID's own 16 bytes are read as a `GUIDvalue`, and the managed result must equal the
        // original.
        Module1.GuidFromNative((GUIDvalue*)&guid, ref managed);
        Assert.Equal(guid, managed);
    }

    [Fact]
    public void StringsCrossThroughAStrings()
    {
        var text = default(AString);
        // The "ç" checks that a non-ASCII character survives the trip into an `AString` and back.
        Module1.ConvertStringToNative("façade", &text, null, default);
        string back = null;
        Module1.AStringToManaged(&text, ref back);
        Assert.Equal("façade", back);

        var formatted = default(AString);
        // `fixed` pins the format and both arguments for the native call. The two trailing nulls
        // fill unused argument slots, and each `%s` takes the next argument in order, giving "one
        // of two".
        fixed (char* format = "%s of %s", first = "one", second = "two")
            Module1.FormatIntoNativeString(&formatted, format, first, second, null, null);
        Module1.ConvertNativeStringToManaged(&formatted, ref back);
        Assert.Equal("one of two", back);
    }

    [Fact]
    public void HandlesHandTheirObjectToAnOwnedProxy()
    {
        CameraInfo* camera = Native.Block<CameraInfo>();
        // `Native.Slot` writes the block pointer into the first pointer-sized bytes of an
        // otherwise zeroed handle.
        var slot = Native.Slot<CameraInfoHandle>(camera);
        CameraInfoProxy proxy = null;
        Module1.ConvertCameraInfoFromNative(&slot, ref proxy);
        // Conversion moves the object out of the handle: the slot reads 0 afterwards, and
        // disposing the proxy frees the block.
        Assert.Equal(0, Native.Read(slot));
        proxy.Dispose();
        Assert.True(Native.IsFreed(camera));
        // The handle is now empty, so converting it again sets the proxy to null.
        Module1.ConvertCameraInfoFromNative(&slot, ref proxy);
        Assert.Null(proxy);

        NurbsSurfaceData* nurbs = Native.Block<NurbsSurfaceData>();
        var nurbsSlot = Native.Slot<NurbsSurfaceDataHandle>(nurbs);
        NurbsSurfaceDataProxy nurbsProxy = null;
        Module1.ConvertNurbsSurfaceDataFromNative(&nurbsSlot, ref nurbsProxy, default);
        Assert.Equal(0, Native.Read(nurbsSlot));
        nurbsProxy.Dispose();
        Assert.True(Native.IsFreed(nurbs));

        TransformNative* transform = Native.Block<TransformNative>();
        var transformSlot = Native.Slot<TransformHandle>(transform);
        TransformProxy transformProxy = null;
        Module1.ConvertTransformFromNative(&transformSlot, ref transformProxy);
        // The transform handle is checked with `IsNullTransformHandle` rather than `Native.Read`,
        // but it must likewise be empty after conversion.
        Assert.True(Module1.IsNullTransformHandle(&transformSlot, null));
        transformProxy.Dispose();
        Assert.True(Native.IsFreed(transform));
    }

    [Fact]
    public void PointListsBecomeXyzListsInOrder()
    {
        // The first two pointers span six doubles, giving two points (1,2,3) and (4,5,6). The 99
        // lies between the second and third pointers and must not become a point.
        double* points = stackalloc double[] { 1, 2, 3, 4, 5, 6, 99 };
        double** vector = stackalloc double*[] { points, points + 6, points + 7 };
        IList<XYZProxy> list = null;
        Module1.ConvertXyzListFromNative((PointListNative*)vector, ref list);
        Assert.Equal(2, list.Count);
        Assert.Equal((1.0, 2.0, 3.0), (list[0].X, list[0].Y, list[0].Z));
        Assert.Equal((4.0, 5.0, 6.0), (list[1].X, list[1].Y, list[1].Z));
    }

    [Fact]
    public void ElementIdListsBecomeNativeVectors()
    {
        IList<ElementIdProxy> ids = new List<ElementIdProxy>();
        foreach (long value in new long[] { 5, 8, 13 })
            ids.Add(new ElementIdProxy(*(ElementId*)&value));
        var handle = default(ElementIdArrayHandle);
        Module1.ElementIdListToNative(ref ids, &handle, null);
        // The handle holds a pointer to three pointers. Their difference of 3 is the element
        // count, and the third equals the second, so the vector was filled to exactly its size.
        long** vector = (long**)Native.Read(handle);
        Assert.Equal(3, vector[1] - vector[0]);
        Assert.True(vector[2] == vector[1]);
        Assert.Equal(new long[] { 5, 8, 13 }, new ReadOnlySpan<long>(vector[0], 3).ToArray());

        ids = null;
        // A null list with option 0 throws `ArgumentNullExceptionProxy` even though the
        // destination pointer is also null.
        Assert.Throws<Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy>(() => Module1.ElementIdListToNative(ref ids, null, new ManagedProxyToNativeParameter(0, "ids")));
    }

    [Fact]
    public void NativeExceptionsCarryTheirErrorCodes()
    {
        // Each null is cast only to pick a `GetErrorCode` overload by exception type, and the
        // expected number is paired with that type.
        var codes = new (Err code, int expected)[]
        {
            (Module1.GetErrorCode((RevitServerNativeException*)null), 1),
            (Module1.GetErrorCode((RevitServerCommunicationNativeException*)null), 116),
            (Module1.GetErrorCode((RevitServerLowDiskSpaceNativeException*)null), 141),
            (Module1.GetErrorCode((RevitServerUnauthorizedNativeException*)null), 136),
            (Module1.GetErrorCode((RevitServerUnauthenticatedUserNativeException*)null), 137),
            (Module1.GetErrorCode((RevitServerCollaborationNotAvailableNativeException*)null), 145),
            (Module1.GetErrorCode((RevitServerModelAlreadyExistsNativeException*)null), 144),
            (Module1.GetErrorCode((RevitServerModelNameBreaksConventionNativeException*)null), 160),
            (Module1.GetErrorCode((CentralModelException*)null), 1),
            (Module1.GetErrorCode((ServerModelCorruptedException*)null), 1),
            (Module1.GetErrorCode((CentralFileCommunicationException*)null), 58),
            (Module1.GetErrorCode((CentralModelAccessDeniedException*)null), 119),
            (Module1.GetErrorCode((CentralModelContentionException*)null), 118),
            (Module1.GetErrorCode((CheckoutElementsRequestTooLargeException*)null), 157),
            (Module1.GetErrorCode((CentralModelIncompatibleOverwrittenException*)null), 121),
            (Module1.GetErrorCode((CentralModelIsOldVersionException*)null), 122),
            (Module1.GetErrorCode((CentralModelMissingException*)null), 135),
            (Module1.GetErrorCode((CentralModelHasNewVersionException*)null), 134),
            (Module1.GetErrorCode((CentralModelAlreadyExistsException*)null), 144),
        };
        foreach (var (code, expected) in codes)
            Assert.Equal(expected, (int)code);
    }
}
