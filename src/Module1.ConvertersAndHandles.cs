/*
 * Converts values between managed proxy objects and native structures, and manages the one-pointer
 * handle slots that refer to native objects. Most converters are one-line forwards to Wrap* or
 * *ToNative helpers, or direct copies of ints, doubles, bools and enums. Many come in pairs that
 * differ only by a trailing tag parameter, whose type picks the overload and whose value is never
 * read. Each handle is read and written as a long in its first eight bytes, with zero meaning
 * empty: Take* hands the pointer out and empties the slot, Peek* reads it unchanged, Release*
 * destructs, frees and empties it, and Destroy* runs a destructor and then frees storage according
 * to flag bits. The GCHandle helpers store a GCHandle in the same kind of slot, and each slot
 * filled by them holds its own handle that needs its own Free.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
internal partial class Module1
{
    /// <summary>
    /// The proxy arrives by ref but is passed on by value, so nothing here reassigns the caller's
    /// variable; the native pointer-to-pointer and convParam go through to RPCNodeToNative
    /// unchanged.
    /// </summary>
    internal static unsafe void ConvertRpcNodeToNative(ref global::Autodesk.Revit.Proxy.DB.RPCNodeProxy managedObj, RPCNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => RPCNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertLightNodeToNative(ref global::Autodesk.Revit.Proxy.DB.LightNodeProxy managedObj, LightNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => LightNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertMaterialNodeToNative(ref global::Autodesk.Revit.Proxy.DB.MaterialNodeProxy managedObj, MaterialNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => MaterialNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPolymeshTopologyToNative(ref global::Autodesk.Revit.Proxy.DB.PolymeshTopologyProxy managedObj, PolymeshTopology** nativeObj, ManagedProxyToNativeParameter convParam)
        => PolymeshTopologyToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// No null check is made here: the native pointer goes straight to WrapCurveNode, which fills
    /// managedObj through the ref parameter.
    /// </summary>
    internal static unsafe void ConvertCurveNodeFromNative(CurveNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.CurveNodeProxy managedObj)
        => WrapCurveNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertPolylineNodeFromNative(PolylineNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.PolylineNodeProxy managedObj)
        => WrapPolylineNode(nativeObj, ref managedObj);

    /// <summary>
    /// A null native pointer gives a null proxy. Otherwise a new LineSegmentProxy is built on the
    /// pointer, with false as its second argument, on every call, so two calls with the same
    /// pointer give two distinct proxy objects.
    /// </summary>
    internal static unsafe void ConvertLineSegmentFromNative(LineSegment* nativeObj, ref global::Autodesk.Revit.Proxy.DB.LineSegmentProxy managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.LineSegmentProxy(nativeObj, false);
    }

    /// <summary>
    /// Same null-to-null rule as the line-segment converter: a new PolylineSegmentsProxy is built
    /// on each call with a non-null pointer.
    /// </summary>
    internal static unsafe void ConvertPolylineSegmentsFromNative(PolylineSegments* nativeObj, ref global::Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy(nativeObj, false);
    }

    /// <summary>
    /// WrapTextNode receives the raw pointer and writes the proxy into managedObj; nothing is
    /// checked first.
    /// </summary>
    internal static unsafe void ConvertTextNodeFromNative(TextNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.TextNodeProxy managedObj)
        => WrapTextNode(nativeObj, ref managedObj);

    /// <summary>
    /// Like the other ToNative forwards, the ref proxy is read but never reassigned, and the helper
    /// writes through the native pointer-to-pointer.
    /// </summary>
    internal static unsafe void ConvertCurveNodeToNative(ref global::Autodesk.Revit.Proxy.DB.CurveNodeProxy managedObj, CurveNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => CurveNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPolylineNodeToNative(ref global::Autodesk.Revit.Proxy.DB.PolylineNodeProxy managedObj, PolylineNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => PolylineNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertLineSegmentToNative(ref global::Autodesk.Revit.Proxy.DB.LineSegmentProxy managedObj, LineSegment** nativeObj, ManagedProxyToNativeParameter convParam)
        => LineSegmentToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPolylineSegmentsToNative(ref global::Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy managedObj, PolylineSegments** nativeObj, ManagedProxyToNativeParameter convParam)
        => PolylineSegmentsToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertTextNodeToNative(ref global::Autodesk.Revit.Proxy.DB.TextNodeProxy managedObj, TextNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => TextNodeToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// The PointNode converters follow the same pattern as the curve converters: FromNative wraps,
    /// ToNative forwards with convParam.
    /// </summary>
    internal static unsafe void ConvertPointNodeFromNative(PointNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.PointNodeProxy managedObj)
        => WrapPointNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertPointNodeToNative(ref global::Autodesk.Revit.Proxy.DB.PointNodeProxy managedObj, PointNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => PointNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertSolidNodeFromNative(SolidNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.SolidNodeProxy managedObj)
        => WrapSolidNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertSolidNodeToNative(ref global::Autodesk.Revit.Proxy.DB.SolidNodeProxy managedObj, SolidNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => SolidNodeToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// Element, face-edge and face-silhouette nodes each get a FromNative and a ToNative forward
    /// with no logic of their own.
    /// </summary>
    internal static unsafe void ConvertElementNodeFromNative(ElementNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ElementNodeProxy managedObj)
        => WrapElementNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertFaceEdgeNodeFromNative(FaceEdgeNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.FaceEdgeNodeProxy managedObj)
        => WrapFaceEdgeNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertFaceSilhouetteNodeFromNative(FaceSilhouetteNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.FaceSilhouetteNodeProxy managedObj)
        => WrapFaceSilhouetteNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertElementNodeToNative(ref global::Autodesk.Revit.Proxy.DB.ElementNodeProxy managedObj, ElementNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => ElementNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertFaceEdgeNodeToNative(ref global::Autodesk.Revit.Proxy.DB.FaceEdgeNodeProxy managedObj, FaceEdgeNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => FaceEdgeNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertFaceSilhouetteNodeToNative(ref global::Autodesk.Revit.Proxy.DB.FaceSilhouetteNodeProxy managedObj, FaceSilhouetteNode** nativeObj, ManagedProxyToNativeParameter convParam)
        => FaceSilhouetteNodeToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// True when the slot's first eight bytes read as a long are zero; the second pointer is
    /// ignored. MarshalAs U1 makes the returned bool cross to native code as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullFormattedTextHandle(FormattedTextHandle* x, void* unused)
        => (*((long*)x) == 0);

    /// <summary>
    /// Same empty-slot test as the formatted-text one, applied to a rendering-asset handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullRenderingAssetHandle(RenderingAssetHandle* x, void* unused)
        => (*((long*)x) == 0);

    /// <summary>
    /// Same empty-slot test, applied to a transform handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullTransformHandle(TransformHandle* x, void* unused)
        => (*((long*)x) == 0);

    /// <summary>
    /// new string(char*) copies characters up to the first null character, so the managed string
    /// does not depend on the AString after this returns.
    /// </summary>
    internal static unsafe void ConvertNativeStringToManaged(AString* nativeObj, ref string managedObj)
        => managedObj = new string(GetAStringChars(nativeObj));

    internal static unsafe void ConvertIntFromNative(int* nativeObj, ref int managedObj)
        => managedObj = *nativeObj;

    /// <summary>
    /// convParam is not used for plain ints; the managed value is written straight into the native
    /// location.
    /// </summary>
    internal static unsafe void ConvertIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
        => *nativeObj = managedObj;

    internal static unsafe void ConvertCameraInfoFromNative(CameraInfoHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.CameraInfoProxy managedObj)
    {
        // An empty handle maps to a null proxy, so ToManagedCameraInfo only ever sees a non-empty slot.
        if (*((long*)nativeObj) == 0)
            managedObj = null;
        else
            ToManagedCameraInfo(nativeObj, ref managedObj);
    }

    /// <summary>
    /// An empty transform slot yields null. Only a non-zero slot reaches WrapTransform, which
    /// receives the handle's address rather than the pointer stored inside it.
    /// </summary>
    internal static unsafe void ConvertTransformFromNative(TransformHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.TransformProxy managedObj)
    {
        if (*((long*)nativeObj) == 0)
            managedObj = null;
        else
            WrapTransform(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The document and symbol-id converters forward the raw pointer to their Wrap helpers with no
    /// null check here.
    /// </summary>
    internal static unsafe void ConvertSymbolGeometryIdFromNative(GSymbolGRepId* nativeObj, ref global::Autodesk.Revit.Proxy.DB.SymbolGeometryIdProxy managedObj)
        => WrapSymbolGeometryId(nativeObj, ref managedObj);

    internal static unsafe void ConvertDocumentFromNative(ADocument* nativeObj, ref global::Autodesk.Revit.Proxy.DB.DocumentProxy managedObj)
        => WrapDocument(nativeObj, ref managedObj);

    /// <summary>
    /// The native uint is dereferenced and passed whole to the ColorProxy constructor, so nativeObj
    /// must point at a readable value; there is no null branch.
    /// </summary>
    internal static unsafe void ConvertColorFromNative(uint* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ColorProxy managedObj)
        => managedObj = new global::Autodesk.Revit.Proxy.DB.ColorProxy(*nativeObj);

    internal static unsafe void ConvertDoubleFromNative(double* nativeObj, ref double managedObj)
        => managedObj = *nativeObj;

    /// <summary>
    /// A null pointer maps to a null proxy. Otherwise a new LinePropertiesProxy is built on the
    /// pointer with false as its second argument.
    /// </summary>
    internal static unsafe void ConvertLinePropertiesFromNative(LineProperties* nativeObj, ref global::Autodesk.Revit.Proxy.DB.LinePropertiesProxy managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.LinePropertiesProxy(nativeObj, false);
    }

    internal static unsafe void ConvertXyzListFromNative(PointListNative* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.XYZProxy> managedObj)
    {
        // A default-valued tag is passed for its type, which selects the ConvertArrayFromNative
        // overload that fills managedObj with XYZ proxies.
        _api_proxytype_tag_arr elemProxyType = default(_api_proxytype_tag_arr);
        ConvertArrayFromNative(nativeObj, ref managedObj, elemProxyType);
    }

    /// <summary>
    /// The handle's slot is tested, not the handle address, so a handle that exists but holds
    /// nothing maps to null; WrapAsset receives the handle pointer.
    /// </summary>
    internal static unsafe void ConvertAssetFromNative(RenderingAssetHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Visual.AssetProxy managedObj)
    {
        if (*((long*)nativeObj) == 0)
            managedObj = null;
        else
            WrapAsset(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The native enum is read as an int and cast without a range check, so a value outside the
    /// proxy enum's named members is passed through as is.
    /// </summary>
    internal static unsafe void ConvertHorizontalTextAlignmentFromNative(HorizontalTextAlignment.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy managedObj)
        => managedObj = (global::Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy)(*((int*)nativeObj));

    internal static unsafe void ConvertVerticalTextAlignmentFromNative(VerticalTextAlignment.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy managedObj)
        => managedObj = (global::Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy)(*((int*)nativeObj));

    /// <summary>
    /// An empty formatted-text slot yields null; otherwise WrapFormattedText receives the handle.
    /// </summary>
    internal static unsafe void ConvertFormattedTextFromNative(FormattedTextHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj)
    {
        if (*((long*)nativeObj) == 0)
            managedObj = null;
        else
            WrapFormattedText(nativeObj, ref managedObj);
    }

    /// <summary>
    /// This overload takes a RenderingAsset pointer directly, unlike the handle-based asset
    /// converter above, and performs no null or empty test before WrapAsset.
    /// </summary>
    internal static unsafe void ConvertRenderingAssetFromNative(RenderingAsset* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Visual.AssetProxy managedObj)
        => WrapAsset(nativeObj, ref managedObj);

    internal static unsafe void ConvertColorWithTransparencyFromNative(ColorWithTransparency* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ColorWithTransparencyProxy managedObj)
        => WrapColorWithTransparency(nativeObj, ref managedObj);

    /// <summary>
    /// Hands the stored pointer to the caller and zeroes the slot, so a later Release on this
    /// handle finds it empty and does nothing; the caller now owns the object. An empty slot
    /// returns null.
    /// </summary>
    internal static unsafe GSymbolGRepId* TakeGSymbolGRepIdHandle(GSymbolGRepIdHandle* h)
    {
        var p = (GSymbolGRepId*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// An empty slot skips the destructor and delete but is still zeroed. With a pointer,
    /// DestructGSymbolGRepId runs before delete, so the object is torn down before its storage
    /// goes, and the zeroed slot makes a repeat call a no-op.
    /// </summary>
    internal static unsafe void ReleaseGSymbolGRepIdHandle(GSymbolGRepIdHandle* h)
    {
        var p = (GSymbolGRepId*)*((long*)h);
        if (p != null)
        {
            DestructGSymbolGRepId(p);
            delete(p, 32);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// Same take-and-empty pattern as the symbol-id handle: the caller receives the pointer and the
    /// slot is left at zero.
    /// </summary>
    internal static unsafe ColorWithTransparency* TakeColorWithTransparencyHandle(ColorWithTransparencyHandle* h)
    {
        var p = (ColorWithTransparency*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// Unlike the other Release methods, no destructor is called; the stored value is passed
    /// straight to delete, then the slot is zeroed.
    /// </summary>
    internal static unsafe void ReleaseColorWithTransparencyHandle(ColorWithTransparencyHandle* h)
    {
        delete((void*)*((long*)h), 4);
        *((long*)h) = 0;
    }

    /// <summary>
    /// Stores p over whatever the slot held, without releasing the old value, and returns the same
    /// handle pointer it was given.
    /// </summary>
    internal static unsafe ColorWithTransparencyHandle* SetColorWithTransparencyHandle(ColorWithTransparencyHandle* h, ColorWithTransparency* p)
    {
        *((long*)h) = (long)p;
        return h;
    }

    /// <summary>
    /// The handle itself, not the pointer it holds, goes to DestructArv, and the slot is not zeroed
    /// here.
    /// </summary>
    internal static unsafe void DisposeArvHandle(ArvHandle* h)
        => DestructArv(h);

    /// <summary>
    /// Take for NURBS surface data: returns the pointer and leaves the slot empty.
    /// </summary>
    internal static unsafe NurbsSurfaceData* TakeNurbsSurfaceDataHandle(NurbsSurfaceDataHandle* h)
    {
        var p = (NurbsSurfaceData*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// Destructs and deletes the NURBS data only when the slot is non-empty, then zeroes the slot
    /// in every case so a second call does nothing.
    /// </summary>
    internal static unsafe void ReleaseNurbsSurfaceDataHandle(NurbsSurfaceDataHandle* h)
    {
        var p = (NurbsSurfaceData*)*((long*)h);
        if (p != null)
        {
            DestructNurbsSurfaceData(p);
            delete(p, 56);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// The slot's long is turned back into a GCHandle through the explicit IntPtr conversion, and
    /// Target returns the object it keeps.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object GetGcHandleTarget(GcHandlePtr* h)
        => ((GCHandle)new System.IntPtr((*((long*)h)))).Target;

    /// <summary>
    /// Frees the GCHandle stored in the slot, then zeroes the slot. Calling this again on the
    /// zeroed slot makes GCHandle.Free throw InvalidOperationException, since a zero handle is not
    /// allocated.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcHandlePtr* h)
    {
        ((GCHandle)new System.IntPtr((*((long*)h)))).Free();
        *((long*)h) = 0;
    }

    /// <summary>
    /// Copies by target, not by handle: a new GCHandle is allocated for the object that r refers
    /// to, so h and r end up as two independent handles that each need their own Free. Any handle
    /// already in h is overwritten without being freed.
    /// </summary>
    [SpecialName]
    internal static unsafe GcHandlePtr* AssignGcHandle(GcHandlePtr* h, GcHandlePtr* r)
    {
        *((long*)h) = (long)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((GCHandle)new System.IntPtr((*((long*)r))))
                                                                    .Target);
        return h;
    }

    /// <summary>
    /// GCHandle.Alloc with no type argument makes a Normal handle, which keeps t reachable until
    /// FreeGcHandle is called on this slot.
    /// </summary>
    internal static unsafe GcHandlePtr* AssignGcHandle(GcHandlePtr* h, object t)
    {
        *((long*)h) = (long)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        return h;
    }

    /// <summary>
    /// Teardown pairs DestructSpecialParameterValue with FreeSpecialParameterValue rather than
    /// delete, the same pair DestroySpecialParameterValue uses when flag bit 4 is clear.
    /// </summary>
    internal static unsafe void ReleaseSpecialParameterValueHandle(SpecialParameterValueHandle* h)
    {
        var p = (SpecialParameterValue*)*((long*)h);
        if (p != null)
        {
            DestructSpecialParameterValue(p);
            FreeSpecialParameterValue(p);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// Same shape as the special-parameter release: destruct, free through
    /// FreeDoubleParameterValue, and zero the slot even when it was already empty.
    /// </summary>
    internal static unsafe void ReleaseDoubleParameterValueHandle(DoubleParameterValueHandle* h)
    {
        var p = (DoubleParameterValue*)*((long*)h);
        if (p != null)
        {
            DestructDoubleParameterValue(p);
            FreeDoubleParameterValue(p);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// As with the Arv handle, the handle address goes to DestructAsy and the slot is left as it
    /// is.
    /// </summary>
    internal static unsafe void DisposeAsyHandle(AsyHandle* h)
        => DestructAsy(h);

    /// <summary>
    /// A non-empty slot is destructed and deleted before being zeroed; an empty one is only zeroed.
    /// </summary>
    internal static unsafe void ReleaseFailureMessageHandle(FailureMessageHandle* h)
    {
        var p = (FailureMessage*)*((long*)h);
        if (p != null)
        {
            DestructFailureMessage(p);
            delete(p, 184);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// Moves ownership from o to h: o's pointer is read, o is zeroed, then the pointer is written
    /// to h, so afterwards only h refers to the object. Whatever h held before is overwritten, not
    /// destructed. If h and o are the same slot, the read-zero-write order leaves the pointer in
    /// place.
    /// </summary>
    internal static unsafe FailureMessageHandle* MoveFailureMessageHandle(FailureMessageHandle* h, FailureMessageHandle* o)
    {
        var p = *((long*)o);
        *((long*)o) = 0;
        *((long*)h) = p;
        return h;
    }

    /// <summary>
    /// Same as FreeGcHandle, for GcHandleBox slots: free, then zero.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeGcHandleSecure(GcHandleBox* h)
    {
        ((GCHandle)new System.IntPtr((*((long*)h)))).Free();
        *((long*)h) = 0;
    }

    /// <summary>
    /// Same copy-by-target rule as AssignGcHandle: h gets a freshly allocated handle to r's target,
    /// independent of r.
    /// </summary>
    [SpecialName]
    internal static unsafe GcHandleBox* AssignGcHandleFromHandle(GcHandleBox* h, GcHandleBox* r)
    {
        *((long*)h) = (long)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((GCHandle)new System.IntPtr((*((long*)r))))
                                                                    .Target);
        return h;
    }

    /// <summary>
    /// Hands out the formatted-text pointer and empties the slot, moving ownership to the caller.
    /// </summary>
    internal static unsafe FormattedText* TakeFormattedTextHandle(FormattedTextHandle* h)
    {
        var p = (FormattedText*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// Reads the pointer without clearing the slot, so ownership stays with the handle and the
    /// result is only valid while the handle still holds the object.
    /// </summary>
    internal static unsafe FormattedText* PeekFormattedTextHandle(FormattedTextHandle* h)
        => (FormattedText*)*((long*)h);

    /// <summary>
    /// Destructs and deletes a non-empty slot's object, then zeroes the slot.
    /// </summary>
    internal static unsafe void ReleaseFormattedTextHandle(FormattedTextHandle* h)
    {
        var p = (FormattedText*)*((long*)h);
        if (p != null)
        {
            DestructFormattedText(p);
            delete(p, 24);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// Take for rendering assets: the caller receives the pointer and the slot becomes empty.
    /// </summary>
    internal static unsafe RenderingAsset* TakeRenderingAssetHandle(RenderingAssetHandle* h)
    {
        var p = (RenderingAsset*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// Peek leaves the rendering-asset slot untouched; the handle keeps ownership.
    /// </summary>
    internal static unsafe RenderingAsset* PeekRenderingAssetHandle(RenderingAssetHandle* h)
        => (RenderingAsset*)*((long*)h);

    /// <summary>
    /// Frees through FreeRenderingAsset after the destructor, matching DestroyRenderingAsset when
    /// flag bit 4 is clear.
    /// </summary>
    internal static unsafe void ReleaseRenderingAssetHandle(RenderingAssetHandle* h)
    {
        var p = (RenderingAsset*)*((long*)h);
        if (p != null)
        {
            DestructRenderingAsset(p);
            FreeRenderingAsset(p);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// Take for camera info: returns the pointer and zeroes the slot.
    /// </summary>
    internal static unsafe CameraInfo* TakeCameraInfoHandle(CameraInfoHandle* h)
    {
        var p = (CameraInfo*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// Peek for camera info: no change to the slot or ownership.
    /// </summary>
    internal static unsafe CameraInfo* PeekCameraInfoHandle(CameraInfoHandle* h)
        => (CameraInfo*)*((long*)h);

    /// <summary>
    /// Destructs and deletes the camera info when present, then zeroes the slot.
    /// </summary>
    internal static unsafe void ReleaseCameraInfoHandle(CameraInfoHandle* h)
    {
        var p = (CameraInfo*)*((long*)h);
        if (p != null)
        {
            DestructCameraInfo(p);
            delete(p, 40);
        }
        *((long*)h) = 0;
    }

    /// <summary>
    /// Take for transforms: the stored pointer goes to the caller and the slot is emptied.
    /// </summary>
    internal static unsafe TransformNative* TakeTransformHandle(TransformHandle* h)
    {
        var p = (TransformNative*)*((long*)h);
        *((long*)h) = 0;
        return p;
    }

    /// <summary>
    /// The stored value is passed as a long to FreeTransform with no separate destructor call, then
    /// the slot is zeroed.
    /// </summary>
    internal static unsafe void ReleaseTransformHandle(TransformHandle* h)
    {
        FreeTransform(*((long*)h));
        *((long*)h) = 0;
    }

    /// <summary>
    /// Stores a Normal GCHandle to the Type object in the slot, keeping that Type reachable until
    /// the handle is freed.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.TypeObjectHandle* AllocateTypeHandle(APIUnmanagedBoxes.TypeObjectHandle* h, global::System.Type pObject)
    {
        *((long*)h) = (long)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(pObject);
        return h;
    }

    /// <summary>
    /// h is zeroed before AssignMovableHandle runs, so whatever that call reads from h starts as
    /// empty rather than as leftover memory.
    /// </summary>
    internal static unsafe MovableHandle* CopyMovableHandle(MovableHandle* h, MovableHandle* other)
    {
        *((long*)h) = 0;
        AssignMovableHandle(h, other);
        return h;
    }

    /// <summary>
    /// The destructor always runs; bit 1 decides whether storage is released and bit 4 picks how.
    /// flags 0: destruct only. flags 1: destruct, then FreeDoubleParameterValue. flags 5: destruct,
    /// then delete. flags 4 alone frees nothing. h is returned in every case, even after its
    /// storage is released, so the result is only an address.
    /// </summary>
    internal static unsafe void* DestroyDoubleParameterValue(DoubleParameterValue* h, uint flags)
    {
        DestructDoubleParameterValue(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
                FreeDoubleParameterValue(h);
            else
                delete(h, 32);
        }
        return h;
    }

    /// <summary>
    /// Same flag handling as the double-parameter version: bit 1 releases storage, and bit 4
    /// switches from FreeSpecialParameterValue to delete.
    /// </summary>
    internal static unsafe void* DestroySpecialParameterValue(SpecialParameterValue* h, uint flags)
    {
        DestructSpecialParameterValue(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
                FreeSpecialParameterValue(h);
            else
                delete(h, 32);
        }
        return h;
    }

    /// <summary>
    /// Only bit 1 is tested: with it the object is destructed and deleted, without it only
    /// destructed. Other bits have no effect.
    /// </summary>
    internal static unsafe void* DestroyGSymbolGRepId(GSymbolGRepId* h, uint flags)
    {
        DestructGSymbolGRepId(h);
        if ((flags & 1) != 0)
            delete(h, 32);
        return h;
    }

    /// <summary>
    /// Same single-bit rule as the symbol-id version, for NURBS surface data.
    /// </summary>
    internal static unsafe void* DestroyNurbsSurfaceData(NurbsSurfaceData* h, uint flags)
    {
        DestructNurbsSurfaceData(h);
        if ((flags & 1) != 0)
            delete(h, 56);
        return h;
    }

    /// <summary>
    /// Bit 1 decides whether the failure message's storage is deleted after its destructor runs.
    /// </summary>
    internal static unsafe void* DestroyFailureMessage(FailureMessage* h, uint flags)
    {
        DestructFailureMessage(h);
        if ((flags & 1) != 0)
            delete(h, 184);
        return h;
    }

    /// <summary>
    /// Bit 1 decides whether the formatted text is deleted after destruction; the returned pointer
    /// is h either way.
    /// </summary>
    internal static unsafe void* DestroyFormattedText(FormattedText* h, uint flags)
    {
        DestructFormattedText(h);
        if ((flags & 1) != 0)
            delete(h, 24);
        return h;
    }

    /// <summary>
    /// Three-way choice like the parameter values: bit 1 clear keeps storage, bit 1 with bit 4
    /// clear calls FreeRenderingAsset, and bits 1 and 4 together call delete.
    /// </summary>
    internal static unsafe void* DestroyRenderingAsset(RenderingAsset* h, uint flags)
    {
        DestructRenderingAsset(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
                FreeRenderingAsset(h);
            else
                delete(h, 112);
        }
        return h;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe double* IdentityDoublePointer(double* value)
        => value;

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Err* IdentityErr(Err* value)
        => value;

    /// <summary>
    /// The refclass tag is not read; it only distinguishes this overload by type before forwarding
    /// to DocumentToNative.
    /// </summary>
    internal static unsafe void ConvertDocumentToNative(ref global::Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => DocumentToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// The native bool is read as a byte and any non-zero value counts as true, so a stored 2
    /// becomes true just as 1 does.
    /// </summary>
    internal static unsafe void ConvertBoolFromNative(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit proxyTypeTag)
        => managedObj = *(byte*)nativeObj != 0;

    internal static unsafe void ConvertBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit proxyTypeTag)
        => *nativeObj = managedObj;

    /// <summary>
    /// The enum round trip is a plain int reinterpretation in both directions, with no validation
    /// of the value.
    /// </summary>
    internal static unsafe void ConvertDisplayStyleFromNative(DisplayStyle.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.DisplayStyleProxy managedObj, _api_proxytype_tag_enum proxyTypeTag)
        => managedObj = (global::Autodesk.Revit.Proxy.DB.DisplayStyleProxy)(*((int*)nativeObj));

    internal static unsafe void ConvertDisplayStyleToNative(ref global::Autodesk.Revit.Proxy.DB.DisplayStyleProxy managedObj, DisplayStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum proxyTypeTag)
        => *((int*)nativeObj) = (int)managedObj;

    internal static unsafe void ConvertViewToNative(ref global::Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass proxyTypeTag)
        => ViewToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// Unlike most ToNative converters, the ElementId proxy is taken by value and the native
    /// ElementId is filled in place rather than through a pointer-to-pointer.
    /// </summary>
    internal static unsafe void ConvertElementIdToNative(global::Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_elementid proxyTypeTag)
        => ElementIdToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// The GUID is copied into managedObj by CopyGuidFromNative; the tag only picks the overload.
    /// </summary>
    internal static unsafe void ConvertGuidFromNative(GUIDvalue* nativeObj, ref global::System.Guid managedObj, _api_proxytype_tag_guidvalue proxyTypeTag)
        => CopyGuidFromNative(nativeObj, ref managedObj);

    internal static unsafe void ConvertSubelementToNative(ref global::Autodesk.Revit.Proxy.DB.SubelementProxy managedObj, Subelement** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => SubelementToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertSurfaceToNative(ref global::Autodesk.Revit.Proxy.DB.SurfaceProxy managedObj, Surface** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => SurfaceToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// An empty NURBS handle yields null; only a non-empty one reaches WrapNurbsSurfaceData, which
    /// receives the handle.
    /// </summary>
    internal static unsafe void ConvertNurbsSurfaceDataFromNative(NurbsSurfaceDataHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.NurbsSurfaceDataProxy managedObj,
        _api_proxytype_tag_owner proxyTypeTag)
    {
        if (*((long*)nativeObj) == 0)
            managedObj = null;
        else
            WrapNurbsSurfaceData(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The string is taken by value and StringToNative writes into the caller's AString.
    /// </summary>
    internal static unsafe void ConvertStringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring proxyTypeTag)
        => StringToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// char* and ushort* both point at 16-bit units, so the cast reinterprets the four arguments
    /// without converting any characters.
    /// </summary>
    internal static unsafe void FormatIntoNativeString(AString* h, char* fmt, char* arg1, char* arg2, char* arg3, char* arg4)
        => FormatAString(h, fmt, (ushort*)arg1, (ushort*)arg2, (ushort*)arg3, (ushort*)arg4);

    internal static unsafe void ConvertViewNodeFromNative(ViewNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ViewNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapViewNode(nativeObj, ref managedObj);

    /// <summary>
    /// The managed enum's integer value is written straight over the native enum storage.
    /// </summary>
    internal static unsafe void ConvertRenderNodeActionToNative(ref global::Autodesk.Revit.Proxy.DB.RenderNodeActionProxy managedObj, RenderNodeAction.Enum* nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_enum proxyTypeTag)
        => *((int*)nativeObj) = (int)managedObj;

    /// <summary>
    /// The native ElementId is dereferenced and passed by value to the proxy constructor.
    /// </summary>
    internal static unsafe void ConvertElementIdFromNative(ElementId* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj, _api_proxytype_tag_elementid proxyTypeTag)
        => managedObj = new global::Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);

    internal static unsafe void ConvertInstanceNodeFromNative(InstanceNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.InstanceNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapInstanceNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertLinkNodeFromNative(LinkNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.LinkNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapLinkNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertFaceNodeFromNative(FaceNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.FaceNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapFaceNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertRpcNodeFromNative(RPCNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.RPCNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapRpcNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertLightNodeFromNative(LightNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.LightNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapLightNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertMaterialNodeFromNative(MaterialNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.MaterialNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapMaterialNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertViewNodeToNative(ref global::Autodesk.Revit.Proxy.DB.ViewNodeProxy managedObj, ViewNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => ViewNodeToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// Cast from the native int with no range check, as with the other enum converters.
    /// </summary>
    internal static unsafe void ConvertRenderNodeActionFromNative(RenderNodeAction.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.RenderNodeActionProxy managedObj, _api_proxytype_tag_enum proxyTypeTag)
        => managedObj = (global::Autodesk.Revit.Proxy.DB.RenderNodeActionProxy)(*((int*)nativeObj));

    internal static unsafe void ConvertInstanceNodeToNative(ref global::Autodesk.Revit.Proxy.DB.InstanceNodeProxy managedObj, InstanceNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => InstanceNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertLinkNodeToNative(ref global::Autodesk.Revit.Proxy.DB.LinkNodeProxy managedObj, LinkNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => LinkNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertFaceNodeToNative(ref global::Autodesk.Revit.Proxy.DB.FaceNodeProxy managedObj, FaceNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => FaceNodeToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// Identical body to the untagged RPC-node converter; the tag parameter only separates the two
    /// overloads.
    /// </summary>
    internal static unsafe void ConvertRpcNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.RPCNodeProxy managedObj, RPCNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => RPCNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertLightNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.LightNodeProxy managedObj, LightNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => LightNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertMaterialNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.MaterialNodeProxy managedObj, MaterialNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => MaterialNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPolymeshTopologyToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.PolymeshTopologyProxy managedObj, PolymeshTopology** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => PolymeshTopologyToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// Same as the untagged CurveNode converter; the tag is unused.
    /// </summary>
    internal static unsafe void ConvertCurveNodeFromNative(CurveNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.CurveNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapCurveNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertPolylineNodeFromNative(PolylineNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.PolylineNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapPolylineNode(nativeObj, ref managedObj);

    /// <summary>
    /// Same null-to-null rule as the untagged version: a null pointer gives null, otherwise a fresh
    /// LineSegmentProxy is built.
    /// </summary>
    internal static unsafe void ConvertLineSegmentFromNative(LineSegment* nativeObj, ref global::Autodesk.Revit.Proxy.DB.LineSegmentProxy managedObj,
        _api_proxytype_tag_refclass proxyTypeTag)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.LineSegmentProxy(nativeObj, false);
    }

    /// <summary>
    /// Same as the untagged polyline-segments converter, including a new proxy on every non-null
    /// call.
    /// </summary>
    internal static unsafe void ConvertPolylineSegmentsFromNative(PolylineSegments* nativeObj, ref global::Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy managedObj,
        _api_proxytype_tag_refclass proxyTypeTag)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy(nativeObj, false);
    }

    internal static unsafe void ConvertTextNodeFromNative(TextNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.TextNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapTextNode(nativeObj, ref managedObj);

    /// <summary>
    /// Tagged forwards from here on match their untagged counterparts exactly, apart from the
    /// unused tag.
    /// </summary>
    internal static unsafe void ConvertCurveNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.CurveNodeProxy managedObj, CurveNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => CurveNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPolylineNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.PolylineNodeProxy managedObj, PolylineNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => PolylineNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertLineSegmentToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.LineSegmentProxy managedObj, LineSegment** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => LineSegmentToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPolylineSegmentsToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy managedObj, PolylineSegments** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => PolylineSegmentsToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertTextNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.TextNodeProxy managedObj, TextNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => TextNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertPointNodeFromNative(PointNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.PointNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapPointNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertPointNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.PointNodeProxy managedObj, PointNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => PointNodeToNative(managedObj, nativeObj, convParam);

    internal static unsafe void ConvertSolidNodeFromNative(SolidNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.SolidNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapSolidNode(nativeObj, ref managedObj);

    internal static unsafe void ConvertSolidNodeToNativeTagged(ref global::Autodesk.Revit.Proxy.DB.SolidNodeProxy managedObj, SolidNode** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass proxyTypeTag)
        => SolidNodeToNative(managedObj, nativeObj, convParam);

    /// <summary>
    /// The last converter matches the untagged ElementNode one: the pointer goes unchecked to
    /// WrapElementNode.
    /// </summary>
    internal static unsafe void ConvertElementNodeFromNative(ElementNode* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ElementNodeProxy managedObj, _api_proxytype_tag_refclass proxyTypeTag)
        => WrapElementNode(nativeObj, ref managedObj);
}
