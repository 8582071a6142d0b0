/*
 * Converts between managed proxy objects and native pointers or values in both directions, and
 * supplies the small callbacks the interop layer needs for building, destroying and moving native
 * objects. ToNative methods write a native pointer into a slot the caller supplies, and they
 * follow a null policy carried by ManagedProxyToNativeParameter. FromNative methods fill a ref
 * argument with a new or wrapped proxy, and Creator methods build a proxy from a native pointer
 * plus an ownership flag. The ref-taking overloads near the end only forward to by-value
 * converters, so both calling shapes share one null policy. Delete methods destroy a native object
 * and may free its memory, while Move methods pass a stored pointer from one handle to another and
 * clear the source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Writes the native pointer behind a managed proxy into *nativeObj. A null proxy has three
    /// outcomes. With PassNullToNative, a zero pointer is written. With any other option, an
    /// ArgumentNullExceptionProxy naming convParam.ArgName is thrown. With a null convParam,
    /// nothing is written and *nativeObj keeps whatever the caller put there, so callers on that
    /// path must set the slot first.
    /// </summary>
    internal static unsafe void SubelementToNative(Autodesk.Revit.Proxy.DB.SubelementProxy managedObj, Subelement** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The cast to object makes this a plain reference comparison, so any equality operator
        // defined on the proxy type is not used.
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                // Only this option turns a null proxy into a zero pointer; every other option
                // value falls through to the throw.
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    // The exception carries a location descriptor along with the argument name and
                    // the parameter's text, so the failing conversion can be identified from the
                    // exception alone.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APISubelementProxyTypeConverter.h", 82, "APISubelementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsSubelement();
    }

    /// <summary>
    /// Uses the same null policy as SubelementToNative, applied to surface proxies. The pointer is
    /// stored through a long cast, so eight bytes are always written to the slot.
    /// </summary>
    internal static unsafe void SurfaceToNative(Autodesk.Revit.Proxy.DB.SurfaceProxy managedObj, Surface** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // This is a reference comparison through an object cast, as in the subelement converter,
        // so only a true null reference takes this branch.
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APISurfaceProxyTypeConverter.h", 72, "APISurfaceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsSurface();
    }

    /// <summary>
    /// Factory callback that takes a native pointer and an owned flag and returns a new proxy typed
    /// as object, so one delegate shape can serve every proxy type. The U1 attribute marshals the
    /// bool as a single byte.
    /// </summary>
    internal static unsafe object FaceDetailNodeProxy_FaceDetailNode_Creator(FaceDetailNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.FaceDetailNodeProxy(pNativeObj, owned);

    /// <summary>
    /// The null policy matches the other ToNative converters. Here the null test uses == on the
    /// proxy type rather than an object cast, so a user-defined operator on that type, if one
    /// exists, decides what counts as null.
    /// </summary>
    internal static unsafe void FaceEdgeNodeToNative(Autodesk.Revit.Proxy.DB.FaceEdgeNodeProxy managedObj, FaceEdgeNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIFaceEdgeNodeProxyTypeConverter.h", 79, "APIFaceEdgeNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsFaceEdgeNode();
    }

    /// <summary>
    /// The creator does no null check of its own; the pointer goes straight to the proxy
    /// constructor.
    /// </summary>
    internal static unsafe object FaceEdgeNodeProxy_FaceEdgeNode_Creator(FaceEdgeNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.FaceEdgeNodeProxy(pNativeObj, owned);

    /// <summary>
    /// Same factory shape; the owned flag is passed through unchanged to the proxy constructor.
    /// </summary>
    internal static unsafe object FaceNodeProxy_FaceNode_Creator(FaceNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.FaceNodeProxy(pNativeObj, owned);

    /// <summary>
    /// Converter for silhouette-node proxies. A null proxy with a null convParam leaves the output
    /// slot untouched, just as in the other converters.
    /// </summary>
    internal static unsafe void FaceSilhouetteNodeToNative(Autodesk.Revit.Proxy.DB.FaceSilhouetteNodeProxy managedObj, FaceSilhouetteNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIFaceSilhouetteNodeProxyTypeConverter.h", 79, "APIFaceSilhouetteNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsFaceSilhouetteNode();
    }

    /// <summary>
    /// Creator callback for silhouette nodes; the pointer and the flag are forwarded unchanged.
    /// </summary>
    internal static unsafe object FaceSilhouetteNodeProxy_FaceSilhouetteNode_Creator(FaceSilhouetteNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.FaceSilhouetteNodeProxy(pNativeObj, owned);

    /// <summary>
    /// Creator callback for group nodes; like the others, it does no null check here.
    /// </summary>
    internal static unsafe object GroupNodeProxy_GroupNode_Creator(GroupNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.GroupNodeProxy(pNativeObj, owned);

    /// <summary>
    /// Converter for instance nodes. InstanceNodeToNativeRef below forwards here, so any change to
    /// this null policy also affects callers that use the ref overload.
    /// </summary>
    internal static unsafe void InstanceNodeToNative(Autodesk.Revit.Proxy.DB.InstanceNodeProxy managedObj, InstanceNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIInstanceNodeProxyTypeConverter.h", 79, "APIInstanceNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsInstanceNode();
    }

    /// <summary>
    /// Converter for light nodes, following the shared pattern: a zero pointer for
    /// PassNullToNative, an exception for other options, and no write when convParam is null.
    /// </summary>
    internal static unsafe void LightNodeToNative(Autodesk.Revit.Proxy.DB.LightNodeProxy managedObj, LightNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APILightNodeProxyTypeConverter.h", 79, "APILightNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsLightNode();
    }

    /// <summary>
    /// A null native pointer gives null. Any other pointer is wrapped in a new proxy with false
    /// passed for the owned flag, so each call creates a fresh wrapper rather than reusing an
    /// earlier one.
    /// </summary>
    internal static unsafe void LineSegmentFromNative(LineSegment* nativeObj, ref Autodesk.Revit.Proxy.DB.LineSegmentProxy managedObj)
    {
        // Checking first means no proxy is ever built around a null pointer on this path.
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.LineSegmentProxy(nativeObj, false);
    }

    /// <summary>
    /// Outgoing counterpart of LineSegmentFromNative, using the shared three-way null policy.
    /// </summary>
    internal static unsafe void LineSegmentToNative(Autodesk.Revit.Proxy.DB.LineSegmentProxy managedObj, LineSegment** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APILineSegmentProxyTypeConverter.h", 75, "APILineSegmentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsLineSegment();
    }

    /// <summary>
    /// Converter for link nodes; LinkNodeToNativeRef forwards here.
    /// </summary>
    internal static unsafe void LinkNodeToNative(Autodesk.Revit.Proxy.DB.LinkNodeProxy managedObj, LinkNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APILinkNodeProxyTypeConverter.h", 79, "APILinkNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsLinkNode();
    }

    /// <summary>
    /// Converter for point nodes, using the shared null policy.
    /// </summary>
    internal static unsafe void PointNodeToNative(Autodesk.Revit.Proxy.DB.PointNodeProxy managedObj, PointNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIPointNodeProxyTypeConverter.h", 79, "APIPointNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsPointNode();
    }

    /// <summary>
    /// Converter for polyline nodes, using the shared null policy.
    /// </summary>
    internal static unsafe void PolylineNodeToNative(Autodesk.Revit.Proxy.DB.PolylineNodeProxy managedObj, PolylineNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIPolylineNodeProxyTypeConverter.h", 79, "APIPolylineNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsPolylineNode();
    }

    /// <summary>
    /// Same shape as LineSegmentFromNative: null maps to null, and any other pointer gets a new
    /// proxy created with owned set to false.
    /// </summary>
    internal static unsafe void PolylineSegmentsFromNative(PolylineSegments* nativeObj, ref Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy(nativeObj, false);
    }

    /// <summary>
    /// Outgoing counterpart for polyline segments, with the same null handling as the other
    /// ToNative methods.
    /// </summary>
    internal static unsafe void PolylineSegmentsToNative(Autodesk.Revit.Proxy.DB.PolylineSegmentsProxy managedObj, PolylineSegments** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIPolylineSegmentsProxyTypeConverter.h", 75, "APIPolylineSegmentsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsPolylineSegments();
    }

    /// <summary>
    /// Unlike most node converters here, this one compares through an object cast, so only a true
    /// null reference takes the null path.
    /// </summary>
    internal static unsafe void PolymeshTopologyToNative(Autodesk.Revit.Proxy.DB.PolymeshTopologyProxy managedObj, PolymeshTopology** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPolymeshTopologyProxyTypeConverter.h", 75, "APIPolymeshTopologyProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsPolymeshTopology();
    }

    /// <summary>
    /// Converter for RPC nodes, using the shared null policy.
    /// </summary>
    internal static unsafe void RPCNodeToNative(Autodesk.Revit.Proxy.DB.RPCNodeProxy managedObj, RPCNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APIRPCNodeProxyTypeConverter.h", 79, "APIRPCNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsRPCNode();
    }

    /// <summary>
    /// Converter for solid nodes. For example, passing null with PassNullToNative leaves *nativeObj
    /// at 0, while the same call with any other option throws before anything is written.
    /// </summary>
    internal static unsafe void SolidNodeToNative(Autodesk.Revit.Proxy.DB.SolidNodeProxy managedObj, SolidNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
                    *(long*)nativeObj = 0L;
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APISolidNodeProxyTypeConverter.h", 79, "APISolidNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsSolidNode();
    }

    /// <summary>
    /// Releases a shared handle by reinterpreting its pointer as the handle type that
    /// DisposeArvHandle accepts. The two handle types must have compatible layouts for this to
    /// work.
    /// </summary>
    internal static unsafe void ReleaseStdHandle(std.StdSharedHandle* handle) => DisposeArvHandle((std.ArvHandle*)handle);

    /// <summary>
    /// Runs the base destructor on the exception object through a pointer cast; this method makes
    /// no separate call to free memory.
    /// </summary>
    internal static unsafe void ReleaseInvalidExternalObject(InvalidExternalObjectException* exception) => DestructApplicationException((ApplicationException*)exception);

    /// <summary>
    /// Runs the static create routine of the export-context bridge creator and returns nothing.
    /// </summary>
    internal static void CreateExportContextBridge() => Autodesk.Revit.Proxy.DB.IExportContextBridgeCreator.create();

    /// <summary>
    /// Makes the same create call, then returns the incoming constructor pointer unchanged; the
    /// pointer is never dereferenced here.
    /// </summary>
    internal static unsafe Bridge.IExportContextBridgeCreatorConstructor* CreateExportContextBridgeHandle(
      Bridge.IExportContextBridgeCreatorConstructor* constructor)
    {
        Autodesk.Revit.Proxy.DB.IExportContextBridgeCreator.create();
        // Returning the argument itself means the caller gets back exactly the pointer it passed
        // in.
        return constructor;
    }

    /// <summary>
    /// Photo-render counterpart of CreateExportContextBridge.
    /// </summary>
    internal static void CreatePhotoRenderContextBridge() => Autodesk.Revit.Proxy.DB.IPhotoRenderContextBridgeCreator.create();

    /// <summary>
    /// Same pattern: run create, then return the constructor pointer as given.
    /// </summary>
    internal static unsafe Bridge.IPhotoRenderContextBridgeCreatorConstructor* CreatePhotoRenderContextBridgeHandle(
      Bridge.IPhotoRenderContextBridgeCreatorConstructor* constructor)
    {
        Autodesk.Revit.Proxy.DB.IPhotoRenderContextBridgeCreator.create();
        return constructor;
    }

    /// <summary>
    /// Counterpart of the create routines above for the base export-context bridge.
    /// </summary>
    internal static void CreateExportContextBaseBridge() => Autodesk.Revit.Proxy.DB.IExportContextBaseBridgeCreator.create();

    /// <summary>
    /// Same create-then-return pattern.
    /// </summary>
    internal static unsafe Bridge.IExportContextBaseBridgeCreatorConstructor* CreateExportContextBaseBridgeHandle(
      Bridge.IExportContextBaseBridgeCreatorConstructor* constructor)
    {
        Autodesk.Revit.Proxy.DB.IExportContextBaseBridgeCreator.create();
        return constructor;
    }

    /// <summary>
    /// Deleting-destructor helper. It always runs the destructor and frees the memory only when bit
    /// 0 of flags is set. So flags = 0 destroys the object in place, and flags = 1 destroys and
    /// frees it. The pointer is returned either way, but after a free it must not be used.
    /// </summary>
    internal static unsafe void* DeleteLineProperties(LineProperties* target, uint flags)
    {
        DestructLineProperties(target);
        // Only the lowest bit is tested. So flags = 3 frees just as 1 does, while flags = 2 does
        // not free.
        if ((flags & 1) != 0)
            delete(target, 56UL);
        return target;
    }

    /// <summary>
    /// Same deleting-destructor scheme for line segments, passing delete the fixed byte count
    /// written for this type.
    /// </summary>
    internal static unsafe void* DeleteLineSegment(LineSegment* target, uint flags)
    {
        DestructLineSegment(target);
        if ((flags & 1) != 0)
            delete(target, 136UL);
        return target;
    }

    /// <summary>
    /// Same scheme for polyline segments, with its own fixed byte count.
    /// </summary>
    internal static unsafe void* DeletePolylineSegments(PolylineSegments* target, uint flags)
    {
        DestructPolylineSegments(target);
        if ((flags & 1) != 0)
            delete(target, 120UL);
        return target;
    }

    /// <summary>
    /// Model-export counterpart of the create routines above.
    /// </summary>
    internal static void CreateModelExportContextBridge() => Autodesk.Revit.Proxy.DB.IModelExportContextBridgeCreator.create();

    /// <summary>
    /// Create-then-return pattern; the constructor pointer comes back untouched.
    /// </summary>
    internal static unsafe Bridge.IModelExportContextBridgeCreatorConstructor* CreateModelExportContextBridgeHandle(
      Bridge.IModelExportContextBridgeCreatorConstructor* constructor)
    {
        Autodesk.Revit.Proxy.DB.IModelExportContextBridgeCreator.create();
        return constructor;
    }

    /// <summary>
    /// Counterpart of the create routines for the model-export-with-solid bridge.
    /// </summary>
    internal static void CreateModelExportContextWithSolidBridge() => Autodesk.Revit.Proxy.DB.IModelExportContextWithSolidBridgeCreator.create();

    /// <summary>
    /// Same create-then-return pattern.
    /// </summary>
    internal static unsafe Bridge.IModelExportContextWithSolidBridgeCreatorConstructor* CreateModelExportContextWithSolidBridgeHandle(
      Bridge.IModelExportContextWithSolidBridgeCreatorConstructor* constructor)
    {
        Autodesk.Revit.Proxy.DB.IModelExportContextWithSolidBridgeCreator.create();
        return constructor;
    }

    /// <summary>
    /// Counterpart of the create routines for the 2D export-context bridge.
    /// </summary>
    internal static void CreateExportContext2DBridge() => Autodesk.Revit.Proxy.DB.IExportContext2DBridgeCreator.create();

    /// <summary>
    /// Same create-then-return pattern.
    /// </summary>
    internal static unsafe Bridge.IExportContext2DBridgeCreatorConstructor* CreateExportContext2DBridgeHandle(
      Bridge.IExportContext2DBridgeCreatorConstructor* constructor)
    {
        Autodesk.Revit.Proxy.DB.IExportContext2DBridgeCreator.create();
        return constructor;
    }

    /// <summary>
    /// From here, the creator callbacks repeat one shape for further node types: they forward the
    /// pointer and owned flag to the matching proxy constructor and return the result as object.
    /// </summary>
    internal static unsafe object InstanceNodeProxy_InstanceNode_Creator(InstanceNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.InstanceNodeProxy(pNativeObj, owned);

    internal static unsafe object LightNodeProxy_LightNode_Creator(LightNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.LightNodeProxy(pNativeObj, owned);

    /// <summary>
    /// A null native pointer gives null; any other pointer gets a new proxy with owned set to
    /// false.
    /// </summary>
    internal static unsafe void LinePropertiesFromNative(LineProperties* nativeObj, ref Autodesk.Revit.Proxy.DB.LinePropertiesProxy managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.LinePropertiesProxy(nativeObj, false);
    }

    internal static unsafe object LinkNodeProxy_LinkNode_Creator(LinkNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.LinkNodeProxy(pNativeObj, owned);

    internal static unsafe object MaterialNodeProxy_MaterialNode_Creator(MaterialNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.MaterialNodeProxy(pNativeObj, owned);

    internal static unsafe object ModelCurveNodeProxy_ModelCurveNode_Creator(ModelCurveNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.ModelCurveNodeProxy(pNativeObj, owned);

    internal static unsafe object PointNodeProxy_PointNode_Creator(PointNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.PointNodeProxy(pNativeObj, owned);

    internal static unsafe object PolylineNodeProxy_PolylineNode_Creator(PolylineNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.PolylineNodeProxy(pNativeObj, owned);

    internal static unsafe object RPCNodeProxy_RPCNode_Creator(RPCNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.RPCNodeProxy(pNativeObj, owned);

    internal static unsafe object RenderNodeProxy_RenderNode_Creator(RenderNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.RenderNodeProxy(pNativeObj, owned);

    internal static unsafe object SolidNodeProxy_SolidNode_Creator(SolidNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.SolidNodeProxy(pNativeObj, owned);

    internal static unsafe object TextNodeProxy_TextNode_Creator(TextNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.TextNodeProxy(pNativeObj, owned);

    internal static unsafe object ViewNodeProxy_ViewNode_Creator(ViewNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => new Autodesk.Revit.Proxy.DB.ViewNodeProxy(pNativeObj, owned);

    /// <summary>
    /// Reads the native value as a 32-bit unsigned integer and builds a new color proxy from it.
    /// Unlike the pointer converters there is no null check, so nativeObj must point to readable
    /// memory.
    /// </summary>
    internal static unsafe void ColorFromNative(uint* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj) => managedObj = new Autodesk.Revit.Proxy.DB.ColorProxy(*nativeObj);

    /// <summary>
    /// Deleting destructor for camera data; bit 0 of flags again decides whether the memory is
    /// freed after destruction.
    /// </summary>
    internal static unsafe void* DeleteCameraInfo(CameraInfo* target, uint flags)
    {
        DestructCameraInfo(target);
        if ((flags & 1) != 0)
            delete(target, 40UL);
        return target;
    }

    /// <summary>
    /// Treats the first eight bytes of the handle as its stored pointer and returns true when that
    /// pointer is zero; the second argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullNativeHandle(CameraInfoHandle* handle, void* unused) => *(long*)handle == 0L;

    /// <summary>
    /// Moves a stored pointer from source to target: the pointer is read, the source is cleared,
    /// and then the pointer is written into target, so afterwards only one handle holds it. The
    /// target's previous content is overwritten, so target must be empty or already released.
    /// </summary>
    internal static unsafe ParameterValueHandle* MoveDoubleParameterValueHandle(ParameterValueHandle* target, DoubleParameterValueHandle* source, void* unused)
    {
        // The pointer must be read before the source is cleared; clearing first would lose it.
        DoubleParameterValue* valuePtr = (DoubleParameterValue*)*(long*)source;
        *(long*)source = 0L;
        *(long*)target = (long)valuePtr;
        // Returning target lets the caller keep working with the destination handle.
        return target;
    }

    /// <summary>
    /// Same move for the special value handle. For example, if source held a nonzero pointer p,
    /// then afterwards source holds 0 and target holds p.
    /// </summary>
    internal static unsafe ParameterValueHandle* MoveSpecialParameterValueHandle(ParameterValueHandle* target, SpecialParameterValueHandle* source, void* unused)
    {
        SpecialParameterValue* valuePtr = (SpecialParameterValue*)*(long*)source;
        *(long*)source = 0L;
        *(long*)target = (long)valuePtr;
        return target;
    }

    /// <summary>
    /// Ref overload that only forwards the proxy by value, so the callee cannot replace the
    /// caller's variable.
    /// </summary>
    internal static unsafe void DocumentToNative(
      ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj,
      ADocument** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        DocumentToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards with a default tag value; the tag's type selects the owner-tagged overload.
    /// </summary>
    internal static unsafe void ExportContextBaseToNative(
      ref Autodesk.Revit.Proxy.DB.IExportContextBase managedObj,
      ExportContextHandle* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        ExportContextBaseToNative(ref managedObj, nativeObj, convParam, default(_api_proxytype_tag_owner));
    }

    /// <summary>
    /// Reads the native bool as a raw byte, so any nonzero value, such as 2, becomes true rather
    /// than only an exact 1.
    /// </summary>
    internal static unsafe void BoolFromNative(bool* nativeObj, ref bool managedObj) => managedObj = *(byte*)nativeObj != 0;

    /// <summary>
    /// Writes the managed value directly. convParam is unused because a bool has no null case.
    /// </summary>
    internal static unsafe void BoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam) => *nativeObj = managedObj;

    /// <summary>
    /// Reads the native enum as a 32-bit integer and casts it. Values outside the proxy enum's
    /// named members pass through unchanged, because C# enum casts do not validate.
    /// </summary>
    internal static unsafe void DisplayStyleFromNative(
      DisplayStyle.Enum* nativeObj,
      ref Autodesk.Revit.Proxy.DB.DisplayStyleProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.DisplayStyleProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Reverse of DisplayStyleFromNative, writing 32 bits with no range check.
    /// </summary>
    internal static unsafe void DisplayStyleToNative(
      ref Autodesk.Revit.Proxy.DB.DisplayStyleProxy managedObj,
      DisplayStyle.Enum* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Ref forwarder for views; like the document overload, it passes the proxy by value.
    /// </summary>
    internal static unsafe void ViewToNative(
      ref Autodesk.Revit.Proxy.DB.ViewProxy managedObj,
      DBView** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        ViewToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards with a default array tag to select the list-conversion overload.
    /// </summary>
    internal static unsafe void ElementIdListToNative(
      ref IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> managedObj,
      ElementIdArrayHandle* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        ElementIdListToNative(ref managedObj, nativeObj, convParam, default(_api_proxytype_tag_arr));
    }

    /// <summary>
    /// Same zero test as IsNullNativeHandle, applied to surface-data handles.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullNurbsSurfaceHandle(NurbsSurfaceDataHandle* handle, void* unused) => *(long*)handle == 0L;

    /// <summary>
    /// Ref forwarder for element ids, passing the proxy by value.
    /// </summary>
    internal static unsafe void ElementIdToNative(
      ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj,
      ElementId* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        ElementIdToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards both arguments unchanged to CopyGuidFromNative.
    /// </summary>
    internal static unsafe void GuidFromNative(GUIDvalue* nativeObj, ref Guid managedObj) => CopyGuidFromNative(nativeObj, ref managedObj);

    /// <summary>
    /// Ref forwarder into SubelementToNative, so it shares that method's three-way null policy.
    /// </summary>
    internal static unsafe void SubelementRefToNative(
      ref Autodesk.Revit.Proxy.DB.SubelementProxy managedObj,
      Subelement** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        SubelementToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Ref forwarder into SurfaceToNative, with the same null policy.
    /// </summary>
    internal static unsafe void SurfaceRefToNative(
      ref Autodesk.Revit.Proxy.DB.SurfaceProxy managedObj,
      Surface** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        SurfaceToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Checks the pointer stored inside the handle, not the handle's own address. A handle whose
    /// stored pointer is zero yields null, and any other handle is wrapped.
    /// </summary>
    internal static unsafe void NurbsSurfaceDataFromNative(NurbsSurfaceDataHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.NurbsSurfaceDataProxy managedObj)
    {
        if (*(long*)nativeObj == 0L)
            managedObj = null;
        else
            WrapNurbsSurfaceData(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Ref forwarder for strings; the by-value overload receives the string reference.
    /// </summary>
    internal static unsafe void StringToNative(
      ref string managedObj,
      AString* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        StringToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Delegates to WrapViewNode; this method adds no null check.
    /// </summary>
    internal static unsafe void ViewNodeFromNative(ViewNode* nativeObj, ref Autodesk.Revit.Proxy.DB.ViewNodeProxy managedObj) => WrapViewNode(nativeObj, ref managedObj);

    /// <summary>
    /// Writes the enum as a 32-bit integer with no range check.
    /// </summary>
    internal static unsafe void RenderNodeActionToNative(
      ref Autodesk.Revit.Proxy.DB.RenderNodeActionProxy managedObj,
      RenderNodeAction.Enum* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Copies the native id by value into a new proxy. There is no null check, so nativeObj must be
    /// valid.
    /// </summary>
    internal static unsafe void ElementIdFromNative(
      ElementId* nativeObj,
      ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// Delegates to WrapInstanceNode; any null handling is left to that method.
    /// </summary>
    internal static unsafe void InstanceNodeFromNative(
      InstanceNode* nativeObj,
      ref Autodesk.Revit.Proxy.DB.InstanceNodeProxy managedObj)
    {
        WrapInstanceNode(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Delegates to WrapLinkNode with no null check here.
    /// </summary>
    internal static unsafe void LinkNodeFromNative(LinkNode* nativeObj, ref Autodesk.Revit.Proxy.DB.LinkNodeProxy managedObj) => WrapLinkNode(nativeObj, ref managedObj);

    /// <summary>
    /// Delegates to WrapFaceNode with no null check here.
    /// </summary>
    internal static unsafe void FaceNodeFromNative(FaceNode* nativeObj, ref Autodesk.Revit.Proxy.DB.FaceNodeProxy managedObj) => WrapFaceNode(nativeObj, ref managedObj);

    /// <summary>
    /// Delegates to WrapRpcNode with no null check here.
    /// </summary>
    internal static unsafe void RPCNodeFromNative(RPCNode* nativeObj, ref Autodesk.Revit.Proxy.DB.RPCNodeProxy managedObj) => WrapRpcNode(nativeObj, ref managedObj);

    /// <summary>
    /// Delegates to WrapLightNode with no null check here.
    /// </summary>
    internal static unsafe void LightNodeFromNative(LightNode* nativeObj, ref Autodesk.Revit.Proxy.DB.LightNodeProxy managedObj) => WrapLightNode(nativeObj, ref managedObj);

    /// <summary>
    /// Delegates to WrapMaterialNode with no null check here.
    /// </summary>
    internal static unsafe void MaterialNodeFromNative(MaterialNode* nativeObj, ref Autodesk.Revit.Proxy.DB.MaterialNodeProxy managedObj) => WrapMaterialNode(nativeObj, ref managedObj);

    /// <summary>
    /// Ref forwarder into ViewNodeToNative, passing the proxy by value.
    /// </summary>
    internal static unsafe void ViewNodeToNativeRef(
      ref Autodesk.Revit.Proxy.DB.ViewNodeProxy managedObj,
      ViewNode** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        ViewNodeToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Inverse of RenderNodeActionToNative: the 32-bit integer is cast to the proxy enum without
    /// validation.
    /// </summary>
    internal static unsafe void RenderNodeActionFromNative(RenderNodeAction.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.RenderNodeActionProxy managedObj) => managedObj = (Autodesk.Revit.Proxy.DB.RenderNodeActionProxy)(*(int*)nativeObj);

    /// <summary>
    /// Ref forwarder into InstanceNodeToNative above, so the same three-way null policy applies.
    /// </summary>
    internal static unsafe void InstanceNodeToNativeRef(
      ref Autodesk.Revit.Proxy.DB.InstanceNodeProxy managedObj,
      InstanceNode** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        InstanceNodeToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Ref forwarder into LinkNodeToNative, so the same null policy applies.
    /// </summary>
    internal static unsafe void LinkNodeToNativeRef(
      ref Autodesk.Revit.Proxy.DB.LinkNodeProxy managedObj,
      LinkNode** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        LinkNodeToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Ref forwarder into FaceNodeToNative, passing the proxy by value.
    /// </summary>
    internal static unsafe void FaceNodeToNativeRef(
      ref Autodesk.Revit.Proxy.DB.FaceNodeProxy managedObj,
      FaceNode** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
        FaceNodeToNative(managedObj, nativeObj, convParam);
    }
}
