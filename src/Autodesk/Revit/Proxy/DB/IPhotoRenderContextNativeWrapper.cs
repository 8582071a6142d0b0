/*
 * Wraps a native IPhotoRenderContext pointer, upcast to IExportContext for the base wrapper, and
 * exposes it as IPhotoRenderContextBase. Disposal runs the release hook first and then the base
 * Dispose, inside finally so the base step is not skipped if the hook throws.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;


namespace Autodesk.Revit.Proxy.DB
{
 internal class IPhotoRenderContextNativeWrapper : IExportContextNativeWrapper, IPhotoRenderContextBase
   {
     
     internal unsafe IPhotoRenderContextNativeWrapper(IPhotoRenderContext * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((IExportContext*) @object, owned)
     {
 }
 
         internal unsafe IPhotoRenderContextNativeWrapper(IPhotoRenderContext * @object) : base((IExportContext*) @object)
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



  
         protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
 }

    protected override   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
       // On the false path finalization is not suppressed, because only the explicit dispose path
       // calls ReleaseAndSuppressFinalize.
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
