/*
 * Wraps a native material node pointer directly under the render node proxy. The constructors
 * upcast it to RenderNode, one with an owned flag and one without, and
 * getNativeObjectAsMaterialNode reverses the cast. Disposal calls this level's hook and then the
 * base Dispose.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;

namespace Autodesk.Revit.Proxy.DB
{
 internal class MaterialNodeProxy : RenderNodeProxy
   {
     
     internal unsafe MaterialNodeProxy(MaterialNode * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RenderNode*) @object, owned)
     {
 }
 
         internal unsafe MaterialNodeProxy(MaterialNode * @object) : base((RenderNode*) @object)
     {
 }

         internal unsafe MaterialNode* getNativeObjectAsMaterialNode()
     {
       return (MaterialNode*)getNativeObject();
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

    /// <summary>
    /// Both branches pass their own disposing value on to base.Dispose, so each level in the chain
    /// sees the same path.
    /// </summary>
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
