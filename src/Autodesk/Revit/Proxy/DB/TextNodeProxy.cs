/*
 * Wraps a native text node pointer as a render node proxy. The constructors upcast it to
 * RenderNode with or without an owned flag, and getNativeObjectAsTextNode casts the stored pointer
 * back without checking it. Dispose calls this class's release hook and then the base Dispose on
 * either path.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;

namespace Autodesk.Revit.Proxy.DB
{
 internal class TextNodeProxy : RenderNodeProxy
   {
     
     internal unsafe TextNodeProxy(TextNode * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RenderNode*) @object, owned)
     {
 }
 
         internal unsafe TextNodeProxy(TextNode * @object) : base((RenderNode*) @object)
     {
 }

         internal unsafe TextNode* getNativeObjectAsTextNode()
     {
       return (TextNode*)getNativeObject();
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
       // This level's release runs before the base Dispose, so the hook acts while the base proxy
       // has not yet been disposed.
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
