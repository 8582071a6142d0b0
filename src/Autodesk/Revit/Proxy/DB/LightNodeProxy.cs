/*
 * Wraps a native light node pointer one level below the content node proxy. The constructors
 * upcast it to ContentNode, and getNativeObjectAsLightNode casts the stored pointer back to
 * LightNode with no check. Disposing runs this class's release hook, then ContentNodeProxy's
 * Dispose, which runs its own hook before reaching the render node base.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;

namespace Autodesk.Revit.Proxy.DB
{
 /// <summary>
 /// Adds no state; its constructors and the dispose chain layer over the content node wrapper.
 /// </summary>
 internal class LightNodeProxy : ContentNodeProxy
   {
     
     internal unsafe LightNodeProxy(LightNode * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((ContentNode*) @object, owned)
     {
 }
 
         internal unsafe LightNodeProxy(LightNode * @object) : base((ContentNode*) @object)
     {
 }

         internal unsafe LightNode* getNativeObjectAsLightNode()
     {
       return (LightNode*)getNativeObject();
 }
     


private void ReleaseAndSuppressFinalize()
     {
       // Passes true to mark the explicit dispose path; afterwards SuppressFinalize asks the
       // runtime not to finalize an object that is already cleaned up.
       ReleaseUnmanagedResources(true);

       GC.SuppressFinalize((object)this);
     }

 private void ReleaseOnFinalize()
     {
       ReleaseUnmanagedResources(false);

     }



  
         internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
 }

    protected override   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
       if (disposing)
       {
         try
         {
           ReleaseAndSuppressFinalize();
         }
         finally
         {
           base.Dispose(true);
         }
       }
       else
       {
         try
         {
           ReleaseUnmanagedResources(false);
         }
         finally
         {
           base.Dispose(false);
         }
       }
     }
   }
 }
