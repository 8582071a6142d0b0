/*
 * Wraps a native element node pointer. The constructors upcast it to RenderNode for the base
 * proxy, with or without an explicit owned flag, and getNativeObjectAsElementNode casts the stored
 * pointer back down. Disposal runs this level's release hook and then the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;

namespace Autodesk.Revit.Proxy.DB
{
 internal class ElementNodeProxy : RenderNodeProxy
   {
     
     internal unsafe ElementNodeProxy(ElementNode * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RenderNode*) @object, owned)
     {
 }
 
         internal unsafe ElementNodeProxy(ElementNode * @object) : base((RenderNode*) @object)
     {
 }

         /// <summary>
         /// Reinterprets the base's stored pointer as the ElementNode the constructors received;
         /// the cast does no type check.
         /// </summary>
         internal unsafe ElementNode* getNativeObjectAsElementNode()
     {
       return (ElementNode*)getNativeObject();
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
