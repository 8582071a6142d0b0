/*
 * create stores a new instance in a static field, and its constructor registers that instance in
 * MapOfBridgeCreators under typeof(IExportContextBaseBase).
 */
namespace Autodesk.Revit.Proxy.DB
{
 internal class IExportContextBaseBridgeCreator : InterfaceBridgeCreator
   {
     private static IExportContextBaseBridgeCreator s_bridgeCreator;
     


     public static void create()
     {
       s_bridgeCreator = new IExportContextBaseBridgeCreator();

     }
        private IExportContextBaseBridgeCreator()
     {
       MapOfBridgeCreators.add(typeof(IExportContextBaseBase), this);

     }
   }
}
