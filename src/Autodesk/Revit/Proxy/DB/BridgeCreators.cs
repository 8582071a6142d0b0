using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy.DB
{
 /// <summary>
 /// Base of the objects that build a bridge for one proxy interface.
 /// </summary>
 internal abstract class InterfaceBridgeCreator
   {
   }

 /// <summary>
 /// Keeps one bridge creator per interface type; a later add for the same type replaces the first.
 /// </summary>
 internal static class MapOfBridgeCreators
   {
     private static readonly Dictionary<Type, InterfaceBridgeCreator> s_creators = new Dictionary<Type, InterfaceBridgeCreator>();

     public static void add(Type interfaceType, InterfaceBridgeCreator creator)
     {
       lock (s_creators)
       {
         s_creators[interfaceType] = creator;
       }
     }

     public static InterfaceBridgeCreator get(Type interfaceType)
     {
       lock (s_creators)
       {
         return s_creators.TryGetValue(interfaceType, out InterfaceBridgeCreator creator) ? creator : null;
       }
     }
   }

 /// <summary>
 /// Registers itself as the bridge creator for the interface IExportContextBase.
 /// </summary>
 internal class IExportContextBridgeCreator : InterfaceBridgeCreator
   {
     private static IExportContextBridgeCreator s_bridgeCreator;
     


     /// <summary>
     /// Calling this again replaces the stored instance and registers a new one.
     /// </summary>
     public static void create()
     {
       s_bridgeCreator = new IExportContextBridgeCreator();

     }
        private IExportContextBridgeCreator()
     {
       MapOfBridgeCreators.add(typeof(IExportContextBase), this);

     }
   }

 /// <summary>
 /// Registers itself as the bridge creator for the interface IExportContext2DBase.
 /// </summary>
 internal class IExportContext2DBridgeCreator : InterfaceBridgeCreator
   {
     private static IExportContext2DBridgeCreator s_bridgeCreator;
     


     /// <summary>
     /// Calling this again replaces the stored instance and registers a new one.
     /// </summary>
     public static void create()
     {
       s_bridgeCreator = new IExportContext2DBridgeCreator();

     }
        private IExportContext2DBridgeCreator()
     {
       MapOfBridgeCreators.add(typeof(IExportContext2DBase), this);

     }
   }

 /// <summary>
 /// Registers itself as the bridge creator for the interface IModelExportContextBase.
 /// </summary>
 internal class IModelExportContextBridgeCreator : InterfaceBridgeCreator
   {
     private static IModelExportContextBridgeCreator s_bridgeCreator;
     


     /// <summary>
     /// Calling this again replaces the stored instance and registers a new one.
     /// </summary>
     public static void create()
     {
       s_bridgeCreator = new IModelExportContextBridgeCreator();

     }
        private IModelExportContextBridgeCreator()
     {
       MapOfBridgeCreators.add(typeof(IModelExportContextBase), this);

     }
   }

 /// <summary>
 /// Registers itself as the bridge creator for the interface IModelExportContextWithSolidBase.
 /// </summary>
 internal class IModelExportContextWithSolidBridgeCreator : InterfaceBridgeCreator
   {
     private static IModelExportContextWithSolidBridgeCreator s_bridgeCreator;
     


     /// <summary>
     /// Calling this again replaces the stored instance and registers a new one.
     /// </summary>
     public static void create()
     {
       s_bridgeCreator = new IModelExportContextWithSolidBridgeCreator();

     }
        private IModelExportContextWithSolidBridgeCreator()
     {
       MapOfBridgeCreators.add(typeof(IModelExportContextWithSolidBase), this);

     }
   }

 /// <summary>
 /// Registers itself as the bridge creator for the interface IPhotoRenderContextBase.
 /// </summary>
 internal class IPhotoRenderContextBridgeCreator : InterfaceBridgeCreator
   {
     private static IPhotoRenderContextBridgeCreator s_bridgeCreator;
     


     /// <summary>
     /// Calling this again replaces the stored instance and registers a new one.
     /// </summary>
     public static void create()
     {
       s_bridgeCreator = new IPhotoRenderContextBridgeCreator();

     }
        private IPhotoRenderContextBridgeCreator()
     {
       MapOfBridgeCreators.add(typeof(IPhotoRenderContextBase), this);

     }
   }
}
