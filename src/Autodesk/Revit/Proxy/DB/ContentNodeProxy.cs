/*
 * Wraps a native content node pointer as a render node proxy by passing the pointer up as a
 * RenderNode and leaving ownership to the base class. Disposal runs this level's release step and
 * then hands off to the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;

namespace Autodesk.Revit.Proxy.DB
{
 internal class ContentNodeProxy : RenderNodeProxy
   {
     
     internal unsafe ContentNodeProxy(ContentNode * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RenderNode*) @object, owned)
     {
 }
 
         internal unsafe ContentNodeProxy(ContentNode * @object) : base((RenderNode*) @object)
     {
 }
 


private void ReleaseAndSuppressFinalize()
     {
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
       // The base Dispose sits in a finally block, so it still runs if the release step throws.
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
