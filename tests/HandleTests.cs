/*
 * Exercises the ownership helpers of Module1 on blocks obtained from Native.Block and placed in
 * handle slots with Native.Slot. The tests check that Peek, Take and Move hand a pointer on
 * without freeing it, and that Release and Destroy free the storage when asked and leave the slot
 * zero. They also check that empty slots are skipped, and that the CHandle, unique-pointer,
 * GC-handle and reference-count helpers move, copy or reset their values. Each test reads slots
 * back with Native.Read and compares raw pointer values.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class HandleTests
{
    [Fact]
    public void TakePeekAndReleaseHandOverOrDestroyTheObject()
    {
        FormattedText* text = Native.Block<FormattedText>();
        var slot = Native.Slot<FormattedTextHandle>(text);
        // Peek returns the object and leaves the slot full, which the IsNull check after it
        // confirms.
        Assert.True(Module1.PeekFormattedTextHandle(&slot) == text);
        Assert.False(Module1.IsNullFormattedTextHandle(&slot, null));
        // Take returns the same object and empties the slot, but the block is still alive, so the
        // caller now owns it.
        Assert.True(Module1.TakeFormattedTextHandle(&slot) == text);
        Assert.True(Module1.IsNullFormattedTextHandle(&slot, null));
        Assert.False(Native.IsFreed(text));

        CameraInfo* camera = Native.Block<CameraInfo>();
        var cameraSlot = Native.Slot<CameraInfoHandle>(camera);
        // Release both empties the slot and frees the object, unlike Take.
        Module1.ReleaseCameraInfoHandle(&cameraSlot);
        Assert.True(Module1.IsNullNativeHandle(&cameraSlot, null));
        Assert.True(Native.IsFreed(camera));
    }

    [Fact]
    public void ReleaseFreesThroughTheRightFunctionAndSkipsAnEmptySlot()
    {
        void* assetBlock = Native.Block<RenderingAsset>(), transformBlock = Native.Block<TransformNative>();
        void* colourBlock = Native.Block<ColorWithTransparency>(), nurbsBlock = Native.Block<NurbsSurfaceData>();
        var asset = Native.Slot<RenderingAssetHandle>(assetBlock);
        var transform = Native.Slot<TransformHandle>(transformBlock);
        var colour = Native.Slot<ColorWithTransparencyHandle>(colourBlock);
        var nurbs = Native.Slot<NurbsSurfaceDataHandle>(nurbsBlock);
        // Each kind of handle is released through its own function. Afterwards every block is
        // freed and every slot reads zero; the four reads are OR-ed so one assertion covers all of
        // them.
        Module1.ReleaseRenderingAssetHandle(&asset);
        Module1.ReleaseTransformHandle(&transform);
        Module1.ReleaseColorWithTransparencyHandle(&colour);
        Module1.ReleaseNurbsSurfaceDataHandle(&nurbs);
        Assert.True(Native.IsFreed(assetBlock) && Native.IsFreed(transformBlock) && Native.IsFreed(colourBlock) && Native.IsFreed(nurbsBlock));
        Assert.Equal(0, Native.Read(asset) | Native.Read(transform) | Native.Read(colour) | Native.Read(nurbs));

        // Releasing the now-empty slots again must do nothing, not free a second time. The nurbs
        // slot is also passed to the release functions of two other types, which must treat its
        // zero value as empty too.
        Module1.ReleaseRenderingAssetHandle(&asset);
        Module1.ReleaseTransformHandle(&transform);
        Module1.ReleaseColorWithTransparencyHandle(&colour);
        Module1.ReleaseFailureMessageHandle((FailureMessageHandle*)&nurbs);
        Module1.ReleaseDoubleParameterValueHandle((DoubleParameterValueHandle*)&nurbs);
        Assert.True(Module1.IsNullNurbsSurfaceHandle(&nurbs, null));
    }

    [Fact]
    public void MoveAndSetLeaveTheObjectInExactlyOneSlot()
    {
        FailureMessage* message = Native.Block<FailureMessage>();
        var source = Native.Slot<FailureMessageHandle>(message);
        var target = default(FailureMessageHandle);
        // Move leaves the object in target and zero in source.
        Module1.MoveFailureMessageHandle(&target, &source);
        Assert.Equal((long)message, Native.Read(target));
        Assert.Equal(0, Native.Read(source));
        // Moving a slot onto itself must keep the object rather than empty the slot.
        Module1.MoveFailureMessageHandle(&target, &target);
        Assert.Equal((long)message, Native.Read(target));

        var special = Native.Slot<SpecialParameterValueHandle>(message);
        var parameter = default(ParameterValueHandle);
        // The move works across handle types, from the special slot into a general parameter slot.
        Module1.MoveSpecialParameterValueHandle(&parameter, &special, null);
        Assert.Equal((long)message, Native.Read(parameter));
        Assert.Equal(0, Native.Read(special));

        var colour = default(ColorWithTransparencyHandle);
        Module1.SetColorWithTransparencyHandle(&colour, (ColorWithTransparency*)message);
        Assert.True(Module1.TakeColorWithTransparencyHandle(&colour) == message);

        var movable = Native.Slot<MovableHandle>(message);
        // The copy slot starts non-zero so the assertion shows that CopyMovableHandle overwrites
        // it.
        var copy = Native.Slot<MovableHandle>((void*)1);
        Module1.CopyMovableHandle(&copy, &movable);
        Assert.Equal((long)message, Native.Read(copy));
        // Only target is released. Source, special and colour were emptied, while movable and copy
        // still hold the same pointer, so releasing one of those as well would free the block
        // twice.
        Module1.ReleaseFailureMessageHandle(&target);
        Assert.True(Native.IsFreed(message));
    }

    [Fact]
    public void CHandleAndUniquePointerMoveOwnership()
    {
        var handle = default(ATL.CHandle);
        // The small integers serve only as values to store and compare.
        Module1.AttachHandle(&handle, (void*)42);
        var other = default(ATL.CHandle);
        // Assign moves the handle, so the source reads zero afterwards. DetachHandle then returns
        // 42 and empties the target in turn.
        Module1.Assign(&other, &handle);
        Assert.Equal(0, Native.Read(handle));
        Assert.Equal(42, (long)Module1.DetachHandle(&other));
        Assert.Equal(0, Native.Read(other));

        var unique = Native.Slot<std.nm>((void*)7);
        var moved = default(std.pd);
        // The move leaves the value in the new slot and zero in the unique pointer, and HasValue
        // read through the old slot reports false. Get then returns 7 without emptying anything.
        Module1.MoveFromUniquePtr(&moved, &unique);
        Assert.True(Module1.HasValue(&moved));
        Assert.Equal(0, Native.Read(unique));
        Assert.False(Module1.HasValue((std.pd*)&unique));
        Assert.Equal(7, (long)Module1.Get(&moved));

        var released = Native.Slot<std.nm>((void*)9);
        // Release hands back the stored value and leaves the slot zero.
        Assert.Equal(9, (long)Module1.Release(&released));
        Assert.Equal(0, Native.Read(released));

        OnDetachedField.OnDetachedFieldConcept* current = (OnDetachedField.OnDetachedFieldConcept*)3;
        void* next = (void*)5;
        // Exchange writes the new value into current and returns the old one.
        Assert.Equal(3, (long)Module1.Exchange(&current, &next));
        Assert.Equal(5, (long)current);
    }

    /// <summary>
    /// Bit 1 frees (by the sized delete when bit 4 is set, else by the host's Free), and the
    /// destructor always runs; the same pointer comes back.
    /// </summary>
    [Fact]
    public void DestroyFlagsDecideWhetherTheStorageIsFreed()
    {
        // These four values cover neither bit, bit 1 alone, bit 4 alone and both bits. Bit 4
        // without bit 1 must still leave the storage in place.
        foreach (uint flags in new uint[] { 0, 1, 4, 5 })
        {
            DoubleParameterValue* value = Native.Block<DoubleParameterValue>();
            Assert.True(Module1.DestroyDoubleParameterValue(value, flags) == value);
            Assert.Equal((flags & 1) != 0, Native.IsFreed(value));

            RenderingAsset* asset = Native.Block<RenderingAsset>();
            Assert.True(Module1.DestroyRenderingAsset(asset, flags) == asset);
            Assert.Equal((flags & 1) != 0, Native.IsFreed(asset));

            GSymbolGRepId* id = Native.Block<GSymbolGRepId>();
            Assert.True(Module1.DestroyGSymbolGRepId(id, flags) == id);
            Assert.Equal((flags & 1) != 0, Native.IsFreed(id));

            LineSegment* segment = Native.Block<LineSegment>();
            Assert.True(Module1.DeleteLineSegment(segment, flags) == segment);
            Assert.Equal((flags & 1) != 0, Native.IsFreed(segment));
        }
    }

    [Fact]
    public void GcHandleBoxesHoldAndFreeTheirTargets()
    {
        var slot = default(GcHandleRef);
        // The slot needs AllocHandle before SetHandleTarget can give it a target.
        Module1.AllocHandle(&slot);
        Module1.SetHandleTarget(&slot, "target");
        Assert.Equal("target", Module1.GetGcHandleTarget((GcHandlePtr*)&slot));

        var copy = default(GcHandlePtr);
        // AssignGcHandle gives copy a handle of its own. After the original is freed and reads
        // zero, copy still reaches the target, and freeing copy zeroes it as well.
        Module1.AssignGcHandle(&copy, (GcHandlePtr*)&slot);
        Module1.FreeHandle(&slot);
        Assert.Equal(0, Native.Read(slot));
        Assert.Equal("target", Module1.GetGcHandleTarget(&copy));
        Module1.FreeGcHandle(&copy);
        Assert.Equal(0, Native.Read(copy));

        var type = default(APIUnmanagedBoxes.TypeObjectHandle);
        // The type handle slot holds a GCHandle in IntPtr form, as FromIntPtr reading typeCopy
        // shows. The copy still resolves to typeof(string) after the original is freed.
        Module1.AllocateTypeHandle(&type, typeof(string));
        var typeCopy = default(APIUnmanagedBoxes.TypeObjectHandle);
        Module1.CopyTypeHandle(&typeCopy, (APIUnmanagedBoxes.TypeObjectHandle*)&type);
        Module1.FreeTypeHandle((APIUnmanagedBoxes.TypeObjectHandle*)&type);
        Assert.Equal(0, Native.Read(type));
        Assert.Equal(typeof(string), GCHandle.FromIntPtr((nint)Native.Read(typeCopy)).Target);
        Module1.FreeTypeHandle(&typeCopy);
    }

    [Fact]
    public void ReferenceCountAssignmentResetsTheCount()
    {
        int count = 5, other = 3;
        // Assignment sets the target count to zero whatever the source holds, for all three count
        // types, and the source stays 3 as the last assertion checks. Constructing a count also
        // starts it at zero.
        Module1.Assign((ReferenceCount*)&count, (ReferenceCount*)&other);
        Assert.Equal(0, count);
        count = 5;
        Module1.Assign((PrivateReferenceCount*)&count, (PrivateReferenceCount*)&other);
        Assert.Equal(0, count);
        count = 5;
        Module1.Assign((ThreadSafeReferenceCount*)&count, (ThreadSafeReferenceCount*)&other);
        Assert.Equal(0, count);
        count = 5;
        Module1.ConstructReferenceCount((ReferenceCount*)&count);
        Assert.Equal(0, count);
        Assert.Equal(3, other);
    }
}
